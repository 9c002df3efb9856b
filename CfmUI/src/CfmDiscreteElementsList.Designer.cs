using System.Windows.Forms;
using System.ComponentModel;
using CfmUI.CustomControls;
using RENTAVIA.WinForms.ColorSlider;
using System.Drawing;
namespace CfmUI {
	partial class CfmDiscreteElementsList {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panelScrollBar = new System.Windows.Forms.Panel();
			this.scrollBarCustom = new RENTAVIA.WinForms.ColorSlider.ColorSlider();
			this.listbox = new CfmDiscreteElementsListbox();
			this.verticalTimeLine = new CfmUI.CustomControls.CfmVerticalTimeLine();
			this.panelScrollBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelScrollBar
			// 
			this.panelScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelScrollBar.BackColor = System.Drawing.Color.GhostWhite;
			this.panelScrollBar.Controls.Add(this.scrollBarCustom);
			this.panelScrollBar.Location = new System.Drawing.Point(857, 0);
			this.panelScrollBar.Name = "panelScrollBar";
			this.panelScrollBar.Size = new System.Drawing.Size(34, 290);
			this.panelScrollBar.TabIndex = 4;
			this.panelScrollBar.Visible = false;
			// 
			// scrollBarCustom
			// 
			this.scrollBarCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.scrollBarCustom.BackColor = System.Drawing.Color.Transparent;
			this.scrollBarCustom.BarInnerColor = System.Drawing.Color.LightSlateGray;
			this.scrollBarCustom.BarOuterColor = System.Drawing.Color.WhiteSmoke;
			this.scrollBarCustom.BarPenColor = System.Drawing.Color.DimGray;
			this.scrollBarCustom.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.scrollBarCustom.ElapsedInnerColor = System.Drawing.Color.LightSlateGray;
			this.scrollBarCustom.ElapsedOuterColor = System.Drawing.Color.WhiteSmoke;
			this.scrollBarCustom.Location = new System.Drawing.Point(3, 2);
			this.scrollBarCustom.Name = "scrollBarCustom";
			this.scrollBarCustom.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.scrollBarCustom.ScrollToTouchPosition = false;
			this.scrollBarCustom.Size = new System.Drawing.Size(28, 287);
			this.scrollBarCustom.TabIndex = 0;
			this.scrollBarCustom.Text = "colorSlider1";
			this.scrollBarCustom.ThumbInnerColor = System.Drawing.Color.Silver;
			this.scrollBarCustom.ThumbOuterColor = System.Drawing.Color.DimGray;
			this.scrollBarCustom.ThumbRoundRectSize = new System.Drawing.Size(4, 4);
			this.scrollBarCustom.ThumbSize = 36;
			this.scrollBarCustom.Value = 0;
			this.scrollBarCustom.PageLowerValue += new System.EventHandler(this.scrollBarCustom_PageLowerValue);
			this.scrollBarCustom.ValueChanged += new System.EventHandler(this.scrollBarCustom_ValueChanged);
			this.scrollBarCustom.PageHigherValue += new System.EventHandler(this.scrollBarCustom_PageHigherValue);
			// 
			// listbox
			// 
			this.listbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listbox.BackColor = System.Drawing.Color.GhostWhite;
			this.listbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listbox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.listbox.FormattingEnabled = true;
			this.listbox.ItemHeight = 16;
			this.listbox.Location = new System.Drawing.Point(75, 0);
			this.listbox.Margin = new System.Windows.Forms.Padding(0);
			this.listbox.Name = "listbox";
			this.listbox.Size = new System.Drawing.Size(812, 290);
			this.listbox.TabIndex = 2;
			this.listbox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.discreteItems_DrawItem);
			this.listbox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.discreteItems_MeasureItem);
			this.listbox.SelectedIndexChanged += new System.EventHandler(this.listbox_SelectedIndexChanged);
			this.listbox.Click += new System.EventHandler(this.listbox_Click);
			// 
			// verticalTimeLine
			// 
			this.verticalTimeLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.verticalTimeLine.ArrowColor = System.Drawing.Color.LightSlateGray;
			this.verticalTimeLine.BackColor = System.Drawing.Color.LightGray;
			this.verticalTimeLine.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.verticalTimeLine.Location = new System.Drawing.Point(0, 0);
			this.verticalTimeLine.Margin = new System.Windows.Forms.Padding(0);
			this.verticalTimeLine.Name = "verticalTimeLine";
			this.verticalTimeLine.Size = new System.Drawing.Size(74, 290);
			this.verticalTimeLine.TabIndex = 1;
			this.verticalTimeLine.Text = "cfmVerticalTimeLine1";
			this.verticalTimeLine.TimelineEndColor = System.Drawing.Color.SlateGray;
			this.verticalTimeLine.TimelineStartColor = System.Drawing.Color.White;
			this.verticalTimeLine.TimelineWidth = 10;
			this.verticalTimeLine.ViewportEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(250)))));
			this.verticalTimeLine.ViewportStartColor = System.Drawing.Color.DimGray;
			// 
			// UserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.panelScrollBar);
			this.Controls.Add(this.listbox);
			this.Controls.Add(this.verticalTimeLine);
			this.Name = "CfmDiscreteElementsList";
			this.Size = new System.Drawing.Size(892, 291);
			this.panelScrollBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected CfmUI.CustomControls.CfmDiscreteElementsListbox listbox;
		private CfmUI.CustomControls.CfmVerticalTimeLine verticalTimeLine;
		private Panel panelScrollBar;
		private ColorSlider scrollBarCustom;
	}
}
