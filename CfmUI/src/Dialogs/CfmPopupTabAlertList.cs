/*
 * Shows the alerts of one category from the state controller's alert registry, shows the selected
 * alert's description, and lets the user snooze or dismiss it. OnLoad fills the list from the
 * registry once. After that, OnAlertCategoryChanged rebuilds it whenever that category changes and
 * restores the earlier selection by alert id. The snooze and dismiss buttons share one handler,
 * which writes the disposition and latch back onto the alert item and may close the tab through
 * FireOkClick. The parameterless constructor leaves the state controller null, and then OnLoad
 * loads nothing.
 */
namespace CfmUI.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CfmUI.CustomControls;
    using CfmUI.DataModel;
    using CfmUI.Properties;
    using CfmUI.StateMachine;
    using CfmShared.Data;
    using CfmShared.Helpers;

    /// <summary>
    /// A tab to show specific category alert items and track their states.
    /// </summary>
    public class CfmPopupTabAlertList : CfmPopupTab
    {
        /// <summary>
        /// Seconds to stay silent after a snooze. The 90 default is always overwritten, because
        /// both constructors run the parameterless one.
        /// </summary>
        private int snoozeDelaySeconds = 90;
        private CfmUIStateController stateController;
        private ECfmAlertCategory alertCategory;
        /// <summary>
        /// Set by the creator, and read in OnLoad to decide whether the state icons and the snooze
        /// and dismiss buttons are used.
        /// </summary>
        private bool needsSnoozeDismiss;
        /// <summary>
        /// Indexed by the category's integer value: 0 gives an empty header, 1 signal, 2 clinical,
        /// 3 system. A category outside 0..3 throws IndexOutOfRangeException in the second
        /// constructor.
        /// </summary>
        private string[] categoryHeaders = new string[] { string.Empty, Resources.AlertCategoryHeaderSignal, Resources.AlertCategoryHeaderClinical, Resources.AlertCategoryHeaderSystem };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ListView categoryAlerts;
        private ColumnHeader columnHeader1;
        /// <summary>
        /// levelImages is indexed by AlertLevel and stateImages by AlertDisposition, as assigned in
        /// LoadList.
        /// </summary>
        private ImageList levelImages;
        private ImageList stateImages;
        private TextBox details;
        private CfmRecordingWizardButton buttonSnooze;
        private CfmRecordingWizardButton buttonDismiss;

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmPopupTabAlertList"/> class.
        /// </summary>
        public CfmPopupTabAlertList()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // AlertsSnoozeTime is multiplied by 60 and truncated to whole seconds, so 1.5 gives 90
            // and 0.51 gives 30.
            this.snoozeDelaySeconds = (int)(CfmShared.SharedSettings.CommonUserSettings.AlertsSnoozeTime * 60);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CfmPopupTabAlertList" /> class.
        /// </summary>
        /// <param name="stateController">The state controller.</param>
        /// <param name="alertCategory">The alert category.</param>
        /// <param name="needsSnoozeDismiss">if set to <c>true</c> [needs snooze dismiss].</param>
        public CfmPopupTabAlertList(CfmUIStateController stateController, ECfmAlertCategory alertCategory, bool needsSnoozeDismiss)
            : this()
        {
            this.stateController = stateController;
            this.alertCategory = alertCategory;
            this.needsSnoozeDismiss = needsSnoozeDismiss;
            this.Header = categoryHeaders[(int)alertCategory];

            if (alertCategory == ECfmAlertCategory.Clinical)
            {
                // For the clinical tab, any one of the three restricted-license flags swaps the
                // header and both button captions for configured labels and disables snooze, which
                // leaves dismiss as the only action.
                if (CfmShared.SharedSettings.CommonUserSettings.BPCRestrictedLicenseDetected || CfmShared.SharedSettings.CommonUserSettings.NSZRestrictedLicenseDetected || CfmShared.SharedSettings.CommonUserSettings.IBIRestrictedLicenseDetected)
                {
                    this.Header = CfmShared.SharedSettings.CommonUserSettings.ClinicalAlertsLabelForRestrictedLicense;

                    this.buttonDismiss.Text = CfmShared.SharedSettings.CommonUserSettings.DismissLabelForRestrictedLicense;
                    this.buttonSnooze.Text = CfmShared.SharedSettings.CommonUserSettings.SnoozeLabelForRestrictedLicense;
                    this.buttonSnooze.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Null only when the parameterless constructor was used; the list then stays empty.
            if (this.stateController != null)
            {
                if (this.needsSnoozeDismiss)
                {
                    this.categoryAlerts.StateImageList = this.stateImages;
                    this.buttonDismiss.Visible = true;
                    this.buttonSnooze.Visible = true;
                }
                else
                {
                    // Without snooze and dismiss, the state image list is detached so no
                    // disposition icons are drawn.
                    this.categoryAlerts.StateImageList = null;
                }

                // Seeds the list once from this category's registry entry; later changes arrive
                // through OnAlertCategoryChanged.
                List<CfmAlertItem> alerts = this.stateController.Data.AlertRegistry[this.alertCategory].GetAlerts();
                this.LoadList(alerts);

                if (this.categoryAlerts.Items.Count != 0)
                {
                    // Selecting the first row raises SelectedIndexChanged, which fills the details
                    // box.
                    this.categoryAlerts.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Loads the alert items into the selection list.
        /// </summary>
        /// <param name="alerts">The alerts.</param>
        private void LoadList(List<CfmAlertItem> alerts)
        {
            this.categoryAlerts.Items.Clear();

            foreach (CfmAlertItem alert in alerts)
            {
                // Clinical alerts of Low level are skipped once their latch is down to Low.
                // Snoozing or dismissing sets that latch, so they drop out on the next reload.
                if (this.alertCategory == ECfmAlertCategory.Clinical && alert.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Low && alert.CategoryLatch == ECfmAlertLevel.cfmAlertLevel_Low)
                {
                    continue;
                }
                // Tag keeps the alert so that the handlers can read it back. ImageIndex and
                // StateImageIndex take the raw enum values, so AlertLevel must fall within the
                // four levelImages entries and AlertDisposition within the three stateImages
                // entries.
                ListViewItem item = new ListViewItem(alert.GetName());
                item.Tag = alert;
                item.ImageIndex = (int)alert.AlertLevel;
                item.StateImageIndex = (int)alert.AlertDisposition;
                this.categoryAlerts.Items.Add(item);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the categoryAlerts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        private void categoryAlerts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; with none selected, the details
            // are blanked.
            if (this.categoryAlerts.SelectedItems.Count != 0)
            {
                string description = ((CfmAlertItem)this.categoryAlerts.SelectedItems[0].Tag).GetDescription();
                string detailedDescription = ((CfmAlertItem)this.categoryAlerts.SelectedItems[0].Tag).GetDetailDescription();
                this.details.Text = description;

                // For example, description "Signal lost" with a detail string naming
                // ManualBpcIsoelectric shows "Signal lost (" plus the isoelectric label plus ")".
                // A detail string that is not a scoring event name leaves the plain description.
                if (detailedDescription != string.Empty)
                {
                    string eventString = getScoringEventStringFromEventTypeString(detailedDescription);
                    if (eventString != string.Empty)
                    {
                        this.details.Text = description + " (" + eventString + ")";
                    }
                }
            }
            else
            {
                this.details.Text = string.Empty;
            }
        }

        private string getScoringEventStringFromEventTypeString(string eventTypeString)
        {
            string eventString = string.Empty;
            try
            {
                // Parsing ignores case and also accepts numeric strings. An unknown name throws
                // and is swallowed below, and any parsed type other than the five manual BPC cases
                // falls to default. Both paths return the empty string that the caller tests for.
                ECfmScoringEventType eventType = (ECfmScoringEventType)Enum.Parse(typeof(ECfmScoringEventType), eventTypeString, true);
                switch (eventType)
                {
                    case ECfmScoringEventType.ManualBpcNormalVoltage:
                        eventString = Resources.ManualEvent_ContinuousNormalVoltage;
                        break;

                    case ECfmScoringEventType.ManualBpcDiscontinuous:
                        eventString = Resources.ManualEvent_Discontinuous;
                        break;

                    case ECfmScoringEventType.ManualBpcBurstSuppression:
                        eventString = Resources.ManualEvent_BurstSuppression;
                        break;

                    case ECfmScoringEventType.ManualBpcLowVoltage:
                        eventString = Resources.ManualEvent_ContinuousLowVoltage;
                        break;

                    case ECfmScoringEventType.ManualBpcIsoelectric:
                        eventString = Resources.ManualEvent_Isoelectric;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
            return eventString;
        }

        /// <summary>
        /// Handles the Click event of the buttonSnooze and buttonDismiss controls.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        private void buttonSnoozeDismiss_Click(object sender, EventArgs e)
        {
            if (this.categoryAlerts.SelectedItems.Count != 0)
            {
                CfmAlertItem alert = (CfmAlertItem)this.categoryAlerts.SelectedItems[0].Tag;
                // One handler serves both buttons, and the sender picks the disposition.
                alert.AlertDisposition = sender == this.buttonSnooze ? ECfmAlertDisposition.Snoozed : ECfmAlertDisposition.Dismissed;
                alert.CategoryLatch = ECfmAlertLevel.cfmAlertLevel_Low;

                if (alert.AlertDisposition == ECfmAlertDisposition.Snoozed)
                {
                    // The snooze delays sound for the whole category, not just this alert: with a
                    // 90-second delay, snoozing at time T sets the category's next sound time to T
                    // plus 90 seconds.
                    this.stateController.Data.AlertRegistry[this.alertCategory].NextSoundAlarmTime = DateTime.Now.AddSeconds(this.snoozeDelaySeconds);
                }

                // Only the row's icon changes here; the row itself stays until the list is next
                // rebuilt.
                this.categoryAlerts.SelectedItems[0].StateImageIndex = (int)alert.AlertDisposition;
                // The tab closes only when the category reports no active alert and at most one
                // row is listed. Dismissing the only row closes it, while with two rows shown it
                // stays open even if none is active.
                if (!this.stateController.Data.AlertRegistry[this.alertCategory].HasActive() && this.categoryAlerts.Items.Count < 2)
                {
                    this.FireOkClick(this);
                }
            }
        }
        
        /// <summary>
        /// Called when the alert category of the alertCategory has changed.
        /// </summary>
        /// <param name="e">The <see cref="CfmShared.Helpers.CfmSingleParameterEventArgs{CfmUI.DataModel.CfmUIAlertCategoryContainer}" /> instance containing the event data.</param>
        internal void OnAlertCategoryChanged(CfmSingleParameterEventArgs<CfmUIAlertCategoryContainer> e)
        {
            // See if we have changes in the category of concern.
            if (e.Parameter.AlertCategory == this.alertCategory)
            {
                // Get the current selected alert, if there is one.
                CfmAlertItem currentSelectedAlert = null;
                // The selection is captured before LoadList clears and refills the items, since
                // clearing drops it.
                if (this.categoryAlerts.SelectedItems.Count != 0)
                {
                    currentSelectedAlert = (CfmAlertItem)this.categoryAlerts.SelectedItems[0].Tag;
                }

                // Load the updated alerts into the list
                this.LoadList(e.Parameter.GetAlerts());

                // If there was a selected alert, try to find it and select it again.
                bool setSelection = false;
                if (currentSelectedAlert != null)
                {
                    foreach (ListViewItem item in this.categoryAlerts.Items)
                    {
                        CfmAlertItem processingAlert = (CfmAlertItem)item.Tag;
                        // Rows are matched by AlertId, not by reference, so an alert keeps its
                        // selection across reloads.
                        if (processingAlert.AlertId == currentSelectedAlert.AlertId)
                        {
                            item.Selected = true;
                            setSelection = true;
                            break;
                        }
                    }
                }

                // If we didn't set the selection, we us the first if we have some, else clear text.
                if (!setSelection)
                {
                    if (this.categoryAlerts.Items.Count > 0)
                    {
                        // Falls back to the first row, which again drives the details text through
                        // SelectedIndexChanged.
                        this.categoryAlerts.Items[0].Selected = true;
                    }
                    else
                    {
                        // With no rows to select, the text is cleared directly so no stale
                        // description remains.
                        this.details.Text = string.Empty;
                    }
                }
            }            
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two ImageLists created in InitializeComponent, so disposing it
            // releases them.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfmPopupTabAlertList));
            this.categoryAlerts = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.levelImages = new ImageList(this.components);
            this.stateImages = new ImageList(this.components);
            this.details = new TextBox();
            this.buttonSnooze = new CfmRecordingWizardButton();
            this.buttonDismiss = new CfmRecordingWizardButton();
            this.buttonsPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okOrCancelButton
            // 
            this.okOrCancelButton.FlatAppearance.BorderSize = 0;
            this.okOrCancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.okOrCancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.okOrCancelButton, "okOrCancelButton");
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            // 
            // buttonsPanel
            // 
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.buttonSnooze);
            this.contentPanel.Controls.Add(this.buttonDismiss);
            this.contentPanel.Controls.Add(this.details);
            this.contentPanel.Controls.Add(this.categoryAlerts);
            // 
            // categoryAlerts
            // 
            this.categoryAlerts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.categoryAlerts.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            resources.ApplyResources(this.categoryAlerts, "categoryAlerts");
            this.categoryAlerts.FullRowSelect = true;
            this.categoryAlerts.HeaderStyle = ColumnHeaderStyle.None;
            this.categoryAlerts.HideSelection = false;
            this.categoryAlerts.MultiSelect = false;
            this.categoryAlerts.Name = "categoryAlerts";
            this.categoryAlerts.SmallImageList = this.levelImages;
            this.categoryAlerts.StateImageList = this.stateImages;
            this.categoryAlerts.UseCompatibleStateImageBehavior = false;
            this.categoryAlerts.View = View.Details;
            this.categoryAlerts.SelectedIndexChanged += new EventHandler(this.categoryAlerts_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // levelImages
            // 
            this.levelImages.ImageStream = (ImageListStreamer)resources.GetObject("levelImages.ImageStream");
            this.levelImages.TransparentColor = System.Drawing.Color.Transparent;
            this.levelImages.Images.SetKeyName(0, "help_16X16 .png");
            this.levelImages.Images.SetKeyName(1, "info_16X16.png");
            this.levelImages.Images.SetKeyName(2, "warning_16x16.png");
            this.levelImages.Images.SetKeyName(3, "error_16x16.png");
            // 
            // stateImages
            // 
            this.stateImages.ImageStream = (ImageListStreamer)resources.GetObject("stateImages.ImageStream");
            this.stateImages.TransparentColor = System.Drawing.Color.Transparent;
            this.stateImages.Images.SetKeyName(0, "check_16x16.png");
            this.stateImages.Images.SetKeyName(1, "ExpirationHS.png");
            this.stateImages.Images.SetKeyName(2, "datetime_clear.png");
            // 
            // details
            // 
            this.details.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.details, "details");
            this.details.Name = "details";
            this.details.ReadOnly = true;
            // 
            // buttonSnooze
            // 
            this.buttonSnooze.BackColor = System.Drawing.Color.Transparent;
            this.buttonSnooze.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonSnooze.BackColorOverlay = System.Drawing.Color.FromArgb(120, 153, 231);
            this.buttonSnooze.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonSnooze.FlatAppearance.BorderSize = 0;
            this.buttonSnooze.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonSnooze.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSnooze.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonSnooze, "buttonSnooze");
            this.buttonSnooze.Name = "buttonSnooze";
            this.buttonSnooze.TextMaximumFontSize = 70;
            this.buttonSnooze.TextMinimumFontSize = 2;
            this.buttonSnooze.UseVisualStyleBackColor = true;
            this.buttonSnooze.Click += new EventHandler(this.buttonSnoozeDismiss_Click);
            // 
            // buttonDismiss
            // 
            this.buttonDismiss.BackColor = System.Drawing.Color.Transparent;
            this.buttonDismiss.BackColorBaseline = System.Drawing.Color.SteelBlue;
            this.buttonDismiss.BackColorOverlay = System.Drawing.Color.FromArgb(120, 153, 231);
            this.buttonDismiss.BackColorOverlayPressed = System.Drawing.Color.FromArgb(24, 48, 126);
            this.buttonDismiss.FlatAppearance.BorderSize = 0;
            this.buttonDismiss.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDismiss.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDismiss.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.buttonDismiss, "buttonDismiss");
            this.buttonDismiss.Name = "buttonDismiss";
            this.buttonDismiss.TextMaximumFontSize = 70;
            this.buttonDismiss.TextMinimumFontSize = 2;
            this.buttonDismiss.UseVisualStyleBackColor = true;
            this.buttonDismiss.Click += new EventHandler(this.buttonSnoozeDismiss_Click);
            // 
            // CfmPopupTabAlertList
            // 
            resources.ApplyResources(this, "$this");
            this.Header = this.headerLabel.Text;
            this.Name = "CfmPopupTabAlertList";
            this.buttonsPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
