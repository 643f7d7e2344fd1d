/*
 * Shows an options dialog that edits three settings objects: general, keystroke and clipboard.
 * Options_Load copies their values into the controls. After that, each control's change handler
 * writes straight back into the matching object, so the objects always hold the current edits.
 * Only OK (buttonOK_Click) or Reset calls Save; Cancel just closes. serverRestartRequired records
 * changes to port, TCP or UDP, and Load clears it last because filling the controls fires those
 * same handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace briraTec
{
    public class Options : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textPort;
        private GroupBox groupBox1;
        private RadioButton radioClipboard;
        private RadioButton radioKeystrokes;
        private Button buttonOK;
        private Button buttonCancel;
        private GroupBox groupBox2;
        private RadioButton radioUDP;
        private RadioButton radioTCP;
        /// <summary>
        /// Set by the port, TCP and UDP handlers and cleared at the end of Options_Load. The
        /// keystroke, clipboard and log handlers leave it alone.
        /// </summary>
        public bool serverRestartRequired = false;
        private TabControl tabControl1;
        private TabPage tabGeneral;
        private TabPage tabKeystrokes;
        private TabPage tabClipboard;
        /// <summary>
        /// Created with the form and edited in place by every change handler; nothing here is saved
        /// until buttonOK_Click or Reset calls Save.
        /// </summary>
        private GeneralSettings generalSettings = new GeneralSettings();
        private KeystrokeSettings keystrokeSettings = new KeystrokeSettings();
        private ClipboardSettings clipboardSettings = new ClipboardSettings();
        private TextBox textKeystrokesIntercharDelay;
        private Label label2;
        private CheckBox checkKeystrokesAllowEscapeChars;
        private CheckBox checkClipboardAllowEscapeChars;
        private GroupBox groupBox3;
        private ListView listViewKeystrokesKeymaps;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button buttonRemoveKeymap;
        private Button buttonAddKeymap;
        private ColumnHeader columnHeader3;
        private Label label3;
        private GroupBox groupBox4;
        private TextBox textClipboardIntercharDelay;
        private Label label4;
        private TextBox textClipboardPostPasteDelay;
        private Button buttonDisableAllCCAK;
        private Button buttonEnableAllCCAK;
        private CheckedListBox checkedListClipboardCtrlChars;
        private CheckBox checkBoxLog;

        public Options()
        {
            InitializeComponent();
        }

        private void Options_Load(object sender, EventArgs e)
        {
            // Assigning Text or Checked here can fire the change handlers, which write the same
            // values back and may set serverRestartRequired; the final line of this method undoes
            // that.
            textPort.Text = generalSettings.Port.ToString();

            radioTCP.Checked        = generalSettings.TCP;
            radioUDP.Checked        = generalSettings.UDP;
            radioKeystrokes.Checked = generalSettings.Keystrokes;
            radioClipboard.Checked  = generalSettings.Clipboard;

            checkBoxLog.Checked = generalSettings.Log;

            checkKeystrokesAllowEscapeChars.Checked = keystrokeSettings.allowEscapeChars;

            checkClipboardAllowEscapeChars.Checked = clipboardSettings.allowEscapeChars;

            textKeystrokesIntercharDelay.Text = keystrokeSettings.intercharDelay.ToString();

            textClipboardIntercharDelay.Text = clipboardSettings.intercharDelay.ToString();

            textClipboardPostPasteDelay.Text = clipboardSettings.postPasteDelay.ToString();

            // One entry per list item, and the item index is the control-code value (item 13 is
            // CR). A null or short ctrlChar array leaves the missing items checked: with 10 stored
            // entries, items 10 to 31 come up checked.
            for (int i = 0; i < checkedListClipboardCtrlChars.Items.Count; i++)
            {
                bool value = true;
                if (clipboardSettings.ctrlChar != null && i < clipboardSettings.ctrlChar.Length)
                    value = clipboardSettings.ctrlChar[i];
                
                checkedListClipboardCtrlChars.SetItemChecked(i, value);
            }
            
            // Rows are added only for indexes present in both arrays, so extra entries in the
            // longer array are not shown. Column 0 is blank and zero-width, which puts the char
            // code in SubItems[1] and the key code in SubItems[2].
            if (keystrokeSettings.keymapChar != null && keystrokeSettings.keymapKey != null)
            {
                for (int i = 0; i < keystrokeSettings.keymapChar.Length; i++)
                {
                    if (i < keystrokeSettings.keymapKey.Length)
                    {
                        ListViewItem item = listViewKeystrokesKeymaps.Items.Add("");
                        item.SubItems.Add(keystrokeSettings.keymapChar[i].ToString());
                        item.SubItems.Add(keystrokeSettings.keymapKey[i].ToString());
                    }
                }
            }
            serverRestartRequired = false;
        }

        /// <summary>
        /// Saves all three objects, including edits the handlers already applied, then closes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            generalSettings.Save();
            keystrokeSettings.Save();
            clipboardSettings.Save();

            Close();
        }

        /// <summary>
        /// Closes without calling Save, so edits stay only in this form's settings objects.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Accepts 1 to 65535; an empty box, "0" or "70000" (MaxLength 5 allows it) shows the
        /// warning. The box is then reset to the stored port, which fires this handler again with a
        /// valid value, so serverRestartRequired still ends up true.
        /// </summary>
        private void textPort_TextChanged(object sender, EventArgs e)
        {
            bool status;
            int value;

            status = Int32.TryParse(textPort.Text, out value);
            if (!status || value < 1 || value > 65535)
            {
                MessageBox.Show("This should be a number between 1 and 65535.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textPort.Text = generalSettings.Port.ToString();
            }
            else
            {
                generalSettings.Port = value;
                serverRestartRequired = true;
            }
        }

        /// <summary>
        /// Ticks every item and also assigns a fresh all-true array, so ctrlChar stays in step
        /// without going through the list's own handler.
        /// </summary>
        private void buttonEnableAllCCAK_Click(object sender, EventArgs e)
        {
            bool[] value = new bool[checkedListClipboardCtrlChars.Items.Count];

            for (int i = 0; i < checkedListClipboardCtrlChars.Items.Count; i++)
            {
                checkedListClipboardCtrlChars.SetItemChecked(i, true);
                value[i] = true;
            }
            clipboardSettings.ctrlChar = value;
        }

        /// <summary>
        /// Mirror of Enable All: unticks every item and assigns a fresh all-false array of the same
        /// length.
        /// </summary>
        private void buttonDisableAllCCAK_Click(object sender, EventArgs e)
        {
            bool[] value = new bool[checkedListClipboardCtrlChars.Items.Count];

            for (int i = 0; i < checkedListClipboardCtrlChars.Items.Count; i++)
            {
                checkedListClipboardCtrlChars.SetItemChecked(i, false);
                value[i] = false;
            }

            clipboardSettings.ctrlChar = value;
        }

        /// <summary>
        /// A dialog closed with anything but OK adds nothing. Otherwise the new row uses the same
        /// column layout as Options_Load, and the arrays are rebuilt from the list.
        /// </summary>
        private void buttonAddKeymap_Click(object sender, EventArgs e)
        {
            using (KeymapDlg dlg = new KeymapDlg())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                ListViewItem item = listViewKeystrokesKeymaps.Items.Add("");
                item.SubItems.Add(dlg.charCode.ToString());
                item.SubItems.Add(dlg.keyCode.ToString());
            }
            updateKeymapSettings();
        }

        private void buttonRemoveKeymap_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row is selected and removed here.
            for (int i = 0; i < listViewKeystrokesKeymaps.Items.Count; i++)
                if (listViewKeystrokesKeymaps.Items[i].Selected)
                     listViewKeystrokesKeymaps.Items[i].Remove();

            updateKeymapSettings();
        }

        /// <summary>
        /// Replaces both keymap arrays with new ones built from the list rows, keeping row order so
        /// index i of each array forms one pair. An empty list gives two zero-length arrays, not
        /// null. Int32.Parse relies on the cells holding text written by int.ToString.
        /// </summary>
        private void updateKeymapSettings()
        {
            int[] charCodes = new int[listViewKeystrokesKeymaps.Items.Count];
            int[] keyCodes = new int[listViewKeystrokesKeymaps.Items.Count];
            
            for (int i = 0; i < listViewKeystrokesKeymaps.Items.Count; i++)
            {
                charCodes[i] = Int32.Parse(listViewKeystrokesKeymaps.Items[i].SubItems[1].Text);
                keyCodes[i] = Int32.Parse(listViewKeystrokesKeymaps.Items[i].SubItems[2].Text);
            }

            keystrokeSettings.keymapChar = charCodes;
            keystrokeSettings.keymapKey = keyCodes;
        }

        /// <summary>
        /// radioTCP and radioUDP share groupBox2, so checking one unchecks the other. Both handlers
        /// then run, and each stores its own state and sets serverRestartRequired.
        /// </summary>
        private void radioTCP_CheckedChanged(object sender, EventArgs e)
        {
            generalSettings.TCP = radioTCP.Checked;
            serverRestartRequired = true;
        }

        private void radioUDP_CheckedChanged(object sender, EventArgs e)
        {
            generalSettings.UDP = radioUDP.Checked;
            serverRestartRequired = true;
        }

        /// <summary>
        /// The Keystrokes and Clipboard radios share groupBox1 and update generalSettings the same
        /// way, but do not set serverRestartRequired.
        /// </summary>
        private void radioKeystrokes_CheckedChanged(object sender, EventArgs e)
        {
            generalSettings.Keystrokes = radioKeystrokes.Checked;
        }

        private void radioClipboard_CheckedChanged(object sender, EventArgs e)
        {
            generalSettings.Clipboard = radioClipboard.Checked;
        }

        private void checkKeystrokesAllowEscapeChars_CheckedChanged(object sender, EventArgs e)
        {
            keystrokeSettings.allowEscapeChars = checkKeystrokesAllowEscapeChars.Checked;
        }

        private void checkClipboardAllowEscapeChars_CheckedChanged(object sender, EventArgs e)
        {
            clipboardSettings.allowEscapeChars = checkClipboardAllowEscapeChars.Checked;
        }

        /// <summary>
        /// Accepts 0 to 65535. An invalid entry restores the last stored delay, which fires this
        /// handler again with a valid value. The two clipboard delay handlers below follow the same
        /// pattern.
        /// </summary>
        private void textKeystrokesIntercharDelay_TextChanged(object sender, EventArgs e)
        {
            bool status;
            int value = -1;

            status = Int32.TryParse(textKeystrokesIntercharDelay.Text, out value);
            if (!status || value < 0 || value > 65535)
            {
                MessageBox.Show("This should be a number between 0 and 65535.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textKeystrokesIntercharDelay.Text = keystrokeSettings.intercharDelay.ToString();
            }
            else
            {
                keystrokeSettings.intercharDelay = value;
            }
        }

        private void textClipboardPostPasteDelay_TextChanged(object sender, EventArgs e)
        {
            bool status;
            int value = -1;

            status = Int32.TryParse(textClipboardPostPasteDelay.Text, out value);
            if (!status || value < 0 || value > 65535)
            {
                MessageBox.Show("This should be a number between 0 and 65535.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textClipboardPostPasteDelay.Text = clipboardSettings.postPasteDelay.ToString();
            }
            else
            {
                clipboardSettings.postPasteDelay = value;
            }
        }

        private void textClipboardIntercharDelay_TextChanged(object sender, EventArgs e)
        {
            bool status;
            int value = -1;

            status = Int32.TryParse(textClipboardIntercharDelay.Text, out value);
            if (!status || value < 0 || value > 65535)
            {
                MessageBox.Show("This should be a number between 0 and 65535.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textClipboardIntercharDelay.Text = clipboardSettings.intercharDelay.ToString();
            }
            else
            {
                clipboardSettings.intercharDelay = value;
            }
        }

        private void checkedListClipboardCtrlChars_SelectedValueChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole array from the current check states rather than patching one
            // entry. Also runs on KeyUp, as the space bar toggles a check without changing the
            // selection.
            bool[] value = new bool[checkedListClipboardCtrlChars.Items.Count];

            for (int i = 0; i < checkedListClipboardCtrlChars.Items.Count; i++)
                value[i] = checkedListClipboardCtrlChars.GetItemChecked(i);

            clipboardSettings.ctrlChar = value;
        }

        private void listViewKeystrokesKeymaps_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Edits the first selected row. The dialog is preloaded with that row's codes, and
        /// whatever its fields hold after it closes is written back to the row before the arrays
        /// are rebuilt.
        /// </summary>
        private void listViewKeystrokesKeymaps_DoubleClick(object sender, EventArgs e)
        {
            int selIdx = listViewKeystrokesKeymaps.SelectedItems[0].Index;
            using (KeymapDlg dlg = new KeymapDlg())
            {
                int charCode = Int32.Parse(listViewKeystrokesKeymaps.Items[selIdx].SubItems[1].Text);
                int keyCode = Int32.Parse(listViewKeystrokesKeymaps.Items[selIdx].SubItems[2].Text);
                dlg.charCode = charCode;
                dlg.keyCode = keyCode;
                dlg.ShowDialog();
                listViewKeystrokesKeymaps.Items[selIdx].SubItems[1].Text = dlg.charCode.ToString();
                listViewKeystrokesKeymaps.Items[selIdx].SubItems[2].Text = dlg.keyCode.ToString();
            }
            updateKeymapSettings();
        }

        private void checkBoxLog_CheckedChanged(object sender, EventArgs e)
        {
            // Only stores the flag; it takes effect once OK saves generalSettings.
            generalSettings.Log = checkBoxLog.Checked;
        }


        /// <summary>
        /// Restores defaults in each settings object and saves it straight away. It does not
        /// refresh this form's controls, so it can be called without showing the dialog.
        /// </summary>
        public void Reset()
        {
            generalSettings.Reset();
            generalSettings.Save();
            keystrokeSettings.Reset();
            keystrokeSettings.Save();
            clipboardSettings.Reset();
            clipboardSettings.Save();
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from the finalizer,
        /// then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The keymap list's first column (columnHeader3) has width 0, and the
        /// checked list holds 32 items, one for each control code 0 to 31. KeyUp on that list runs
        /// the same handler as SelectedValueChanged, so ctrlChar is rebuilt after a space-bar
        /// toggle too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.label1 = new System.Windows.Forms.Label();
            this.textPort = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioClipboard = new System.Windows.Forms.RadioButton();
            this.radioKeystrokes = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioUDP = new System.Windows.Forms.RadioButton();
            this.radioTCP = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.checkBoxLog = new System.Windows.Forms.CheckBox();
            this.tabKeystrokes = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonRemoveKeymap = new System.Windows.Forms.Button();
            this.buttonAddKeymap = new System.Windows.Forms.Button();
            this.listViewKeystrokesKeymaps = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.textKeystrokesIntercharDelay = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkKeystrokesAllowEscapeChars = new System.Windows.Forms.CheckBox();
            this.tabClipboard = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonDisableAllCCAK = new System.Windows.Forms.Button();
            this.buttonEnableAllCCAK = new System.Windows.Forms.Button();
            this.checkedListClipboardCtrlChars = new System.Windows.Forms.CheckedListBox();
            this.textClipboardIntercharDelay = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textClipboardPostPasteDelay = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkClipboardAllowEscapeChars = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabKeystrokes.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabClipboard.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Listen on Port:";
            // 
            // textPort
            // 
            this.textPort.Location = new System.Drawing.Point(94, 14);
            this.textPort.MaxLength = 5;
            this.textPort.Name = "textPort";
            this.textPort.Size = new System.Drawing.Size(60, 20);
            this.textPort.TabIndex = 1;
            this.textPort.Text = "58627";
            this.textPort.TextChanged += new System.EventHandler(this.textPort_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioClipboard);
            this.groupBox1.Controls.Add(this.radioKeystrokes);
            this.groupBox1.Location = new System.Drawing.Point(10, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 71);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Send data via...";
            // 
            // radioClipboard
            // 
            this.radioClipboard.AutoSize = true;
            this.radioClipboard.Location = new System.Drawing.Point(16, 44);
            this.radioClipboard.Name = "radioClipboard";
            this.radioClipboard.Size = new System.Drawing.Size(69, 17);
            this.radioClipboard.TabIndex = 1;
            this.radioClipboard.Text = "Clipboard";
            this.radioClipboard.UseVisualStyleBackColor = true;
            this.radioClipboard.CheckedChanged += new System.EventHandler(this.radioClipboard_CheckedChanged);
            // 
            // radioKeystrokes
            // 
            this.radioKeystrokes.AutoSize = true;
            this.radioKeystrokes.Checked = true;
            this.radioKeystrokes.Location = new System.Drawing.Point(16, 20);
            this.radioKeystrokes.Name = "radioKeystrokes";
            this.radioKeystrokes.Size = new System.Drawing.Size(77, 17);
            this.radioKeystrokes.TabIndex = 0;
            this.radioKeystrokes.TabStop = true;
            this.radioKeystrokes.Text = "Keystrokes";
            this.radioKeystrokes.UseVisualStyleBackColor = true;
            this.radioKeystrokes.CheckedChanged += new System.EventHandler(this.radioKeystrokes_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(154, 230);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(60, 24);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(220, 230);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(60, 24);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioUDP);
            this.groupBox2.Controls.Add(this.radioTCP);
            this.groupBox2.Location = new System.Drawing.Point(10, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(236, 35);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // radioUDP
            // 
            this.radioUDP.AutoSize = true;
            this.radioUDP.Location = new System.Drawing.Point(68, 12);
            this.radioUDP.Name = "radioUDP";
            this.radioUDP.Size = new System.Drawing.Size(48, 17);
            this.radioUDP.TabIndex = 1;
            this.radioUDP.Text = "UDP";
            this.radioUDP.UseVisualStyleBackColor = true;
            this.radioUDP.CheckedChanged += new System.EventHandler(this.radioUDP_CheckedChanged);
            // 
            // radioTCP
            // 
            this.radioTCP.AutoSize = true;
            this.radioTCP.Checked = true;
            this.radioTCP.Location = new System.Drawing.Point(16, 13);
            this.radioTCP.Name = "radioTCP";
            this.radioTCP.Size = new System.Drawing.Size(46, 17);
            this.radioTCP.TabIndex = 0;
            this.radioTCP.TabStop = true;
            this.radioTCP.Text = "TCP";
            this.radioTCP.UseVisualStyleBackColor = true;
            this.radioTCP.CheckedChanged += new System.EventHandler(this.radioTCP_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabKeystrokes);
            this.tabControl1.Controls.Add(this.tabClipboard);
            this.tabControl1.Location = new System.Drawing.Point(13, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(267, 211);
            this.tabControl1.TabIndex = 8;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.checkBoxLog);
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Controls.Add(this.groupBox2);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Controls.Add(this.textPort);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(259, 185);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxLog
            // 
            this.checkBoxLog.AutoSize = true;
            this.checkBoxLog.Location = new System.Drawing.Point(26, 162);
            this.checkBoxLog.Name = "checkBoxLog";
            this.checkBoxLog.Size = new System.Drawing.Size(96, 17);
            this.checkBoxLog.TabIndex = 8;
            this.checkBoxLog.Text = "Enable logging";
            this.checkBoxLog.UseVisualStyleBackColor = true;
            this.checkBoxLog.CheckedChanged += new System.EventHandler(this.checkBoxLog_CheckedChanged);
            // 
            // tabKeystrokes
            // 
            this.tabKeystrokes.Controls.Add(this.groupBox3);
            this.tabKeystrokes.Controls.Add(this.textKeystrokesIntercharDelay);
            this.tabKeystrokes.Controls.Add(this.label2);
            this.tabKeystrokes.Controls.Add(this.checkKeystrokesAllowEscapeChars);
            this.tabKeystrokes.Location = new System.Drawing.Point(4, 22);
            this.tabKeystrokes.Name = "tabKeystrokes";
            this.tabKeystrokes.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeystrokes.Size = new System.Drawing.Size(259, 185);
            this.tabKeystrokes.TabIndex = 1;
            this.tabKeystrokes.Text = "Keystrokes";
            this.tabKeystrokes.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonRemoveKeymap);
            this.groupBox3.Controls.Add(this.buttonAddKeymap);
            this.groupBox3.Controls.Add(this.listViewKeystrokesKeymaps);
            this.groupBox3.Location = new System.Drawing.Point(10, 48);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(243, 131);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Keymaps";
            // 
            // buttonRemoveKeymap
            // 
            this.buttonRemoveKeymap.Location = new System.Drawing.Point(162, 72);
            this.buttonRemoveKeymap.Name = "buttonRemoveKeymap";
            this.buttonRemoveKeymap.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveKeymap.TabIndex = 2;
            this.buttonRemoveKeymap.Text = "Remove";
            this.buttonRemoveKeymap.UseVisualStyleBackColor = true;
            this.buttonRemoveKeymap.Click += new System.EventHandler(this.buttonRemoveKeymap_Click);
            // 
            // buttonAddKeymap
            // 
            this.buttonAddKeymap.Location = new System.Drawing.Point(162, 43);
            this.buttonAddKeymap.Name = "buttonAddKeymap";
            this.buttonAddKeymap.Size = new System.Drawing.Size(75, 23);
            this.buttonAddKeymap.TabIndex = 1;
            this.buttonAddKeymap.Text = "Add";
            this.buttonAddKeymap.UseVisualStyleBackColor = true;
            this.buttonAddKeymap.Click += new System.EventHandler(this.buttonAddKeymap_Click);
            // 
            // listViewKeystrokesKeymaps
            // 
            this.listViewKeystrokesKeymaps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.listViewKeystrokesKeymaps.FullRowSelect = true;
            this.listViewKeystrokesKeymaps.GridLines = true;
            this.listViewKeystrokesKeymaps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewKeystrokesKeymaps.Location = new System.Drawing.Point(7, 20);
            this.listViewKeystrokesKeymaps.MultiSelect = false;
            this.listViewKeystrokesKeymaps.Name = "listViewKeystrokesKeymaps";
            this.listViewKeystrokesKeymaps.ShowGroups = false;
            this.listViewKeystrokesKeymaps.Size = new System.Drawing.Size(142, 105);
            this.listViewKeystrokesKeymaps.TabIndex = 0;
            this.listViewKeystrokesKeymaps.UseCompatibleStateImageBehavior = false;
            this.listViewKeystrokesKeymaps.View = System.Windows.Forms.View.Details;
            this.listViewKeystrokesKeymaps.SelectedIndexChanged += new System.EventHandler(this.listViewKeystrokesKeymaps_SelectedIndexChanged);
            this.listViewKeystrokesKeymaps.DoubleClick += new System.EventHandler(this.listViewKeystrokesKeymaps_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.DisplayIndex = 2;
            this.columnHeader3.Text = "1";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "Char";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "Key";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textKeystrokesIntercharDelay
            // 
            this.textKeystrokesIntercharDelay.Location = new System.Drawing.Point(145, 28);
            this.textKeystrokesIntercharDelay.Name = "textKeystrokesIntercharDelay";
            this.textKeystrokesIntercharDelay.Size = new System.Drawing.Size(48, 20);
            this.textKeystrokesIntercharDelay.TabIndex = 2;
            this.textKeystrokesIntercharDelay.Text = "0";
            this.textKeystrokesIntercharDelay.TextChanged += new System.EventHandler(this.textKeystrokesIntercharDelay_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Inter-character delay (ms) :";
            // 
            // checkKeystrokesAllowEscapeChars
            // 
            this.checkKeystrokesAllowEscapeChars.AutoSize = true;
            this.checkKeystrokesAllowEscapeChars.Location = new System.Drawing.Point(7, 7);
            this.checkKeystrokesAllowEscapeChars.Name = "checkKeystrokesAllowEscapeChars";
            this.checkKeystrokesAllowEscapeChars.Size = new System.Drawing.Size(143, 17);
            this.checkKeystrokesAllowEscapeChars.TabIndex = 0;
            this.checkKeystrokesAllowEscapeChars.Text = "Allow Escape characters";
            this.checkKeystrokesAllowEscapeChars.UseVisualStyleBackColor = true;
            this.checkKeystrokesAllowEscapeChars.CheckedChanged += new System.EventHandler(this.checkKeystrokesAllowEscapeChars_CheckedChanged);
            // 
            // tabClipboard
            // 
            this.tabClipboard.Controls.Add(this.groupBox4);
            this.tabClipboard.Controls.Add(this.textClipboardPostPasteDelay);
            this.tabClipboard.Controls.Add(this.label3);
            this.tabClipboard.Controls.Add(this.checkClipboardAllowEscapeChars);
            this.tabClipboard.Location = new System.Drawing.Point(4, 22);
            this.tabClipboard.Name = "tabClipboard";
            this.tabClipboard.Size = new System.Drawing.Size(259, 185);
            this.tabClipboard.TabIndex = 2;
            this.tabClipboard.Text = "Clipboard";
            this.tabClipboard.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonDisableAllCCAK);
            this.groupBox4.Controls.Add(this.buttonEnableAllCCAK);
            this.groupBox4.Controls.Add(this.checkedListClipboardCtrlChars);
            this.groupBox4.Controls.Add(this.textClipboardIntercharDelay);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(7, 45);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(249, 137);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Control characters as keystrokes";
            // 
            // buttonDisableAllCCAK
            // 
            this.buttonDisableAllCCAK.Location = new System.Drawing.Point(136, 85);
            this.buttonDisableAllCCAK.Name = "buttonDisableAllCCAK";
            this.buttonDisableAllCCAK.Size = new System.Drawing.Size(75, 23);
            this.buttonDisableAllCCAK.TabIndex = 4;
            this.buttonDisableAllCCAK.Text = "Disable All";
            this.buttonDisableAllCCAK.UseVisualStyleBackColor = true;
            this.buttonDisableAllCCAK.Click += new System.EventHandler(this.buttonDisableAllCCAK_Click);
            // 
            // buttonEnableAllCCAK
            // 
            this.buttonEnableAllCCAK.Location = new System.Drawing.Point(136, 56);
            this.buttonEnableAllCCAK.Name = "buttonEnableAllCCAK";
            this.buttonEnableAllCCAK.Size = new System.Drawing.Size(75, 23);
            this.buttonEnableAllCCAK.TabIndex = 3;
            this.buttonEnableAllCCAK.Text = "Enable All";
            this.buttonEnableAllCCAK.UseVisualStyleBackColor = true;
            this.buttonEnableAllCCAK.Click += new System.EventHandler(this.buttonEnableAllCCAK_Click);
            // 
            // checkedListClipboardCtrlChars
            // 
            this.checkedListClipboardCtrlChars.CheckOnClick = true;
            this.checkedListClipboardCtrlChars.FormattingEnabled = true;
            this.checkedListClipboardCtrlChars.Items.AddRange(new object[] {
            "NULL (0 00h)",
            "SOH (1 01h)",
            "STX (2 02h)",
            "ETX (3 03h)",
            "EOT (4 04h)",
            "ENQ (5 05h)",
            "ACK (6 06h)",
            "BEL (7 07h)",
            "BS (8 08h)",
            "TAB (9 09h)",
            "LF (10 0Ah)",
            "VT (11 0Bh)",
            "FF (12 0Ch)",
            "CR (13 0Dh)",
            "SO (14 0Eh)",
            "SI (15 0Fh)",
            "DLE (16 10h)",
            "DC1 (17 11h)",
            "DC2 (18 12h)",
            "DC3 (19 13h)",
            "DC4 (20 14h)",
            "NAK (21 15h)",
            "SYN (22 16h)",
            "ETB (23 17h)",
            "CAN (24 18h)",
            "EM (25 19h)",
            "SUB (26 1Ah)",
            "ESC (27 1Bh)",
            "FS (28 1Ch)",
            "GS (29 1Dh)",
            "RS (30 1Eh)",
            "US (31 1Fh)"});
            this.checkedListClipboardCtrlChars.Location = new System.Drawing.Point(10, 37);
            this.checkedListClipboardCtrlChars.Name = "checkedListClipboardCtrlChars";
            this.checkedListClipboardCtrlChars.Size = new System.Drawing.Size(120, 94);
            this.checkedListClipboardCtrlChars.TabIndex = 2;
            this.checkedListClipboardCtrlChars.SelectedValueChanged += new System.EventHandler(this.checkedListClipboardCtrlChars_SelectedValueChanged);
            this.checkedListClipboardCtrlChars.KeyUp += new System.Windows.Forms.KeyEventHandler(this.checkedListClipboardCtrlChars_SelectedValueChanged);
            // 
            // textClipboardIntercharDelay
            // 
            this.textClipboardIntercharDelay.Location = new System.Drawing.Point(145, 17);
            this.textClipboardIntercharDelay.Name = "textClipboardIntercharDelay";
            this.textClipboardIntercharDelay.Size = new System.Drawing.Size(64, 20);
            this.textClipboardIntercharDelay.TabIndex = 1;
            this.textClipboardIntercharDelay.Text = "10";
            this.textClipboardIntercharDelay.TextChanged += new System.EventHandler(this.textClipboardIntercharDelay_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Inter-character delay (ms) :";
            // 
            // textClipboardPostPasteDelay
            // 
            this.textClipboardPostPasteDelay.Location = new System.Drawing.Point(123, 25);
            this.textClipboardPostPasteDelay.Name = "textClipboardPostPasteDelay";
            this.textClipboardPostPasteDelay.Size = new System.Drawing.Size(64, 20);
            this.textClipboardPostPasteDelay.TabIndex = 2;
            this.textClipboardPostPasteDelay.Text = "10";
            this.textClipboardPostPasteDelay.TextChanged += new System.EventHandler(this.textClipboardPostPasteDelay_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Post paste delay (ms) :";
            // 
            // checkClipboardAllowEscapeChars
            // 
            this.checkClipboardAllowEscapeChars.AutoSize = true;
            this.checkClipboardAllowEscapeChars.Location = new System.Drawing.Point(4, 4);
            this.checkClipboardAllowEscapeChars.Name = "checkClipboardAllowEscapeChars";
            this.checkClipboardAllowEscapeChars.Size = new System.Drawing.Size(143, 17);
            this.checkClipboardAllowEscapeChars.TabIndex = 0;
            this.checkClipboardAllowEscapeChars.Text = "Allow Escape characters";
            this.checkClipboardAllowEscapeChars.UseVisualStyleBackColor = true;
            this.checkClipboardAllowEscapeChars.CheckedChanged += new System.EventHandler(this.checkClipboardAllowEscapeChars_CheckedChanged);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Options";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabKeystrokes.ResumeLayout(false);
            this.tabKeystrokes.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tabClipboard.ResumeLayout(false);
            this.tabClipboard.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
        
    }
}
