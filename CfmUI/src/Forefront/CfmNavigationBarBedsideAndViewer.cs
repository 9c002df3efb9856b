using System;
using System.Windows.Forms;
using CfmArchiver;
using CfmShared.Data;
using CfmUI.CustomControls;
using CfmUI.Properties;
using CfmUI.StateMachine;

namespace CfmUI.Forefront
{
    /// <summary>
    /// This class represents the navigation bar.
    /// </summary>
    public class CfmNavigationBarBedside : CfmNavigationBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmNavigationBarBedside"/> class.
        /// </summary>
        public CfmNavigationBarBedside()
        {
            // Bedside variant: the shared switchToLive button jumps straight to live data.
            InitializeComponent();
        }

        #region Overrides of UserControl

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
        /// <topic>navigation_bar_bedside_overview</topic>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Both bars use the same switchToLive button from the base class. This bar gives it
            // the jump-to-live image and the viewer bar gives it the refresh image.
            switchToLive.Image = Resources.jump_to_live_mode;
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Raises the switch to live or refresh click.
        /// </summary>
        /// <topic>navigation_bar_bedside_overview</topic>
        protected override void OnSwitchToLiveOrRefreshClick()
        {
            // Without an attached state controller the click is ignored.
            if (StateController != null)
                StateController.SwitchToLive();
        }

        #endregion

        #region Cleanup
        /// <inheritdoc />
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds only designer-created components, and base.Dispose runs whether
                // or not it is null.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

    /// <summary>
    /// This class represents the navigation bar.
    /// </summary>
    public class CfmNavigationBarViewer : CfmNavigationBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmNavigationBarViewer"/> class.
        /// </summary>
        public CfmNavigationBarViewer()
        {
            // Remote-review variant: the shared switchToLive button refreshes study data instead
            // of jumping to live.
            InitializeComponent();
        }

        #region Overrides of UserControl

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
        /// <topic>navigation_bar_viewer_overview</topic>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            switchToLive.Image = Resources.refresh_remote_review;
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Raises the switch to live or refresh click.
        /// </summary>
        /// <topic>navigation_bar_viewer_overview</topic>
        protected override void OnSwitchToLiveOrRefreshClick()
        {
            if (StateController != null)
            {
                // Refresh is requested before the button is disabled, so if the call throws, the
                // button stays enabled.
                StateController.RefreshStudyData();
                // The button stays disabled until OnCfmStreamBufferCommited runs, so a second
                // refresh cannot be clicked while one is pending. The button is disabled only when
                // a controller is attached.
                switchToLive.Enabled = false;
            }
        }

        /// <summary>
        /// Raises the CFM stream buffer commited.
        /// </summary>
        /// <topic>navigation_bar_viewer_overview</topic>
        protected override void OnCfmStreamBufferCommited()
        {
            // Runs on every committed stream buffer, not only after a refresh, so any commit
            // re-enables the button.
            switchToLive.Enabled = true;
        }

        #endregion

        #region Cleanup
        /// <inheritdoc />
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
