/*
 * Shows statistics for one storage location: a status icon, a description with the address,
 * counts, sizes in MiB and percentages for active and trashed studies, the available space, and an
 * allocation bar. Callers set LocationAddressAndPort first and then LocationInfo. The LocationInfo
 * setter rewrites every label in one pass and leaves a label blank when its source value is null.
 * Changing the address later does not refresh the labels until LocationInfo is assigned again.
 */
namespace CfmUI.Containers
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CfmShared.Data;

    public class CfmLocationStatistics : UserControl
    {
        /// <summary>
        /// Holds the last info assigned. The setter reads every figure back from this field.
        /// </summary>
        CfmLocationInfo locationInfo;
        IContainer components;
        Label label1;
        Label locationDescription;
        Label label2;
        Label label3;
        Label label4;
        Label activeNumber;
        Label trashedNumber;
        Label label8;
        Label label9;
        CfmUI.CustomControls.CfmDiscAllocation cfmDiscAllocation;
        Label activeSpace;
        Label trashedSpace;
        Label activePercent;
        Label trashedPercent;
        TableLayoutPanel tableLayoutPanel1;
        Label label15;
        Label totalAvailable;
        Label label7;
        PictureBox pictureBox;
        ImageList imageList;
        

        public CfmLocationStatistics()
        {
            InitializeComponent();
            // Starts empty, so the description reads "Description ()" until an address is set.
            LocationAddressAndPort = string.Empty;
        }

        /// <summary>
        /// A plain auto-property. Setting it updates nothing on screen until LocationInfo is
        /// assigned again.
        /// </summary>
        public string LocationAddressAndPort {get;set;}

        /// <summary>
        /// Write-only, because there is no getter. Each assignment recomputes every label, the icon
        /// and the bar from the new value.
        /// </summary>
        public CfmLocationInfo LocationInfo
        {
            set
            {
                this.locationInfo = value;
                // A null info blanks every figure and gives the bar no free-space value.
                if (this.locationInfo == null)
                {
                    this.locationDescription.Text = string.Empty;
                    this.activeNumber.Text = string.Empty;
                    this.activeSpace.Text = string.Empty;
                    this.activePercent.Text = string.Empty;
                    this.trashedNumber.Text = string.Empty;
                    this.trashedSpace.Text = string.Empty;
                    this.trashedPercent.Text = string.Empty;
                    this.totalAvailable.Text = string.Empty;
                    this.cfmDiscAllocation.AvailableSpace = null;
                    return;
                }
                // Medium read-only adds 2 and location read-only adds 1, giving an index 0–3 into
                // the four images. For example, a read-only medium on a writable location gives 2.
                int medDevImgNum = (this.locationInfo.IsMediumReadonly ? 2 : 0) + (this.locationInfo.IsReadonly ? 1 : 0);

                // The index depends on the image order fixed in InitializeComponent, so reordering
                // that list changes which icon each read-only combination gets.
                pictureBox.BackgroundImage = imageList.Images[medDevImgNum];
                // LocationAddressAndPort is read only here, so it must be set before LocationInfo.
                this.locationDescription.Text = string.Format("{0} ({1})", this.locationInfo.Description, LocationAddressAndPort);
                // A null count gives blank text. Otherwise the nullable's ToString prints the
                // number.
                this.activeNumber.Text = !this.locationInfo.NumberOfActiveStudies.HasValue ? string.Empty : this.locationInfo.NumberOfActiveStudies.ToString();
                // Bytes become whole MiB. 3,145,728 bytes shows as 3. Math.Round sends halves to
                // the even number, so 2.5 MiB shows 2.
                this.activeSpace.Text = !this.locationInfo.TotalActiveStudiesSpaceBytes.HasValue ? string.Empty : (Math.Round(((double)this.locationInfo.TotalActiveStudiesSpaceBytes.Value) / (double)(1024.0 * 1024.0))).ToString();
                // Share of the location's total space as a whole percent. 250 of 1000 bytes shows
                // 25.
                this.activePercent.Text = (this.locationInfo.TotalActiveStudiesSpaceBytes.HasValue && this.locationInfo.TotalLocationSpaceBytes.HasValue) 
                    ? (Math.Round((((double)this.locationInfo.TotalActiveStudiesSpaceBytes.Value) / (double)this.locationInfo.TotalLocationSpaceBytes.Value) * 100.0)).ToString()
                    : string.Empty;

                // Trashed figures follow the same rules as the active ones: blank when null, space
                // in whole MiB with halves rounded to even, and a percent only when both byte
                // counts are present.
                this.trashedNumber.Text = !this.locationInfo.NumberOfTrashedStudies.HasValue ? string.Empty : this.locationInfo.NumberOfTrashedStudies.ToString();
                this.trashedSpace.Text = !this.locationInfo.TotalTrashedStudiesSpaceBytes.HasValue ? string.Empty : (Math.Round(((double)this.locationInfo.TotalTrashedStudiesSpaceBytes.Value) / (double)(1024.0 * 1024.0))).ToString();
                // A TotalLocationSpaceBytes of 0 makes the double division infinite or NaN, which
                // is printed as text rather than throwing. This applies to the active percent as
                // well.
                this.trashedPercent.Text = (this.locationInfo.TotalTrashedStudiesSpaceBytes.HasValue && this.locationInfo.TotalLocationSpaceBytes.HasValue) 
                    ? (Math.Round((((double)this.locationInfo.TotalTrashedStudiesSpaceBytes.Value) / (double)this.locationInfo.TotalLocationSpaceBytes.Value) * 100.0)).ToString()
                    : string.Empty;

                // With the "#,#" format, a value that rounds to 0 shows as empty text.
                this.totalAvailable.Text = !this.locationInfo.TotalLocationAvailableSpaceBytes.HasValue ? string.Empty : (Math.Round(((double)this.locationInfo.TotalLocationAvailableSpaceBytes.Value) / (double)(1024.0 * 1024.0))).ToString("#,#");
                // The allocation bar takes raw byte counts, not the rounded MiB figures.
                this.cfmDiscAllocation.AvailableSpace = this.locationInfo.TotalLocationAvailableSpaceBytes;
                // The nullables are passed unchanged, so a missing figure reaches the bar as null,
                // not 0.
                this.cfmDiscAllocation.ActiveSpace = this.locationInfo.TotalActiveStudiesSpaceBytes;
                this.cfmDiscAllocation.TrashedSpace = this.locationInfo.TotalTrashedStudiesSpaceBytes;
            }
        }
        
        /// <summary>
        /// An empty handler that InitializeComponent wires to label1.Click. Deleting it also
        /// requires deleting that wiring, or the code will not compile.
        /// </summary>
        void label1_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// The image list is created with the components container, so disposing the container also
        /// disposes the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The allocation bar starts with 100 in active, available and trashed space and shows
        /// those values until LocationInfo is first set. The four images load from the resource
        /// stream in order and receive keys at indices 0 to 3, which the setter's icon index relies
        /// on.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmLocationStatistics));
            this.label1 = new System.Windows.Forms.Label();
            this.locationDescription = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.activeNumber = new System.Windows.Forms.Label();
            this.trashedNumber = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.activeSpace = new System.Windows.Forms.Label();
            this.trashedSpace = new System.Windows.Forms.Label();
            this.activePercent = new System.Windows.Forms.Label();
            this.trashedPercent = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.totalAvailable = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.cfmDiscAllocation = new CfmUI.CustomControls.CfmDiscAllocation();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            resources.ApplyResources(this.locationDescription, "locationDescription");
            this.locationDescription.Name = "locationDescription";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.activeNumber, "activeNumber");
            this.activeNumber.Name = "activeNumber";
            resources.ApplyResources(this.trashedNumber, "trashedNumber");
            this.trashedNumber.Name = "trashedNumber";
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.activeSpace, "activeSpace");
            this.activeSpace.Name = "activeSpace";
            resources.ApplyResources(this.trashedSpace, "trashedSpace");
            this.trashedSpace.Name = "trashedSpace";
            resources.ApplyResources(this.activePercent, "activePercent");
            this.activePercent.Name = "activePercent";
            resources.ApplyResources(this.trashedPercent, "trashedPercent");
            this.trashedPercent.Name = "trashedPercent";
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.DarkGray;
            this.tableLayoutPanel1.Controls.Add(this.totalAvailable, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.trashedPercent, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.activePercent, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.trashedSpace, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.activeSpace, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.activeNumber, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.trashedNumber, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.totalAvailable, 2);
            resources.ApplyResources(this.totalAvailable, "totalAvailable");
            this.totalAvailable.Name = "totalAvailable";
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.pictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(232)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "check_16x16.png");
            this.imageList.Images.SetKeyName(1, "Check_16x16_grey.png");
            this.imageList.Images.SetKeyName(2, "cd16x16GreenCheck.png");
            this.imageList.Images.SetKeyName(3, "cd16x16GreyCheck.png");
            this.cfmDiscAllocation.ActiveSpace = new System.Nullable<long>(100L);
            this.cfmDiscAllocation.ActiveSpaceColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.cfmDiscAllocation, "cfmDiscAllocation");
            this.cfmDiscAllocation.AvailableSpace = new System.Nullable<long>(100L);
            this.cfmDiscAllocation.AvailableSpaceColor = System.Drawing.Color.Green;
            this.cfmDiscAllocation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cfmDiscAllocation.FilledSpaceColor = System.Drawing.Color.Red;
            this.cfmDiscAllocation.Name = "cfmDiscAllocation";
            this.cfmDiscAllocation.TrashedSpace = new System.Nullable<long>(100L);
            this.cfmDiscAllocation.TrashedSpaceColor = System.Drawing.Color.Yellow;
            this.cfmDiscAllocation.UnknownSpaceColor = System.Drawing.Color.Gray;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cfmDiscAllocation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.locationDescription);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Name = "CfmLocationStatistics";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
