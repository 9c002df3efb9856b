using CfmUI.Graphs;
using RENTAVIA.Utilities.Histogram;
namespace CfmUI.Containers
{
    partial class CfmGraphWithVerticalAxesCfm
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Graph Container-Related
        // Creates a CfmGraphCfm instance for this GraphContainer
        private CfmUI.Graphs.CfmGraphCfm cfmGraphCfm;
        #endregion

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
            System.Drawing.StringFormat stringFormatCfmControlLabel = new System.Drawing.StringFormat();
            this.cfmGraphCfm = new CfmUI.Graphs.CfmGraphCfm();
            this.graphPlaceholder.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphPlaceholder
            // 
            this.graphPlaceholder.Controls.Add(this.cfmGraphCfm);
            this.cfmGraphCfm.AdditionalGridlinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cfmGraphCfm.AdditionalGridlinesWidth = 3;
            this.cfmGraphCfm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(250)))));
            this.cfmGraphCfm.BackStopColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(188)))), ((int)(((byte)(239)))));
            this.cfmGraphCfm.CaretAlpha = ((byte)(180));
            this.cfmGraphCfm.CaretColor = System.Drawing.Color.Red;
            this.cfmGraphCfm.CaretRectangleAlpha = ((byte)(80));
            this.cfmGraphCfm.CaretRectangleShoulder = 2;
            this.cfmGraphCfm.DarkLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(169)))), ((int)(((byte)(235)))));
            this.cfmGraphCfm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfmGraphCfm.DrawAdditionalGridlines = false;
            this.cfmGraphCfm.DrawColor = System.Drawing.Color.Black;
            this.cfmGraphCfm.FirstSliceLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.cfmGraphCfm.Font = new System.Drawing.Font("Arial", 24F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))));
            this.cfmGraphCfm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(245)))), ((int)(((byte)(216)))));
            this.cfmGraphCfm.GapAlpha = ((byte)(127));
            this.cfmGraphCfm.GapStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(240)))), ((int)(((byte)(196)))));
            this.cfmGraphCfm.GapStopColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(227)))), ((int)(((byte)(146)))));
            this.cfmGraphCfm.GraphBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            this.cfmGraphCfm.LightLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(226)))), ((int)(((byte)(248)))));
            this.cfmGraphCfm.Location = new System.Drawing.Point(0, 0);
            this.cfmGraphCfm.Margin = new System.Windows.Forms.Padding(0);
            this.cfmGraphCfm.MarkersBackgroundAlpha = ((byte)(30));
            this.cfmGraphCfm.MarkersBackgroundShoulder = 2;
            this.cfmGraphCfm.MarkersColor = System.Drawing.Color.Green;
            this.cfmGraphCfm.MarkersDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.cfmGraphCfm.MarkersLineAlpha = ((byte)(200));
            this.cfmGraphCfm.Name = "cfmGraphCfm";
            this.cfmGraphCfm.Size = new System.Drawing.Size(720, 200);
            this.cfmGraphCfm.StateController = null;
            this.cfmGraphCfm.StreamId = null;
            this.cfmGraphCfm.TabIndex = 0;
            this.cfmGraphCfm.Text = "OLYMPIC BRAINZ MONITOR";
            this.cfmGraphCfm.WarninArea1Color = System.Drawing.Color.Red;
            this.cfmGraphCfm.WarninArea2Color = System.Drawing.Color.DarkViolet;
            this.cfmGraphCfm.WatermarkFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Italic);
            stringFormatCfmControlLabel.Alignment = System.Drawing.StringAlignment.Far;
            stringFormatCfmControlLabel.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormatCfmControlLabel.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormatCfmControlLabel.Trimming = System.Drawing.StringTrimming.Character;
            this.cfmGraphCfm.WatermarkStringFormat = stringFormatCfmControlLabel;
            // 
            // CfmGraphWithVerticalAxesCfm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CfmGraphWithVerticalAxesCfm";
            this.graphPlaceholder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    partial class CfmGraphWithVerticalAxesCfmBilateral
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.SuspendLayout();
            // 
            // leftAxis
            // 
            this.leftAxis.AxisColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            // 
            // rightAxis
            // 
            this.rightAxis.AxisColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(48)))), ((int)(((byte)(126)))));
            // 
            // CfmGraphWithVerticalAxesCfmBilateral
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "CfmGraphWithVerticalAxesCfmBilateral";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
