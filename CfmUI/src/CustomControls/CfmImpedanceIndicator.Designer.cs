namespace CfmUI.CustomControls
{
    partial class CfmImpedanceIndicator
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelHead = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxP3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxC3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxP4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxC4 = new System.Windows.Forms.PictureBox();
            this.labelP3 = new System.Windows.Forms.Label();
            this.labelC3 = new System.Windows.Forms.Label();
            this.labelP4 = new System.Windows.Forms.Label();
            this.labelC4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC4)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelHead, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelP3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelC3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelP4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelC4, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(94, 133);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanelHead
            // 
            this.tableLayoutPanelHead.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelHead.BackgroundImage = global::CfmUI.Properties.Resources.backdrop_good;
            this.tableLayoutPanelHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelHead.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanelHead, 2);
            this.tableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.Controls.Add(this.pictureBoxP3, 1, 1);
            this.tableLayoutPanelHead.Controls.Add(this.pictureBoxC3, 2, 1);
            this.tableLayoutPanelHead.Controls.Add(this.pictureBoxP4, 1, 2);
            this.tableLayoutPanelHead.Controls.Add(this.pictureBoxC4, 2, 2);
            this.tableLayoutPanelHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHead.Location = new System.Drawing.Point(0, 20);
            this.tableLayoutPanelHead.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelHead.Name = "tableLayoutPanelHead";
            this.tableLayoutPanelHead.RowCount = 4;
            this.tableLayoutPanelHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelHead.Size = new System.Drawing.Size(94, 93);
            this.tableLayoutPanelHead.TabIndex = 0;
            // 
            // pictureBoxP3
            // 
            this.pictureBoxP3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxP3.Image = global::CfmUI.Properties.Resources.electrode_dimmed;
            this.pictureBoxP3.Location = new System.Drawing.Point(23, 23);
            this.pictureBoxP3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxP3.Name = "pictureBoxP3";
            this.pictureBoxP3.Size = new System.Drawing.Size(23, 23);
            this.pictureBoxP3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxP3.TabIndex = 0;
            this.pictureBoxP3.TabStop = false;
            // 
            // pictureBoxC3
            // 
            this.pictureBoxC3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxC3.Image = global::CfmUI.Properties.Resources.electrode_normal;
            this.pictureBoxC3.Location = new System.Drawing.Point(46, 23);
            this.pictureBoxC3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxC3.Name = "pictureBoxC3";
            this.pictureBoxC3.Size = new System.Drawing.Size(23, 23);
            this.pictureBoxC3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxC3.TabIndex = 1;
            this.pictureBoxC3.TabStop = false;
            // 
            // pictureBoxP4
            // 
            this.pictureBoxP4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxP4.Image = global::CfmUI.Properties.Resources.electrode_poor;
            this.pictureBoxP4.Location = new System.Drawing.Point(23, 46);
            this.pictureBoxP4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxP4.Name = "pictureBoxP4";
            this.pictureBoxP4.Size = new System.Drawing.Size(23, 23);
            this.pictureBoxP4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxP4.TabIndex = 2;
            this.pictureBoxP4.TabStop = false;
            // 
            // pictureBoxC4
            // 
            this.pictureBoxC4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxC4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxC4.Image = global::CfmUI.Properties.Resources.electrode_dimmed;
            this.pictureBoxC4.Location = new System.Drawing.Point(46, 46);
            this.pictureBoxC4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxC4.Name = "pictureBoxC4";
            this.pictureBoxC4.Size = new System.Drawing.Size(23, 23);
            this.pictureBoxC4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxC4.TabIndex = 3;
            this.pictureBoxC4.TabStop = false;
            // 
            // labelP3
            // 
            this.labelP3.BackColor = System.Drawing.Color.Transparent;
            this.labelP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelP3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP3.Location = new System.Drawing.Point(3, 0);
            this.labelP3.Name = "labelP3";
            this.labelP3.Size = new System.Drawing.Size(41, 20);
            this.labelP3.TabIndex = 1;
            this.labelP3.Text = "00.0";
            this.labelP3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelC3
            // 
            this.labelC3.BackColor = System.Drawing.Color.Transparent;
            this.labelC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelC3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelC3.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelC3.Location = new System.Drawing.Point(50, 0);
            this.labelC3.Name = "labelC3";
            this.labelC3.Size = new System.Drawing.Size(41, 20);
            this.labelC3.TabIndex = 2;
            this.labelC3.Text = "00.0";
            this.labelC3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelP4
            // 
            this.labelP4.BackColor = System.Drawing.Color.Transparent;
            this.labelP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelP4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelP4.Location = new System.Drawing.Point(3, 113);
            this.labelP4.Name = "labelP4";
            this.labelP4.Size = new System.Drawing.Size(41, 20);
            this.labelP4.TabIndex = 3;
            this.labelP4.Text = "00.0";
            this.labelP4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelC4
            // 
            this.labelC4.BackColor = System.Drawing.Color.Transparent;
            this.labelC4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelC4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelC4.ForeColor = System.Drawing.Color.DarkViolet;
            this.labelC4.Location = new System.Drawing.Point(50, 113);
            this.labelC4.Name = "labelC4";
            this.labelC4.Size = new System.Drawing.Size(41, 20);
            this.labelC4.TabIndex = 4;
            this.labelC4.Text = "00.0";
            this.labelC4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CfmImpedanceIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CfmImpedanceIndicator";
            this.Size = new System.Drawing.Size(94, 133);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelHead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHead;
        private System.Windows.Forms.PictureBox pictureBoxP3;
        private System.Windows.Forms.PictureBox pictureBoxC3;
        private System.Windows.Forms.PictureBox pictureBoxP4;
        private System.Windows.Forms.PictureBox pictureBoxC4;
        private System.Windows.Forms.Label labelP3;
        private System.Windows.Forms.Label labelC3;
        private System.Windows.Forms.Label labelP4;
        private System.Windows.Forms.Label labelC4;

    }
}
