using RENTAVIA.Utilities.Histogram;
namespace CfmUI.Containers
{
    partial class CfmCfmArea
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CfmControls.CfmVerticalLabel graphTypeStandard;
        private CfmControls.CfmVerticalLabel graphTypeBilateral;
        public CfmGraphWithVerticalAxesCfmSingle cfmGraphWithVerticalAxesCfmSingle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutBilateral;
        public CfmUI.CustomControls.CfmTabControlWithSnapshot tabControl;
        public RENTAVIA.WinForms.MultiPanel.MultiPanePage standard;
        public RENTAVIA.WinForms.MultiPanel.MultiPanePage bilateral;
        public CfmGraphWithVerticalAxesCfmBilateral cfmGraphWithVerticalAxesCfmBilateral1;
        public CfmGraphWithVerticalAxesCfmBilateral cfmGraphWithVerticalAxesCfmBilateral2;

        #region Component Designer generated code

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

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmCfmArea));
            this.tabControl = new CfmUI.CustomControls.CfmTabControlWithSnapshot();
            this.standard = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.cfmGraphWithVerticalAxesCfmSingle = new CfmUI.Containers.CfmGraphWithVerticalAxesCfmSingle();
            this.graphTypeStandard = new CfmControls.CfmVerticalLabel();
            this.bilateral = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.tableLayoutBilateral = new System.Windows.Forms.TableLayoutPanel();
            this.cfmGraphWithVerticalAxesCfmBilateral1 = new CfmUI.Containers.CfmGraphWithVerticalAxesCfmBilateral();
            this.cfmGraphWithVerticalAxesCfmBilateral2 = new CfmUI.Containers.CfmGraphWithVerticalAxesCfmBilateral();
            this.graphTypeBilateral = new CfmControls.CfmVerticalLabel();
            this.tabControl.SuspendLayout();
            this.standard.SuspendLayout();
            this.bilateral.SuspendLayout();
            this.tableLayoutBilateral.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Controls.Add(this.standard);
            this.tabControl.Controls.Add(this.bilateral);
            this.tabControl.Font = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedPage = this.standard;
            this.tabControl.SelectedTab = this.standard;
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            // 
            // standard
            // 
            resources.ApplyResources(this.standard, "standard");
            this.standard.BackgroundImage = null;
            this.standard.Border = true;
            this.standard.BorderColor = System.Drawing.Color.Gray;
            this.standard.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Etched;
            this.standard.BorderWidth = 1;
            this.standard.Caption = false;
            this.standard.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.standard.CaptionHeight = 24;
            this.standard.CaptionText = "Panel Caption";
            this.standard.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.standard.CaptionTextColor = System.Drawing.Color.Black;
            this.standard.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.standard.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.standard.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.standard.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.standard.Controls.Add(this.cfmGraphWithVerticalAxesCfmSingle);
            this.standard.Controls.Add(this.graphTypeStandard);
            this.standard.Font = null;
            this.standard.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.standard.ImageInCaption = null;
            this.standard.ImageShow = false;
            this.standard.Name = "standard";
            this.standard.TextAntialias = true;
            this.standard.AccessibleDescription = null;
            this.standard.AccessibleName = null;
            // 
            // cfmGraphWithVerticalAxesCfmSingle
            // 
            resources.ApplyResources(this.cfmGraphWithVerticalAxesCfmSingle, "cfmGraphWithVerticalAxesCfmSingle");
            this.cfmGraphWithVerticalAxesCfmSingle.BackgroundImage = null;
            this.cfmGraphWithVerticalAxesCfmSingle.Font = null;
            this.cfmGraphWithVerticalAxesCfmSingle.LivePenStreamId = "CrossCfm";
            this.cfmGraphWithVerticalAxesCfmSingle.Name = "cfmGraphWithVerticalAxesCfmSingle";
            this.cfmGraphWithVerticalAxesCfmSingle.StateController = null;
            this.cfmGraphWithVerticalAxesCfmSingle.StreamId = "CrossCfmHistogram";
            this.cfmGraphWithVerticalAxesCfmSingle.AccessibleDescription = null;
            this.cfmGraphWithVerticalAxesCfmSingle.AccessibleName = null;
            // 
            // graphTypeStandard
            // 
            resources.ApplyResources(this.graphTypeStandard, "graphTypeStandard");
            this.graphTypeStandard.BackColor = System.Drawing.Color.Transparent;
            this.graphTypeStandard.BackgroundImage = null;
            this.graphTypeStandard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.graphTypeStandard.Name = "graphTypeStandard";
            this.graphTypeStandard.AccessibleDescription = null;
            this.graphTypeStandard.AccessibleName = null;
            // 
            // bilateral
            // 
            resources.ApplyResources(this.bilateral, "bilateral");
            this.bilateral.BackgroundImage = null;
            this.bilateral.Border = true;
            this.bilateral.BorderColor = System.Drawing.Color.Gray;
            this.bilateral.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Etched;
            this.bilateral.BorderWidth = 1;
            this.bilateral.Caption = false;
            this.bilateral.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.bilateral.CaptionHeight = 24;
            this.bilateral.CaptionText = "Panel Caption";
            this.bilateral.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.bilateral.CaptionTextColor = System.Drawing.Color.Black;
            this.bilateral.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.bilateral.ColorCaptionGradientEnd = System.Drawing.Color.SlateGray;
            this.bilateral.ColorGradientBegin = System.Drawing.Color.Transparent;
            this.bilateral.ColorGradientEnd = System.Drawing.Color.Transparent;
            this.bilateral.Controls.Add(this.tableLayoutBilateral);
            this.bilateral.Controls.Add(this.graphTypeBilateral);
            this.bilateral.Font = null;
            this.bilateral.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.bilateral.ImageInCaption = null;
            this.bilateral.ImageShow = false;
            this.bilateral.Name = "bilateral";
            this.bilateral.TextAntialias = true;
            this.bilateral.AccessibleDescription = null;
            this.bilateral.AccessibleName = null;
            // 
            // tableLayoutBilateral
            // 
            resources.ApplyResources(this.tableLayoutBilateral, "tableLayoutBilateral");
            this.tableLayoutBilateral.BackgroundImage = null;
            this.tableLayoutBilateral.Controls.Add(this.cfmGraphWithVerticalAxesCfmBilateral1, 0, 0);
            this.tableLayoutBilateral.Controls.Add(this.cfmGraphWithVerticalAxesCfmBilateral2, 0, 1);
            this.tableLayoutBilateral.Font = null;
            this.tableLayoutBilateral.Name = "tableLayoutBilateral";
            this.tableLayoutBilateral.AccessibleDescription = null;
            this.tableLayoutBilateral.AccessibleName = null;
            // 
            // cfmGraphWithVerticalAxesCfmBilateral1
            // 
            resources.ApplyResources(this.cfmGraphWithVerticalAxesCfmBilateral1, "cfmGraphWithVerticalAxesCfmBilateral1");
            this.cfmGraphWithVerticalAxesCfmBilateral1.BackgroundImage = null;
            this.cfmGraphWithVerticalAxesCfmBilateral1.Font = null;
            this.cfmGraphWithVerticalAxesCfmBilateral1.LivePenStreamId = "LeftCfm";
            this.cfmGraphWithVerticalAxesCfmBilateral1.Name = "cfmGraphWithVerticalAxesCfmBilateral1";
            this.cfmGraphWithVerticalAxesCfmBilateral1.StateController = null;
            this.cfmGraphWithVerticalAxesCfmBilateral1.StreamId = "LeftCfmHistogram";
            this.cfmGraphWithVerticalAxesCfmBilateral1.AccessibleDescription = null;
            this.cfmGraphWithVerticalAxesCfmBilateral1.AccessibleName = null;
            // 
            // cfmGraphWithVerticalAxesCfmBilateral2
            // 
            resources.ApplyResources(this.cfmGraphWithVerticalAxesCfmBilateral2, "cfmGraphWithVerticalAxesCfmBilateral2");
            this.cfmGraphWithVerticalAxesCfmBilateral2.BackgroundImage = null;
            this.cfmGraphWithVerticalAxesCfmBilateral2.Font = null;
            this.cfmGraphWithVerticalAxesCfmBilateral2.LivePenStreamId = "RightCfm";
            this.cfmGraphWithVerticalAxesCfmBilateral2.Name = "cfmGraphWithVerticalAxesCfmBilateral2";
            this.cfmGraphWithVerticalAxesCfmBilateral2.StateController = null;
            this.cfmGraphWithVerticalAxesCfmBilateral2.StreamId = "RightCfmHistogram";
            this.cfmGraphWithVerticalAxesCfmBilateral2.AccessibleDescription = null;
            this.cfmGraphWithVerticalAxesCfmBilateral2.AccessibleName = null;
            // 
            // graphTypeBilateral
            // 
            resources.ApplyResources(this.graphTypeBilateral, "graphTypeBilateral");
            this.graphTypeBilateral.BackColor = System.Drawing.Color.Transparent;
            this.graphTypeBilateral.BackgroundImage = null;
            this.graphTypeBilateral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.graphTypeBilateral.Name = "graphTypeBilateral";
            this.graphTypeBilateral.AccessibleDescription = null;
            this.graphTypeBilateral.AccessibleName = null;
            // 
            // CfmCfmArea
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControl);
            this.Font = null;
            this.Name = "CfmCfmArea";
            this.tabControl.ResumeLayout(false);
            this.standard.ResumeLayout(false);
            this.bilateral.ResumeLayout(false);
            this.tableLayoutBilateral.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
