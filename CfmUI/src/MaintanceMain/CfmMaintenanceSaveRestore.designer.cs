namespace CfmUI.MaintanceMain
{
    partial class CfmMaintenanceSaveRestore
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmMaintenanceSaveRestore));
            this.listBoxSavedSettings = new System.Windows.Forms.ListBox();
            this.listViewUSB = new System.Windows.Forms.ListView();
            this.columnHeaderDrive = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVolume = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSpace = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonExportSettings = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.buttonImportSettings = new CfmUI.CustomControls.CfmMaintanceUIButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxSavedSettings
            // 
            this.listBoxSavedSettings.BackColor = System.Drawing.Color.GhostWhite;
            this.listBoxSavedSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.listBoxSavedSettings, "listBoxSavedSettings");
            this.listBoxSavedSettings.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxSavedSettings.FormattingEnabled = true;
            this.listBoxSavedSettings.Name = "listBoxSavedSettings";
            this.listBoxSavedSettings.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxSavedSettings_DrawItem);
            this.listBoxSavedSettings.Click += new System.EventHandler(this.listBoxSavedSettings_Click);
            // 
            // listViewUSB
            // 
            this.listViewUSB.BackColor = System.Drawing.Color.GhostWhite;
            this.listViewUSB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewUSB.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDrive,
            this.columnHeaderVolume,
            this.columnHeaderSpace});
            resources.ApplyResources(this.listViewUSB, "listViewUSB");
            this.listViewUSB.FullRowSelect = true;
            this.listViewUSB.GridLines = true;
            this.listViewUSB.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewUSB.HideSelection = false;
            this.listViewUSB.MultiSelect = false;
            this.listViewUSB.Name = "listViewUSB";
            this.listViewUSB.SmallImageList = this.imageList1;
            this.listViewUSB.UseCompatibleStateImageBehavior = false;
            this.listViewUSB.View = System.Windows.Forms.View.Details;
            this.listViewUSB.SelectedIndexChanged += new System.EventHandler(this.listViewUSB_SelectedIndexChanged);
            this.listViewUSB.Click += new System.EventHandler(this.listViewUSB_Click);
            // 
            // columnHeaderDrive
            // 
            resources.ApplyResources(this.columnHeaderDrive, "columnHeaderDrive");
            // 
            // columnHeaderVolume
            // 
            resources.ApplyResources(this.columnHeaderVolume, "columnHeaderVolume");
            // 
            // columnHeaderSpace
            // 
            resources.ApplyResources(this.columnHeaderSpace, "columnHeaderSpace");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.listBoxSavedSettings, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.listViewUSB, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelStatus, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonExportSettings, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonImportSettings, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.Color.LightGray;
            this.tableLayoutPanel1.SetColumnSpan(this.labelStatus, 2);
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            // 
            // buttonExportSettings
            // 
            resources.ApplyResources(this.buttonExportSettings, "buttonExportSettings");
            this.buttonExportSettings.BackColor = System.Drawing.Color.Transparent;
            this.buttonExportSettings.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonExportSettings.BackColorOverlay = System.Drawing.Color.White;
            this.buttonExportSettings.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonExportSettings.FlatAppearance.BorderSize = 0;
            this.buttonExportSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonExportSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonExportSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonExportSettings.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonExportSettings.Name = "buttonExportSettings";
            this.buttonExportSettings.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonExportSettings.TextMaximumFontSize = ((byte)(70));
            this.buttonExportSettings.TextMinimumFontSize = ((byte)(2));
            this.buttonExportSettings.UseVisualStyleBackColor = true;
            this.buttonExportSettings.Click += new System.EventHandler(this.buttonExportSettings_Click);
            // 
            // buttonImportSettings
            // 
            resources.ApplyResources(this.buttonImportSettings, "buttonImportSettings");
            this.buttonImportSettings.BackColor = System.Drawing.Color.Transparent;
            this.buttonImportSettings.BackColorBaseline = System.Drawing.Color.Silver;
            this.buttonImportSettings.BackColorOverlay = System.Drawing.Color.White;
            this.buttonImportSettings.BackColorOverlayPressed = System.Drawing.Color.DarkGray;
            this.buttonImportSettings.FlatAppearance.BorderSize = 0;
            this.buttonImportSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonImportSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonImportSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonImportSettings.ForeColorPressed = System.Drawing.Color.Black;
            this.buttonImportSettings.Name = "buttonImportSettings";
            this.buttonImportSettings.TextFillingFactor = new System.Drawing.SizeF(0.8F, 0.5F);
            this.buttonImportSettings.TextMaximumFontSize = ((byte)(70));
            this.buttonImportSettings.TextMinimumFontSize = ((byte)(2));
            this.buttonImportSettings.UseVisualStyleBackColor = true;
            this.buttonImportSettings.Click += new System.EventHandler(this.buttonImportSettings_Click);
            // 
            // CfmMaintenanceSaveRestore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "CfmMaintenanceSaveRestore";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.CfmMaintanceUIButton buttonExportSettings;
        private System.Windows.Forms.ListBox listBoxSavedSettings;
        private CustomControls.CfmMaintanceUIButton buttonImportSettings;
        private System.Windows.Forms.ListView listViewUSB;
        private System.Windows.Forms.ColumnHeader columnHeaderDrive;
        private System.Windows.Forms.ColumnHeader columnHeaderVolume;
        private System.Windows.Forms.ColumnHeader columnHeaderSpace;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelStatus;
    }
}
