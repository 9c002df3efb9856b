/*
 * Password prompt with a masked box, where Enter acts as OK and Esc as Cancel. In setup mode, OK
 * compares the entry with Certificate and keeps the form open on a mismatch. Otherwise OK closes
 * with whatever was typed, and the caller reads it through Password.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmUI.Properties;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Asks for the password that unlocks a protected action. The caller compares
    /// <see cref="Password"/> with the password it holds; it is empty unless the user confirmed
    /// the entry with OK.
    /// </summary>
    public class CfmUnlockForm : CfmUnlockFormBase
    {
        private Label promptLabel;
        private TextBox passwordBox;
        private Label wrongPasswordLabel;
        private Button okButton;
        private Button cancelButton;

        public CfmUnlockForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The password the entry is checked against.
        /// </summary>
        public string Certificate { get; set; }

        /// <summary>
        /// In setup mode a wrong entry is refused on the spot and the user may try again.
        /// </summary>
        public bool SetupMode { get; set; }

        /// <summary>
        /// What the user entered and confirmed; empty when cancelled.
        /// </summary>
        public string Password
        {
            // After Cancel, or any close other than OK, this returns an empty string.
            get { return DialogResult == DialogResult.OK ? passwordBox.Text : string.Empty; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Outside setup mode nothing is compared here, and OK accepts any entry.
            if (SetupMode && passwordBox.Text != Certificate)
            {
                wrongPasswordLabel.Visible = true;
                // Selecting the text lets the next typing replace the rejected entry.
                passwordBox.SelectAll();
                passwordBox.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.promptLabel = new Label();
            this.passwordBox = new TextBox();
            this.wrongPasswordLabel = new Label();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            //
            // promptLabel
            //
            this.promptLabel.Location = new Point(12, 12);
            this.promptLabel.Name = "promptLabel";
            this.promptLabel.Size = new Size(356, 24);
            this.promptLabel.Text = "Password:";
            //
            // passwordBox
            //
            this.passwordBox.Location = new Point(12, 40);
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.Size = new Size(356, 24);
            this.passwordBox.UseSystemPasswordChar = true;
            //
            // wrongPasswordLabel
            //
            this.wrongPasswordLabel.ForeColor = Color.DarkRed;
            this.wrongPasswordLabel.Location = new Point(12, 70);
            this.wrongPasswordLabel.Name = "wrongPasswordLabel";
            this.wrongPasswordLabel.Size = new Size(356, 24);
            this.wrongPasswordLabel.Text = "Wrong password.";
            this.wrongPasswordLabel.Visible = false;
            //
            // okButton
            //
            this.okButton.Location = new Point(122, 100);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(120, 36);
            this.okButton.Text = Resources.MessageBoxButtonTextOK;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.Location = new Point(248, 100);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(120, 36);
            this.cancelButton.Text = Resources.MessageBoxButtonTextCancel;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            //
            // CfmUnlockForm
            //
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(380, 148);
            this.ControlBox = false;
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.passwordBox);
            this.Controls.Add(this.wrongPasswordLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CfmUnlockForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
