/*
 * A two-page overlay control. The first page shows a label, the target address and a marquee
 * progress bar, and the second shows a label and its own close button. DisplayState chooses which
 * page is visible, and TargetAddress reads and writes the address label. Clicks on either close
 * button are forwarded to the handler passed to the constructor, and then both buttons are
 * disabled.
 */
namespace CfmUI.Containers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RENTAVIA.WinForms.MultiPanel;

    /// <summary>
    /// Overlay shown while a storage location is contacted. A second page reports a missing medium
    /// instead. Both pages carry a close button that is wired to the same handler.
    /// </summary>
    public class CfmLocationRefreshProgress : UserControl
    {
        

        /// <summary>
        /// Set only by the handler-taking constructor. Under the parameterless constructor it stays
        /// null, so clicks on either button do nothing.
        /// </summary>
        EventHandler closeStudyDelegate;
        IContainer components;
        Label label1;
        Label targetAddress;
        ProgressBar progressBar1;
        TableLayoutPanel tableLayoutPanel1;
        MultiPaneControl multiPaneControl1;
        MultiPanePage multiPanePage1;
        MultiPanePage multiPanePage2;
        Label label2;
        protected CfmUI.CustomControls.CfmDetailsFormActionButton buttonClose;
        protected CfmUI.CustomControls.CfmDetailsFormActionButton buttonClose2;
        

        /// <summary>
        /// Leaves the close handler null and skips the visibility step, so the buttons keep
        /// whatever InitializeComponent and the resources give them.
        /// </summary>
        public CfmLocationRefreshProgress() { InitializeComponent(); }

        public CfmLocationRefreshProgress(EventHandler closeStudyDelegate) {
            InitializeComponent();
            this.closeStudyDelegate = closeStudyDelegate;
            // The close buttons appear only when the caller supplies a close handler. The second
            // button copies the first's caption so both pages read alike.
            this.buttonClose.Visible = closeStudyDelegate != null;
            buttonClose2.Visible = closeStudyDelegate != null;
            this.buttonClose2.Text = this.buttonClose.Text;
        }

        /// <summary>
        /// Reads and writes the address label's text directly with no separate copy.
        /// Browsable(false) keeps it out of the designer property grid.
        /// </summary>
        [Browsable(false)]
        public string TargetAddress {
            get { return this.targetAddress.Text; }
            set { this.targetAddress.Text = value;  }
        }

        /// <summary>
        /// The border is drawn after base.OnPaint, so the 4-pixel SlateGray edges are painted over
        /// the control's own background.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle clientRectangle = this.ClientRectangle;
            // Left, top and right edges are drawn outset and the bottom edge inset.
            ControlPaint.DrawBorder(e.Graphics, clientRectangle, 
                System.Drawing.Color.SlateGray, 4, ButtonBorderStyle.Outset,
                Color.SlateGray, 4, ButtonBorderStyle.Outset, 
                Color.SlateGray, 4, ButtonBorderStyle.Outset,
                Color.SlateGray, 4, ButtonBorderStyle.Inset);
        }

        public EStateToRepresent DisplayState {
            get {
                // Any page other than the first reads back as ConnectedMediumAbscent.
                return (this.multiPaneControl1.SelectedPage != this.multiPanePage1) ? 
                    EStateToRepresent.ConnectedMediumAbscent : EStateToRepresent.Connecting;
            }
            // Any value other than Connecting selects the second page. Together with the getter,
            // this makes both enum values read back unchanged.
            set { 
                multiPaneControl1.SelectedPage = value == EStateToRepresent.Connecting ? 
                            multiPanePage1 : multiPanePage2; 
            }
        }

        /// <summary>
        /// The clicked button is passed through as sender. If the handler throws, the line that
        /// disables the buttons is never reached, so they stay enabled.
        /// </summary>
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (this.closeStudyDelegate != null)
            {
                this.closeStudyDelegate(sender, e); 
                // Both buttons share this handler, so disabling both stops the close handler from
                // running twice.
                buttonClose.Enabled = buttonClose2.Enabled = false;
            }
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
        /// Page 1 starts selected, so DisplayState first reads Connecting. Both buttons' Click
        /// events go to buttonClose_Click. The marquee style makes the bar animate without a
        /// progress value.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmLocationRefreshProgress));
            this.label1 = new System.Windows.Forms.Label();
            this.targetAddress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonClose = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.multiPaneControl1 = new RENTAVIA.WinForms.MultiPanel.MultiPaneControl();
            this.multiPanePage1 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.multiPanePage2 = new RENTAVIA.WinForms.MultiPanel.MultiPanePage();
            this.buttonClose2 = new CfmUI.CustomControls.CfmDetailsFormActionButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.multiPaneControl1.SuspendLayout();
            this.multiPanePage1.SuspendLayout();
            this.multiPanePage2.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.targetAddress, "targetAddress");
            this.targetAddress.Name = "targetAddress";
            this.tableLayoutPanel1.SetColumnSpan(this.progressBar1, 2);
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.targetAddress, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClose, 0, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonClose.BackColorOverlay = System.Drawing.Color.White;
            this.buttonClose.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.tableLayoutPanel1.SetColumnSpan(this.buttonClose, 2);
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TextMaximumFontSize = ((byte)(70));
            this.buttonClose.TextMinimumFontSize = ((byte)(2));
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.multiPaneControl1.Controls.Add(this.multiPanePage1);
            this.multiPaneControl1.Controls.Add(this.multiPanePage2);
            resources.ApplyResources(this.multiPaneControl1, "multiPaneControl1");
            this.multiPaneControl1.Name = "multiPaneControl1";
            this.multiPaneControl1.SelectedIndex = 0;
            this.multiPaneControl1.SelectedPage = this.multiPanePage1;
            this.multiPaneControl1.SelectedTab = this.multiPanePage1;
            this.multiPanePage1.Border = true;
            this.multiPanePage1.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePage1.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
            this.multiPanePage1.BorderWidth = 1;
            this.multiPanePage1.Caption = false;
            this.multiPanePage1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePage1.CaptionHeight = 24;
            this.multiPanePage1.CaptionText = "Panel Caption";
            this.multiPanePage1.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePage1.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePage1.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePage1.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePage1.ColorGradientBegin = System.Drawing.Color.White;
            this.multiPanePage1.ColorGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePage1.Controls.Add(this.tableLayoutPanel1);
            this.multiPanePage1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePage1.ImageInCaption = null;
            this.multiPanePage1.ImageShow = false;
            this.multiPanePage1.Name = "multiPanePage1";
            resources.ApplyResources(this.multiPanePage1, "multiPanePage1");
            this.multiPanePage1.TextAntialias = true;
            this.multiPanePage2.Border = true;
            this.multiPanePage2.BorderColor = System.Drawing.Color.Gray;
            this.multiPanePage2.BorderStyleEx = RENTAVIA.WinForms.PanelEx.BorderStyle.Solid;
            this.multiPanePage2.BorderWidth = 1;
            this.multiPanePage2.Caption = false;
            this.multiPanePage2.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.multiPanePage2.CaptionHeight = 24;
            this.multiPanePage2.CaptionText = "Panel Caption";
            this.multiPanePage2.CaptionTextAlignment = System.Drawing.StringAlignment.Near;
            this.multiPanePage2.CaptionTextColor = System.Drawing.Color.Black;
            this.multiPanePage2.ColorCaptionGradientBegin = System.Drawing.Color.White;
            this.multiPanePage2.ColorCaptionGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePage2.ColorGradientBegin = System.Drawing.Color.White;
            this.multiPanePage2.ColorGradientEnd = System.Drawing.Color.Gray;
            this.multiPanePage2.Controls.Add(this.buttonClose2);
            this.multiPanePage2.Controls.Add(this.label2);
            this.multiPanePage2.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.multiPanePage2.ImageInCaption = null;
            this.multiPanePage2.ImageShow = false;
            this.multiPanePage2.Name = "multiPanePage2";
            resources.ApplyResources(this.multiPanePage2, "multiPanePage2");
            this.multiPanePage2.TextAntialias = true;
            resources.ApplyResources(this.buttonClose2, "buttonClose2");
            this.buttonClose2.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose2.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonClose2.BackColorOverlay = System.Drawing.Color.White;
            this.buttonClose2.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonClose2.FlatAppearance.BorderSize = 0;
            this.buttonClose2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonClose2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClose2.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonClose2.Name = "buttonClose2";
            this.buttonClose2.TextMaximumFontSize = ((byte)(70));
            this.buttonClose2.TextMinimumFontSize = ((byte)(2));
            this.buttonClose2.UseVisualStyleBackColor = true;
            this.buttonClose2.Click += new System.EventHandler(this.buttonClose_Click);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.multiPaneControl1);
            this.Name = "CfmLocationRefreshProgress";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.multiPaneControl1.ResumeLayout(false);
            this.multiPanePage1.ResumeLayout(false);
            this.multiPanePage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Connecting maps to the first page and ConnectedMediumAbscent to the second.
        /// </summary>
        public enum EStateToRepresent
        {
            Connecting,
            ConnectedMediumAbscent
        }
    }
}
