using System;
using System.Drawing;
using System.Windows.Forms;
using ZalrorioUIControls;

namespace CfmUI.Forefront
{
    partial class CfmMainFullFeaturesetBedside
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CfmTaskBarBedside cfmTaskBarBedside;
        private CfmStatusBarBedside cfmStatusBarBedside;
        private System.Windows.Forms.Timer timerAutoRecovery;
        private CfmNavigationBarBedside cfmNavigationBarBedside;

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
            this.components = new System.ComponentModel.Container();
            this.cfmStatusBarBedside = new CfmUI.Forefront.CfmStatusBarBedside();
            this.cfmTaskBarBedside = new CfmUI.Forefront.CfmTaskBarBedside();
            this.timerAutoRecovery = new System.Windows.Forms.Timer(this.components);
            this.cfmNavigationBarBedside = new CfmUI.Forefront.CfmNavigationBarBedside();

            this.TaskBarPlaceholder.SuspendLayout();
            this.StatusBarPlaceholder.SuspendLayout();
            this.NavigationBarPlaceholder.SuspendLayout();

            this.SuspendLayout();

            // Add controls to their respective placeholders
            this.TaskBarPlaceholder.Controls.Add(this.cfmTaskBarBedside);
            this.StatusBarPlaceholder.Controls.Add(this.cfmStatusBarBedside);
            this.NavigationBarPlaceholder.Controls.Add(this.cfmNavigationBarBedside);

            // 
            // cfmStatusBarBedside
            // 
            this.cfmStatusBarBedside.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfmStatusBarBedside.Location = new System.Drawing.Point(0, 0);
            this.cfmStatusBarBedside.Name = "cfmStatusBarBedside";
            this.cfmStatusBarBedside.Size = new System.Drawing.Size(1020, 50);
            this.cfmStatusBarBedside.StateController = null;
            this.cfmStatusBarBedside.TabIndex = 0;

            // 
            // cfmTaskBarBedside
            // 
            this.cfmTaskBarBedside.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfmTaskBarBedside.Location = new System.Drawing.Point(0, 0);
            this.cfmTaskBarBedside.Name = "cfmTaskBarBedside";
            this.cfmTaskBarBedside.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.cfmTaskBarBedside.Size = new System.Drawing.Size(1020, 48);
            this.cfmTaskBarBedside.StateController = null;
            this.cfmTaskBarBedside.TabIndex = 0;

            // 
            // timerAutoRecovery
            // 
            this.timerAutoRecovery.Interval = 1;
            this.timerAutoRecovery.Tick += new System.EventHandler(timerRecovery_Tick);

            // 
            // cfmNavigationBarBedside
            // 

            this.cfmNavigationBarBedside.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cfmNavigationBarBedside.BackColor = System.Drawing.Color.Transparent;
            this.cfmNavigationBarBedside.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfmNavigationBarBedside.Location = new System.Drawing.Point(0, 0);
            this.cfmNavigationBarBedside.Margin = new System.Windows.Forms.Padding(0);
            this.cfmNavigationBarBedside.Name = "cfmNavigationBarBedside";
            this.cfmNavigationBarBedside.Size = new System.Drawing.Size(1020, 52);
            this.cfmNavigationBarBedside.StateController = null;
            this.cfmNavigationBarBedside.TabIndex = 0;

            // Resume Layouts for Placeholders
            this.TaskBarPlaceholder.ResumeLayout(false);
            this.StatusBarPlaceholder.ResumeLayout(false);
            this.NavigationBarPlaceholder.ResumeLayout(false);

            // CfmMainFullFeatureset Settings
            this.Name = "CfmMainFullFeaturesetBedside";

            // CfmMainFullFeatureset
            this.ResumeLayout(false);
        }
        #endregion

        #region Navigation Event Handlers
        #endregion

        #region Solution Specific
        #endregion
    }
}
