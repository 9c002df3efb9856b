/*
 * Shows the interrupted-study summary passed to the constructor and sounds a repeating alert until
 * the user acts. OnLoad loads the WAV file, fills the summary label and starts the timer, and each
 * tick replays the sound. Both buttons stop the timer first: the OK button hands over to the
 * connecting-progress tab by name, and the inherited OK/cancel button then runs the base handler.
 */
namespace CfmUI.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Media;
    using System.Windows.Forms;
    using CfmShared.Data;
    using CfmUI.CustomControls;
    using CfmUI.Properties;
    using RENTAVIA.WinForms.Grouper;

    /// <summary>
    /// A popup screen that offers to recover an interrupted study
    /// </summary>
    public class CfmPopupTabAutoRecovery : CfmPopupTab
    {
        /// <summary>
        /// Created in OnLoad, so it is null until then; ticks can only use it after OnLoad starts
        /// the timer.
        /// </summary>
        private SoundPlayer soundPlayer;
        private string studyInfoSummary;
        private CfmRecordingWizardButton buttonOK;
        private Label labelMessage;
        private Timer timer;
        private Grouper grouper1;
        private Label labelSessionSummary;
        private Label label1;
        private IContainer components;

        public CfmPopupTabAutoRecovery(string summary)
        {
            InitializeComponent();
            // Only stored here; OnLoad copies it into labelSessionSummary.
            this.studyInfoSummary = summary;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Stop the alert before handing over to the connecting-progress tab.
            this.timer.Stop();
            FireNextTabSelected("CfmPopupTabAutoRecoveryConnectingProgress", this, null);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.soundPlayer = new SoundPlayer();
            // The WAV file is expected in a Resources folder beside the executable. Load reads it
            // up front and fails here if the file is absent.
            this.soundPlayer.SoundLocation = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Resources\\DOUBLE.WAV.wav");
            this.soundPlayer.Load();

            this.labelSessionSummary.Text = this.studyInfoSummary;
            // Started only after the sound is loaded. The first alert plays one interval (1000 ms)
            // after load and repeats every second until one of the buttons stops the timer.
            this.timer.Start();
        }

        protected override void OkOrCancelButton_Click(object sender, EventArgs e)
        {
            // Stopped first, as in buttonOK_Click, so neither button leaves the alert repeating.
            this.timer.Stop();	
            base.OkOrCancelButton_Click(sender, e);
        }

        /// <summary>
        /// A Windows Forms timer, so this runs on the UI thread at the 1000 ms interval set in
        /// InitializeComponent.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Play returns at once and starts the sound again on each tick.
            this.soundPlayer.Play();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The timer was created inside components, so disposing components also disposes the
            // timer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabAutoRecovery));
            this.buttonOK = new CfmUI.CustomControls.CfmRecordingWizardButton();
            this.labelMessage = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.grouper1 = new RENTAVIA.WinForms.Grouper.Grouper();
            this.labelSessionSummary = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.grouper1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Controls.SetChildIndex(this.okOrCancelButton, 0);
            this.buttonsPanel.Controls.SetChildIndex(this.buttonOK, 0);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.grouper1);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonOK.BackColorOverlay = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(153)))), ((int)(((byte)(231)))));
            this.buttonOK.BackColorOverlayPressed = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TextMaximumFontSize = ((byte)(70));
            this.buttonOK.TextMinimumFontSize = ((byte)(2));
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // grouper1
            // 
            resources.ApplyResources(this.grouper1, "grouper1");
            this.grouper1.BackgroundColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Gray;
            this.grouper1.BackgroundGradientMode = RENTAVIA.WinForms.Grouper.Grouper.GroupBoxGradientMode.Vertical;
            this.grouper1.BorderColor = System.Drawing.Color.Black;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.labelSessionSummary);
            this.grouper1.Controls.Add(this.label1);
            this.grouper1.Controls.Add(this.labelMessage);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Name = "grouper1";
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 2;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = true;
            this.grouper1.ShadowThickness = 3;
            // 
            // labelSessionSummary
            // 
            resources.ApplyResources(this.labelSessionSummary, "labelSessionSummary");
            this.labelSessionSummary.Name = "labelSessionSummary";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabAutoRecovery";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
