/*
 * Shows a marquee while the headbox self-check runs, starting the check through the sampling
 * client once the box is on screen. Reports reach UpdateProgress from any thread and are re-posted
 * to the UI thread, where unfinished reports are ignored. A finished success closes with OK, while
 * a failure swaps the texts and reveals the close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CfmClient;
using CfmShared.Data;
using CfmUI.Forefront;
using CfmUI.Properties;

namespace CfmUI.Dialogs
{
    /// <summary>
    /// Modal box shown while the headbox tests itself. It starts the check when it opens and
    /// closes with OK when the headbox reports success; a failure is shown until the user closes
    /// the box, which then returns Cancel.
    /// </summary>
    public class CfmWaitBox : Form
    {
        private readonly CfmMain mainFrame;
        private readonly ICfmStudyWrapper samplingClient;
        private Label headerLabel;
        private Label messageLabel;
        private ProgressBar progressBar;
        private Button closeButton;

        public CfmWaitBox(CfmMain mainFrame, ICfmStudyWrapper samplingClient)
        {
            this.mainFrame = mainFrame;
            this.samplingClient = samplingClient;
            InitializeComponent();
            // The main frame may be null; the font is copied only when one is given.
            if (mainFrame != null)
                Font = mainFrame.Font;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starting the check in OnShown means the box is visible before any report can arrive.
            samplingClient.HeadboxCheck();
        }

        /// <summary>
        /// Takes a headbox check report; may come from any thread.
        /// </summary>
        public void UpdateProgress(CfmEventArgsHeadboxCheck e)
        {
            // Reports that arrive after the box is disposed are dropped instead of being invoked
            // on a disposed control.
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                // BeginInvoke re-enters this method on the UI thread without blocking the
                // reporting thread.
                BeginInvoke(new Action<CfmEventArgsHeadboxCheck>(UpdateProgress), e);
                return;
            }

            // Only a finished report changes the box.
            if (!e.finished)
                return;

            if (e.okstatus)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                progressBar.Visible = false;
                headerLabel.Text = Resources.ErrorHeaderHeadbox;
                messageLabel.Text = Resources.HeadboxAutotestFailed;
                // The close button, once shown, ends the dialog with Cancel.
                closeButton.Visible = true;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.headerLabel = new Label();
            this.messageLabel = new Label();
            this.progressBar = new ProgressBar();
            this.closeButton = new Button();
            this.SuspendLayout();
            //
            // headerLabel
            //
            this.headerLabel.Font = new Font("Verdana", 14F, FontStyle.Bold);
            this.headerLabel.Location = new Point(12, 12);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(476, 32);
            //
            // messageLabel
            //
            this.messageLabel.Location = new Point(12, 52);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new Size(476, 60);
            this.messageLabel.Text = Resources.HeadboxAutotestWait;
            //
            // progressBar
            //
            this.progressBar.Location = new Point(12, 120);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(476, 24);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            //
            // closeButton
            //
            this.closeButton.Location = new Point(368, 152);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(120, 36);
            this.closeButton.Text = Resources.MessageBoxButtonTextOK;
            this.closeButton.Visible = false;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            //
            // CfmWaitBox
            //
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(500, 200);
            this.ControlBox = false;
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CfmWaitBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
