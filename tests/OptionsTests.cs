/*
 * Checks Options end to end by setting its controls, pressing its buttons and then opening a fresh
 * window to see what was stored. Shown flattens every control into a single string with one
 * "|"-separated part per tab, so one assertion covers a whole window. Some tests write the
 * settings classes directly to test loading on its own. Find looks controls up by name through
 * nested containers, so the tests depend on the designer's control names. Modal dialogs are
 * handled by Answer and its two wrappers, Warns for message boxes and Keymap for KeymapDlg.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using briraTec;
using Xunit;

namespace tests
{
    /// <summary>
    /// Drives real Options windows as the example does. Each test starts from Reset(), and every
    /// modal dialog is answered from a Windows Forms timer while its ShowDialog call waits.
    /// </summary>
    public class OptionsTests
    {
        /// <summary>
        /// These are the defaults from the settings classes as Shown renders them: port 58627 with
        /// TCP and Keystrokes on, a keystroke delay of 0, and clipboard delays of 10 and 10. The
        /// unchecked list is empty because a null ctrlChar shows every code as checked.
        /// </summary>
        private const string Defaults = "58627 TCP:True UDP:False Keystrokes:True Clipboard:False Log:False"
            + " | esc:False delay:0 keymaps: | esc:False paste:10 delay:10 unchecked:";

        /// <summary>
        /// Keymap's answer sets this to what the KeymapDlg showed when it opened, so a test can
        /// check which row a double-click passed in.
        /// </summary>
        private string keymapShown;

        public OptionsTests()
        {
            // xUnit builds a new instance for each test, so every test begins with the stored
            // settings back at their defaults.
            new Options().Reset();
        }

        [Fact]
        public void Load_fills_every_control_from_the_stored_settings()
        {
            // Keymap arrays of unequal length keep only the paired rows; a short ctrlChar leaves
            // the codes it lacks checked.
            GeneralSettings general = new GeneralSettings();
            general.Port = 6000;
            general.TCP = false;
            general.UDP = true;
            general.Keystrokes = false;
            general.Clipboard = true;
            general.Log = true;
            general.Save();
            KeystrokeSettings keystrokes = new KeystrokeSettings();
            keystrokes.allowEscapeChars = true;
            keystrokes.intercharDelay = 5;
            // Three character codes are paired with only two key codes, so Load should list 13/9
            // and 27/8 and drop 99.
            keystrokes.keymapChar = new int[] { 13, 27, 99 };
            keystrokes.keymapKey = new int[] { 9, 8 };
            keystrokes.Save();
            ClipboardSettings clipboard = new ClipboardSettings();
            clipboard.allowEscapeChars = true;
            clipboard.postPasteDelay = 20;
            clipboard.intercharDelay = 30;
            // Codes 0 and 2 are false and code 1 is true, while codes 3 to 31 are missing and so
            // stay checked, which gives "unchecked:0,2".
            clipboard.ctrlChar = new bool[] { false, true, false };
            clipboard.Save();

            using (Options options = Open())
            {
                Assert.Equal("6000 TCP:False UDP:True Keystrokes:False Clipboard:True Log:True"
                    + " | esc:True delay:5 keymaps:13/9,27/8 | esc:True paste:20 delay:30 unchecked:0,2", Shown(options));
            }
        }

        [Fact]
        public void General_tab_stores_port_protocol_mode_and_logging()
        {
            Options options = Open();
            Find<TextBox>(options, "textPort").Text = "6000";
            // Clicking the UDP radio button clears TCP, and clicking Clipboard clears Keystrokes.
            Find<RadioButton>(options, "radioUDP").PerformClick();
            Find<RadioButton>(options, "radioClipboard").PerformClick();
            Find<CheckBox>(options, "checkBoxLog").Checked = true;
            Find<Button>(options, "buttonOK").PerformClick();

            using (Options again = Open())
            {
                // Only the General part of the string is compared here; the other tabs keep their
                // defaults.
                Assert.StartsWith("6000 TCP:False UDP:True Keystrokes:False Clipboard:True Log:True |", Shown(again));
            }
        }

        [Fact]
        public void Port_warns_on_an_empty_or_out_of_range_value_and_restores_the_last_valid_one()
        {
            using (Options options = Open())
            {
                TextBox port = Find<TextBox>(options, "textPort");
                // This makes 6000 the last valid value. Each bad edit after it (an empty box,
                // 65536 and 0) must warn and put 6000 back.
                port.Text = "6000";

                Assert.True(Warns(() => port.Text = ""));
                Assert.Equal("6000", port.Text);
                Assert.True(Warns(() => port.Text = "65536"));
                Assert.Equal("6000", port.Text);
                Assert.True(Warns(() => port.Text = "0"));
                Assert.Equal("6000", port.Text);
            }
        }

        [Fact]
        public void serverRestartRequired_is_cleared_by_Load_and_raised_by_a_port_edit()
        {
            GeneralSettings general = new GeneralSettings();
            general.Port = 6000;
            general.TCP = false;
            general.UDP = true;
            // Non-default values are stored so that Load actually changes the controls. The flag
            // must still be false afterwards, which means filling the controls from settings does
            // not count as a user edit.
            general.Save();

            using (Options options = Open())
            {
                Assert.False(options.serverRestartRequired);
                // 6001 differs from the loaded 6000, so the flag goes up.
                Find<TextBox>(options, "textPort").Text = "6001";
                Assert.True(options.serverRestartRequired);
            }
        }

        [Fact]
        public void serverRestartRequired_ignores_mode_delay_keymap_and_logging_edits_but_not_protocol()
        {
            using (Options options = Open())
            {
                Find<RadioButton>(options, "radioClipboard").PerformClick();
                Find<TextBox>(options, "textKeystrokesIntercharDelay").Text = "5";
                Find<TextBox>(options, "textClipboardPostPasteDelay").Text = "5";
                Find<TextBox>(options, "textClipboardIntercharDelay").Text = "5";
                // The keymap button is clicked below, and PerformClick needs its tab in front.
                SelectTab(options, "tabKeystrokes");
                using (Keymap("13", "9"))
                {
                    Find<Button>(options, "buttonAddKeymap").PerformClick();
                }
                Find<CheckBox>(options, "checkBoxLog").Checked = true;
                // The mode, the three delays, a new keymap and logging were all changed, yet none
                // of them sets the flag.
                Assert.False(options.serverRestartRequired);

                Find<RadioButton>(options, "radioUDP").PerformClick();
                Assert.True(options.serverRestartRequired);
            }
        }

        [Fact]
        public void Keystrokes_tab_adds_edits_and_removes_keymaps_in_row_order()
        {
            Options options = Open();
            SelectTab(options, "tabKeystrokes");
            Find<CheckBox>(options, "checkKeystrokesAllowEscapeChars").Checked = true;
            Find<TextBox>(options, "textKeystrokesIntercharDelay").Text = "50";
            Button add = Find<Button>(options, "buttonAddKeymap");
            // These add three rows in order: 13/9, 27/8 and 1/2.
            using (Keymap("13", "9"))
            {
                add.PerformClick();
            }
            using (Keymap("27", "8"))
            {
                add.PerformClick();
            }
            using (Keymap("1", "2"))
            {
                add.PerformClick();
            }
            ListView list = Find<ListView>(options, "listViewKeystrokesKeymaps");
            list.Items[0].Selected = true;
            using (Keymap("10", "13"))
            {
                // OnDoubleClick is protected, so reflection raises it. The dialog opening with
                // "13/9" shows that the selected row was passed in, and the answer 10/13 replaces
                // that row.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { EventArgs.Empty });
            }
            Assert.Equal("13/9", keymapShown);
            list.Items[1].Selected = true;
            Find<Button>(options, "buttonRemoveKeymap").PerformClick();
            Find<Button>(options, "buttonOK").PerformClick();

            using (Options again = Open())
            {
                Assert.Contains("| esc:True delay:50 keymaps:10/13,1/2 |", Shown(again));
            }
        }

        [Fact]
        public void KeymapDlg_warns_on_a_bad_code_and_stays_open()
        {
            // The answer runs from a timer tick while ShowDialog waits, so results are collected
            // in arrays and asserted only after the dialog has closed.
            bool[] warned = new bool[3];
            bool[] open = new bool[3];
            using (Options options = Open())
            {
                SelectTab(options, "tabKeystrokes");
                using (Answer(dialog =>
                {
                    TextBox charCode = Find<TextBox>(dialog, "textCharCode");
                    TextBox keyCode = Find<TextBox>(dialog, "textKeyCode");
                    Button ok = Find<Button>(dialog, "buttonOK");
                    charCode.Text = "65536";
                    keyCode.Text = "9";
                    // Inside this answer the KeymapDlg is the top window, so Warns waits for a
                    // message box opened over the dialog rather than over Options.
                    warned[0] = Warns(ok.PerformClick);
                    open[0] = dialog.Visible;
                    charCode.Text = "13";
                    // A valid character code with an empty key code reaches the second check; 256
                    // below is one past the key code limit.
                    keyCode.Text = "";
                    warned[1] = Warns(ok.PerformClick);
                    open[1] = dialog.Visible;
                    keyCode.Text = "256";
                    warned[2] = Warns(ok.PerformClick);
                    open[2] = dialog.Visible;
                    keyCode.Text = "9";
                    // Both codes are now valid, so the dialog closes and exactly one row, 13/9, is
                    // added.
                    ok.PerformClick();
                }))
                {
                    Find<Button>(options, "buttonAddKeymap").PerformClick();
                }

                Assert.Equal(new bool[] { true, true, true }, warned);
                Assert.Equal(new bool[] { true, true, true }, open);
                Assert.Contains("keymaps:13/9 |", Shown(options));
            }
        }

        [Fact]
        public void Clipboard_tab_stores_escape_delays_and_control_characters()
        {
            Options options = Open();
            SelectTab(options, "tabClipboard");
            Find<CheckBox>(options, "checkClipboardAllowEscapeChars").Checked = true;
            Find<TextBox>(options, "textClipboardPostPasteDelay").Text = "25";
            Find<TextBox>(options, "textClipboardIntercharDelay").Text = "30";
            Find<Button>(options, "buttonDisableAllCCAK").PerformClick();
            // With everything unchecked, 13 and then 12 are checked, and 12 ends up selected. The
            // space-bar messages below therefore uncheck 12, which leaves only 13 checked.
            Check(options, 13);
            Check(options, 12);
            // The space bar (key down, char and key up messages) takes the check off again, with no
            // change of selection.
            CheckedListBox ctrlChars = Find<CheckedListBox>(options, "checkedListClipboardCtrlChars");
            // WndProc is protected and is reached by reflection. Reading Handle creates the
            // control's window handle if it does not exist yet.
            foreach (int msg in new int[] { 0x100, 0x102, 0x101 })
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(ctrlChars, new object[] { Message.Create(ctrlChars.Handle, msg, (IntPtr)Keys.Space, IntPtr.Zero) });
            Find<Button>(options, "buttonOK").PerformClick();

            options = Open();
            // Only code 13 was stored as checked, so every other code from 0 to 31 shows as
            // unchecked.
            Assert.EndsWith("| esc:True paste:25 delay:30 unchecked:" + Unchecked(13), Shown(options));
            SelectTab(options, "tabClipboard");
            Find<Button>(options, "buttonEnableAllCCAK").PerformClick();
            Find<Button>(options, "buttonOK").PerformClick();

            using (Options again = Open())
            {
                // Enable all checks every code, so after OK nothing is left unchecked.
                Assert.EndsWith("unchecked:", Shown(again));
            }
        }

        [Fact]
        public void Delays_warn_on_a_bad_value_and_revert_to_the_stored_one()
        {
            using (Options options = Open())
            {
                string[] names = { "textKeystrokesIntercharDelay", "textClipboardPostPasteDelay", "textClipboardIntercharDelay" };
                // Each bad value is paired by index with a box: a negative number, one past 65535,
                // and an empty string.
                string[] bad = { "-1", "65536", "" };
                for (int i = 0; i < names.Length; i++)
                {
                    TextBox delay = Find<TextBox>(options, names[i]);
                    // A valid "7" is entered first so that each bad edit has a known value to
                    // revert to; the assert message names the box that failed.
                    delay.Text = "7";
                    Assert.True(Warns(() => delay.Text = bad[i]), names[i]);
                    Assert.Equal("7", delay.Text);
                }
            }
        }

        [Fact]
        public void OK_saves_all_three_settings_and_Cancel_saves_none()
        {
            Options options = Open();
            Edit(options, "6000", "50", "25");
            Find<Button>(options, "buttonOK").PerformClick();
            // Only the edited fields differ from Defaults; the clipboard inter-character delay
            // stays at 10.
            string saved = "6000 TCP:False UDP:True Keystrokes:True Clipboard:False Log:False"
                + " | esc:False delay:50 keymaps: | esc:False paste:25 delay:10 unchecked:";

            options = Open();
            Assert.Equal(saved, Shown(options));
            Edit(options, "7000", "60", "35");
            // Cancel must throw away 7000, 60, 35 and the protocol change, so the next window
            // still shows the values saved by OK.
            Find<Button>(options, "buttonCancel").PerformClick();

            using (Options again = Open())
            {
                Assert.Equal(saved, Shown(again));
            }
        }

        [Fact]
        public void Reset_stores_the_defaults_from_an_Options_never_shown()
        {
            Options options = Open();
            Edit(options, "6000", "50", "25");
            Find<Button>(options, "buttonOK").PerformClick();

            // This Options is never shown, so its controls were never loaded, but Reset must still
            // write the defaults to storage.
            new Options().Reset();

            using (Options again = Open())
            {
                Assert.Equal(Defaults, Shown(again));
            }
        }

        [Fact]
        public void Reset_on_an_open_window_leaves_its_controls()
        {
            Options options = Open();
            Edit(options, "6000", "50", "25");
            Find<Button>(options, "buttonOK").PerformClick();

            using (Options open = Open())
            {
                string shown = Shown(open);
                // Reset changes only the stored settings, and the window that stays open keeps
                // showing its old values.
                open.Reset();
                Assert.Equal(shown, Shown(open));
            }
            // The open window was disposed without OK, so this newly opened window shows what
            // Reset stored.
            using (Options again = Open())
            {
                Assert.Equal(Defaults, Shown(again));
            }
        }

        /// <summary>
        /// Makes an edit on each tab: the port and protocol, the keystroke delay and the
        /// post-paste delay.
        /// </summary>
        private static void Edit(Options options, string port, string keystrokeDelay, string postPasteDelay)
        {
            // Text assignments take effect even on tabs that are not in front, so Edit selects no
            // tab.
            Find<TextBox>(options, "textPort").Text = port;
            Find<RadioButton>(options, "radioUDP").PerformClick();
            Find<TextBox>(options, "textKeystrokesIntercharDelay").Text = keystrokeDelay;
            Find<TextBox>(options, "textClipboardPostPasteDelay").Text = postPasteDelay;
        }

        private static Options Open()
        {
            Options options = new Options();
            // Show is non-modal, so the test keeps running. Showing raises Load, which fills the
            // controls from the stored settings.
            options.Show();
            return options;
        }

        /// <summary>
        /// Brings a tab to the front, as a user does before using its buttons: PerformClick does
        /// nothing on a button that cannot be seen.
        /// </summary>
        private static void SelectTab(Options options, string name)
        {
            Find<TabControl>(options, "tabControl1").SelectedTab = Find<TabPage>(options, name);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // The recursive search reaches controls nested inside tab pages. An unknown name
            // throws, because the returned array is empty.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Everything the window shows, a part per tab, so that a test compares all its controls
        /// at once.
        /// </summary>
        private static string Shown(Options options)
        {
            List<string> keymaps = new List<string>();
            // Sub-items 1 and 2 hold the character code and the key code, which is how the round
            // trips 13/9 are read back.
            foreach (ListViewItem item in Find<ListView>(options, "listViewKeystrokesKeymaps").Items)
                keymaps.Add(item.SubItems[1].Text + "/" + item.SubItems[2].Text);

            CheckedListBox ctrlChars = Find<CheckedListBox>(options, "checkedListClipboardCtrlChars");
            List<string> uncheckedCodes = new List<string>();
            // The item index is the control code, so unchecked codes are listed in ascending
            // order.
            for (int i = 0; i < ctrlChars.Items.Count; i++)
                if (!ctrlChars.GetItemChecked(i))
                    uncheckedCodes.Add(i.ToString());

            return Find<TextBox>(options, "textPort").Text
                + " TCP:" + Find<RadioButton>(options, "radioTCP").Checked
                + " UDP:" + Find<RadioButton>(options, "radioUDP").Checked
                + " Keystrokes:" + Find<RadioButton>(options, "radioKeystrokes").Checked
                + " Clipboard:" + Find<RadioButton>(options, "radioClipboard").Checked
                + " Log:" + Find<CheckBox>(options, "checkBoxLog").Checked
                + " | esc:" + Find<CheckBox>(options, "checkKeystrokesAllowEscapeChars").Checked
                + " delay:" + Find<TextBox>(options, "textKeystrokesIntercharDelay").Text
                + " keymaps:" + string.Join(",", keymaps)
                + " | esc:" + Find<CheckBox>(options, "checkClipboardAllowEscapeChars").Checked
                + " paste:" + Find<TextBox>(options, "textClipboardPostPasteDelay").Text
                + " delay:" + Find<TextBox>(options, "textClipboardIntercharDelay").Text
                + " unchecked:" + string.Join(",", uncheckedCodes);
        }

        /// <summary>
        /// The codes 0 to 31 less the one given, as Shown lists them.
        /// </summary>
        private static string Unchecked(int except)
        {
            List<string> codes = new List<string>();
            for (int i = 0; i < 32; i++)
                if (i != except)
                    codes.Add(i.ToString());
            return string.Join(",", codes);
        }

        /// <summary>
        /// A click on an item with CheckOnClick: its check turns on, then it becomes the selected
        /// item.
        /// </summary>
        private static void Check(Options options, int code)
        {
            CheckedListBox ctrlChars = Find<CheckedListBox>(options, "checkedListClipboardCtrlChars");
            ctrlChars.SetItemChecked(code, true);
            ctrlChars.SelectedIndex = code;
        }

        /// <summary>
        /// Answers the next window that opens over the open ones, from a timer that ticks while a
        /// modal dialog waits; disposing it stops the answer if that window never came.
        /// </summary>
        private static Timer Answer(Action<Form> answer)
        {
            // The form on top when Answer is called is taken as the baseline. Any window that
            // later rises above it is treated as the one to answer.
            Form current = Application.OpenForms[Application.OpenForms.Count - 1];
            Timer timer = new Timer();
            // A Windows Forms timer ticks on the UI thread through the message loop, which keeps
            // running inside a modal ShowDialog.
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top == current)
                    return;
                // The timer stops before the answer runs, so a nested dialog opened by the answer
                // cannot be handled by this same timer a second time.
                timer.Stop();
                answer(top);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Makes an edit, closes the message box it opens as a user would, and tells whether a
        /// warning came.
        /// </summary>
        private static bool Warns(Action edit)
        {
            string title = null;
            using (Answer(box =>
            {
                title = box.Text;
                box.Close();
            }))
            {
                edit();
            }
            // If no new window opened, title stays null and the result is false. Only a window
            // titled "Warning" counts.
            return title == "Warning";
        }

        /// <summary>
        /// Answers the next KeymapDlg with the codes given and OK, keeping what it showed on
        /// opening in keymapShown.
        /// </summary>
        private Timer Keymap(string charCode, string keyCode)
        {
            return Answer(dialog =>
            {
                TextBox charText = Find<TextBox>(dialog, "textCharCode");
                TextBox keyText = Find<TextBox>(dialog, "textKeyCode");
                // The text is read before it is overwritten, so keymapShown holds what KeymapDlg's
                // Load put in the boxes.
                keymapShown = charText.Text + "/" + keyText.Text;
                charText.Text = charCode;
                keyText.Text = keyCode;
                Find<Button>(dialog, "buttonOK").PerformClick();
            });
        }
    }
}
