namespace CfmUI.Dialogs
{
    using System;
    using CfmUI.Forefront;
    using CfmUI.Properties;
    using CfmUI.StateMachine;
    using CfmShared.SharedSettings;

    /// <summary>
    /// A utility dialog with settings and shortcuts that pertain to the CFM Viewer application.
    /// </summary>
    public class CfmDetailsFormToolsViewer : CfmDetailsFormTools
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormToolsViewer"/> class.
        /// </summary>
        public CfmDetailsFormToolsViewer()
            : base()
        {
            // Unlike the other constructor, this one leaves the exit text and the brightness and
            // volume controls as the base sets them.
            InitializeComponent();

            // The viewer cannot restart or shut down the machine. These base-class buttons are
            // hidden here rather than removed.
            this.buttonRestart.Visible = false;
            this.buttonShutdown.Visible = false;
            // Archiving is turned off here and again after every bottom-button refresh.
            this.buttonAddToArchivistQueue.Enabled = false;
            this.btnSystem2.Enabled = false;

            this.btnSettings3.Visible = false;
            this.checkBoxBlindaEEGDisplay.Visible = CommonUserSettings.UserCanAdjustBlindSettings;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmDetailsFormToolsViewer"/> class.
        /// </summary>
        /// <param name="stateController">The user interface state controller.</param>
        /// <param name="parentControl">The parent control.</param>
        public CfmDetailsFormToolsViewer(CfmUIStateController stateController, CfmMain parentControl)
            : base(stateController, parentControl)
        {
            InitializeComponent();

            this.buttonExit.Text = Resources.ViewerExitToMaintenance;


            this.buttonRestart.Visible = false;
            this.buttonShutdown.Visible = false;
            this.buttonAddToArchivistQueue.Enabled = false;
            this.btnSystem2.Enabled = false;

            this.btnSettings3.Visible = false;
            this.checkBoxBlindaEEGDisplay.Visible = CommonUserSettings.UserCanAdjustBlindSettings;

            // Each hidden slider is hidden together with its group box, so no empty frame is left
            // on the dialog.
            this.sliderBrightness.Visible = false;
            this.groupBrightness.Visible = false;

            this.sliderVolume.Visible = false;
            this.groupVolume.Visible = false;
            this.buttonMute.Visible = false;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);            
        }

        /// <summary>
        /// Updates the file active page bottom buttons.
        /// </summary>
        protected override void UpdateFileActivePageBottomButtons()
        {
            // The base refresh runs first and may enable the archive button, so disabling it
            // afterwards makes the off state stick.
            base.UpdateFileActivePageBottomButtons();
            buttonAddToArchivistQueue.Enabled = false;
        }
        
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components is never assigned in this class. The null check keeps disposal from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
