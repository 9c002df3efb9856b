namespace CfmUI.Containers
{
    partial class CfmScoringEventTypePicker
    {
        #region Members and Properties

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button11;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button12;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button13;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button21;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button22;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button23;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button31;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button32;
        private CfmUI.CustomControls.CfmScoringEventTypePickerButton button33;

        #endregion

        #region Setup Designer Elements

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

        /// <summary> 
        /// Required method for designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.button11 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button12 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button13 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button21 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button22 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button23 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button31 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button32 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.button33 = new CfmUI.CustomControls.CfmScoringEventTypePickerButton();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.4F));
            this.tableLayoutPanel.Controls.Add(this.button11, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.button12, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.button13, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.button21, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.button22, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.button23, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.button31, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.button32, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.button33, 2, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(247, 157);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.Chocolate;
            this.button11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button11.Image = null;
            this.button11.Location = new System.Drawing.Point(3, 3);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(76, 46);
            this.button11.TabIndex = 0;
            this.button11.Text = "button11";
            this.button11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button11.Click += new System.EventHandler(this.button_Click);
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.Color.CornflowerBlue;
            this.button12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button12.Image = null;
            this.button12.Location = new System.Drawing.Point(85, 3);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(76, 46);
            this.button12.TabIndex = 0;
            this.button12.Text = "button12";
            this.button12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button12.Click += new System.EventHandler(this.button_Click);
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.Color.DarkOrange;
            this.button13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button13.Image = null;
            this.button13.Location = new System.Drawing.Point(167, 3);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(77, 46);
            this.button13.TabIndex = 0;
            this.button13.Text = "button13";
            this.button13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button13.Click += new System.EventHandler(this.button_Click);
            // 
            // button21
            // 
            this.button21.BackColor = System.Drawing.Color.SandyBrown;
            this.button21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button21.Image = null;
            this.button21.Location = new System.Drawing.Point(3, 55);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(76, 46);
            this.button21.TabIndex = 0;
            this.button21.Text = "button21";
            this.button21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button21.Click += new System.EventHandler(this.button_Click);
            // 
            // button22
            // 
            this.button22.BackColor = System.Drawing.Color.DarkTurquoise;
            this.button22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button22.Image = null;
            this.button22.Location = new System.Drawing.Point(85, 55);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(76, 46);
            this.button22.TabIndex = 0;
            this.button22.Text = "button22";
            this.button22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button22.Click += new System.EventHandler(this.button_Click);
            // 
            // button23
            // 
            this.button23.BackColor = System.Drawing.Color.Goldenrod;
            this.button23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button23.Image = null;
            this.button23.Location = new System.Drawing.Point(167, 55);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(77, 46);
            this.button23.TabIndex = 0;
            this.button23.Text = "button23";
            this.button23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button23.Click += new System.EventHandler(this.button_Click);
            // 
            // button31
            // 
            this.button31.BackColor = System.Drawing.Color.DarkKhaki;
            this.button31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button31.Image = null;
            this.button31.Location = new System.Drawing.Point(3, 107);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(76, 47);
            this.button31.TabIndex = 0;
            this.button31.Text = "button31";
            this.button31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button31.Click += new System.EventHandler(this.button_Click);
            // 
            // button32
            // 
            this.button32.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.button32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button32.Image = null;
            this.button32.Location = new System.Drawing.Point(85, 107);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(76, 47);
            this.button32.TabIndex = 0;
            this.button32.Text = "button32";
            this.button32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button32.Click += new System.EventHandler(this.button_Click);
            // 
            // button33
            // 
            this.button33.BackColor = System.Drawing.Color.SlateBlue;
            this.button33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button33.Image = null;
            this.button33.Location = new System.Drawing.Point(167, 107);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(77, 47);
            this.button33.TabIndex = 0;
            this.button33.Text = "button33";
            this.button33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button33.Click += new System.EventHandler(this.button_Click);
            // 
            // CfmScoringEventTypePicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CfmScoringEventTypePicker";
            this.Size = new System.Drawing.Size(253, 163);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
