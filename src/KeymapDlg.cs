/*
 * Shows one character-to-key mapping in two text boxes and copies it back only when both parse.
 * Load writes the two int properties into the boxes, and the OK handler parses and range-checks
 * the boxes. Only when both checks pass does it store the numbers and set DialogResult, which ends
 * ShowDialog with OK.
 */
using System;
using System.Windows.Forms;

namespace briraTec
{
    /// <summary>
    /// Asks for one keymap: a character code and the key code sent in its place. The caller sets
    /// charCode and keyCode before ShowDialog and reads them afterwards; only OK with two valid
    /// numbers changes them.
    /// </summary>
    public class KeymapDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textCharCode;
        private Label label2;
        private TextBox textKeyCode;
        private Button buttonOK;
        public int charCode { get; set; }
        public int keyCode { get; set; }

        public KeymapDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load runs when ShowDialog first shows the form, so values assigned to the properties
        /// after that point never reach the boxes.
        /// </summary>
        private void KeymapDlg_Load(object sender, EventArgs e)
        {
            textCharCode.Text = charCode.ToString();
            textKeyCode.Text = keyCode.ToString();
        }

        /// <summary>
        /// A bad or empty field warns and leaves the dialog open, so the stored codes stay as
        /// they were until both fields hold valid numbers.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int charValue;
            int keyValue;

            // A failed parse, such as "" or "abc", warns just as an out-of-range number does; for
            // example, "65536" is one past the top of the range.
            if (!Int32.TryParse(textCharCode.Text, out charValue) || charValue < 0 || charValue > 65535)
            {
                MessageBox.Show("This should be a number between 0 and 65535.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The key code is checked only once the character code has passed, so one click shows
            // at most one warning, and the allowed range is 0 to 255.
            if (!Int32.TryParse(textKeyCode.Text, out keyValue) || keyValue < 0 || keyValue > 255)
            {
                MessageBox.Show("This should be a number between 0 and 255.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            charCode = charValue;
            keyCode = keyValue;
            // Assigning DialogResult on a modal form closes it and makes ShowDialog return OK.
            // Closing the dialog any other way leaves charCode and keyCode as they were.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is buttonOK, so pressing Enter runs the same validation as a click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textCharCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textKeyCode = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Char code :";
            // 
            // textCharCode
            // 
            this.textCharCode.Location = new System.Drawing.Point(90, 12);
            this.textCharCode.Name = "textCharCode";
            this.textCharCode.Size = new System.Drawing.Size(64, 20);
            this.textCharCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Key code :";
            // 
            // textKeyCode
            // 
            this.textKeyCode.Location = new System.Drawing.Point(90, 38);
            this.textKeyCode.Name = "textKeyCode";
            this.textKeyCode.Size = new System.Drawing.Size(64, 20);
            this.textKeyCode.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(79, 70);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // KeymapDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(170, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textCharCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textKeyCode);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeymapDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Keymap";
            this.Load += new System.EventHandler(this.KeymapDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
