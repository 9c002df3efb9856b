namespace CfmUI.Forefront
{
    partial class CfmMainFullFeaturesetViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CfmStatusBarViewer cfmStatusBarViewer;
        private CfmTaskBarViewer cfmTaskBarViewer;
        private CfmNavigationBarViewer cfmNavigationBarViewer;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cfmStatusBarViewer = new CfmUI.Forefront.CfmStatusBarViewer();
            this.cfmTaskBarViewer = new CfmUI.Forefront.CfmTaskBarViewer();
            this.cfmNavigationBarViewer = new CfmUI.Forefront.CfmNavigationBarViewer();

            this.TaskBarPlaceholder.SuspendLayout();
            this.StatusBarPlaceholder.SuspendLayout();
            this.NavigationBarPlaceholder.SuspendLayout();
            this.SuspendLayout();

            // Add controls to their respective placeholders
            this.TaskBarPlaceholder.Controls.Add(this.cfmTaskBarViewer);
            this.StatusBarPlaceholder.Controls.Add(this.cfmStatusBarViewer);
            this.NavigationBarPlaceholder.Controls.Add(this.cfmNavigationBarViewer);

            //
            // cfmStatusBarViewer
            //
            this.cfmStatusBarViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfmStatusBarViewer.Location = new System.Drawing.Point(0, 0);
            this.cfmStatusBarViewer.Name = "cfmStatusBarViewer";
            this.cfmStatusBarViewer.Size = new System.Drawing.Size(1020, 50);
            this.cfmStatusBarViewer.StateController = null;
            this.cfmStatusBarViewer.TabIndex = 0;

            //
            // cfmTaskBarViewer
            //
            this.cfmTaskBarViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfmTaskBarViewer.Location = new System.Drawing.Point(0, 0);
            this.cfmTaskBarViewer.Name = "cfmTaskBarViewer";
            this.cfmTaskBarViewer.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.cfmTaskBarViewer.Size = new System.Drawing.Size(1020, 48);
            this.cfmTaskBarViewer.StateController = null;
            this.cfmTaskBarViewer.TabIndex = 0;

            // 
            // cfmNavigationBarViewer
            // 

            this.cfmNavigationBarViewer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cfmNavigationBarViewer.BackColor = System.Drawing.Color.Transparent;
            this.cfmNavigationBarViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfmNavigationBarViewer.Location = new System.Drawing.Point(0, 0);
            this.cfmNavigationBarViewer.Margin = new System.Windows.Forms.Padding(0);
            this.cfmNavigationBarViewer.Name = "cfmNavigationBarViewer";
            this.cfmNavigationBarViewer.Size = new System.Drawing.Size(1020, 50);
            this.cfmNavigationBarViewer.StateController = null;
            this.cfmNavigationBarViewer.TabIndex = 0;

            // Resume Layouts for Placeholders
            this.TaskBarPlaceholder.ResumeLayout(false);
            this.StatusBarPlaceholder.ResumeLayout(false);
            this.NavigationBarPlaceholder.ResumeLayout(false);

            // CfmMainFullFeatureset Settings
            this.Name = "CfmMainFullFeaturesetViewer";

            // CfmMainFullFeatureset
            this.ResumeLayout(false);
        }

        #endregion

        #region Navigation Event Handlers

        protected override CfmUI.Dialogs.CfmDetailsFormPatient CreateDetailsFormPatient(StateMachine.CfmUIStateController stateController, CfmMain parentControl)
        {
            return new Dialogs.CfmDetailsFormPatientViewer(stateController, parentControl);
        }
        protected override CfmUI.Dialogs.CfmDetailsFormTools CreateDetailsFormTools(StateMachine.CfmUIStateController stateController, CfmMain parentControl)
        {
            return new Dialogs.CfmDetailsFormToolsViewer(stateController, parentControl);
        }
        protected override CfmUI.Dialogs.CfmDetailsFormMarkers CreateDetailsFormMarkers(StateMachine.CfmUIStateController stateController, CfmMain parentControl)
        {
            return new Dialogs.CfmDetailsFormMarkersViewer(stateController, parentControl);
        }

        protected override void OnRecordOrLocationSelectionRequested()
        {
            CloseDetailsWindow();
            //Launch the Location Menu
            stateController.LocationSelectionRequested();
        }

        #endregion
    }
}
