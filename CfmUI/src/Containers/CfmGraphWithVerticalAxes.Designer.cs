namespace CfmUI.Containers
{
	partial class CfmGraphWithVerticalAxes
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
			this.rightAxis = new CfmUI.CustomControls.CfmAxisVerticalRight();
			this.leftAxis = new CfmUI.CustomControls.CfmAxisVerticalLeft();
			this.graphPlaceholder = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// rightAxis
			// 
			this.rightAxis.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightAxis.Location = new System.Drawing.Point(740, 0);
			this.rightAxis.Margin = new System.Windows.Forms.Padding(0);
			this.rightAxis.Name = "rightAxis";
			this.rightAxis.Size = new System.Drawing.Size(20, 200);
			this.rightAxis.TabIndex = 1;
			this.rightAxis.Text = "cfmAxisVerticalRight1";
			// 
			// leftAxis
			// 
			this.leftAxis.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftAxis.Location = new System.Drawing.Point(0, 0);
			this.leftAxis.Margin = new System.Windows.Forms.Padding(0);
			this.leftAxis.Name = "leftAxis";
			this.leftAxis.Size = new System.Drawing.Size(20, 200);
			this.leftAxis.TabIndex = 0;
			// 
			// graphPlaceholder
			// 
			this.graphPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphPlaceholder.Location = new System.Drawing.Point(20, 0);
			this.graphPlaceholder.Margin = new System.Windows.Forms.Padding(0);
			this.graphPlaceholder.Name = "graphPlaceholder";
			this.graphPlaceholder.Size = new System.Drawing.Size(720, 200);
			this.graphPlaceholder.TabIndex = 2;
			// 
			// CfmGraphWithVerticalAxes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.graphPlaceholder);
			this.Controls.Add(this.rightAxis);
			this.Controls.Add(this.leftAxis);
			this.Name = "CfmGraphWithVerticalAxes";
			this.Size = new System.Drawing.Size(760, 200);
			this.ResumeLayout(false);
		}

		#endregion

		protected CfmUI.CustomControls.CfmAxisVerticalLeft leftAxis;
		protected CfmUI.CustomControls.CfmAxisVerticalRight rightAxis;
		protected System.Windows.Forms.Panel graphPlaceholder;
	}
}
