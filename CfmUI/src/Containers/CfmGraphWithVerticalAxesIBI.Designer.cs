namespace CfmUI.Containers
{
	partial class CfmGraphWithVerticalAxesIBI
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmGraphWithVerticalAxesIBI));
			System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
			this.cfmGraphIBI = new CfmUI.Graphs.CfmGraphIBI();
			this.graphPlaceholder.SuspendLayout();
			this.SuspendLayout();
			// 
			// leftAxis
			// 
			resources.ApplyResources(this.leftAxis, "leftAxis");
			// 
			// rightAxis
			// 
			resources.ApplyResources(this.rightAxis, "rightAxis");
			// 
			// graphPlaceholder
			// 
			this.graphPlaceholder.Controls.Add(this.cfmGraphIBI);
			resources.ApplyResources(this.graphPlaceholder, "graphPlaceholder");
			// 
			// cfmGraphIBI
			// 
			this.cfmGraphIBI.BackColor = System.Drawing.Color.FromArgb(226, 231, 250);
			this.cfmGraphIBI.BackStopColor = System.Drawing.Color.FromArgb(173, 188, 239);
			this.cfmGraphIBI.CaretAlpha = 180;
			this.cfmGraphIBI.CaretColor = System.Drawing.Color.Red;
			this.cfmGraphIBI.CaretRectangleAlpha = 80;
			this.cfmGraphIBI.CaretRectangleShoulder = 2;
			this.cfmGraphIBI.DarkLinesColor = System.Drawing.Color.FromArgb(150, 169, 235);
			resources.ApplyResources(this.cfmGraphIBI, "cfmGraphIBI");
			this.cfmGraphIBI.DrawColor = System.Drawing.Color.Black;
			this.cfmGraphIBI.FirstSliceLineColor = System.Drawing.Color.FromArgb(24, 48, 126);
			this.cfmGraphIBI.ForeColor = System.Drawing.Color.FromArgb(250, 245, 216);
			this.cfmGraphIBI.GapAlpha = 127;
			this.cfmGraphIBI.GapStartColor = System.Drawing.Color.FromArgb(247, 240, 196);
			this.cfmGraphIBI.GapStopColor = System.Drawing.Color.FromArgb(239, 227, 146);
			this.cfmGraphIBI.GraphBorderColor = System.Drawing.Color.FromArgb(24, 48, 126);
			this.cfmGraphIBI.LightLinesColor = System.Drawing.Color.FromArgb(220, 226, 248);
			this.cfmGraphIBI.MarkersBackgroundAlpha = 30;
			this.cfmGraphIBI.MarkersBackgroundShoulder = 2;
			this.cfmGraphIBI.MarkersColor = System.Drawing.Color.Green;
			this.cfmGraphIBI.MarkersDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.cfmGraphIBI.MarkersLineAlpha = 200;
			this.cfmGraphIBI.Name = "cfmGraphIBI";
			this.cfmGraphIBI.StateController = null;
			this.cfmGraphIBI.StreamId = null;
			this.cfmGraphIBI.WarninArea1Color = System.Drawing.Color.Red;
			this.cfmGraphIBI.WarninArea2Color = System.Drawing.Color.DarkViolet;
			this.cfmGraphIBI.WatermarkAlign = System.Drawing.ContentAlignment.BottomRight;
			this.cfmGraphIBI.WatermarkFont = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Italic);
			this.cfmGraphIBI.WatermarkImage = null;
			this.cfmGraphIBI.WatermarkOpaqueLevel = 0.5F;
			this.cfmGraphIBI.WatermarkSize = new System.Drawing.Size(0, 0);
			stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
			stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
			stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
			this.cfmGraphIBI.WatermarkStringFormat = stringFormat1;
			// 
			// CfmGraphWithVerticalAxesIBI
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "CfmGraphWithVerticalAxesIBI";
			this.graphPlaceholder.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private CfmUI.Graphs.CfmGraphIBI cfmGraphIBI;
	}
}
