/*
 * Clinical alert container with Medium blink sensitivity. Like the base class it carries
 * dispositions over, and it also records a category latch when an alert drops to Low. The LED
 * shows the higher of the current level and the latched level, and the chime sounds only when some
 * alert enables it.
 */
namespace CfmUI.DataModel
{
    using CfmShared.Data;

    using CfmUI.CustomControls;

    internal class CfmUIAlertCategoryContainerClinical : CfmUIAlertCategoryContainer
    {
        #region Constructors

        public CfmUIAlertCategoryContainerClinical() : base(ECfmAlertCategory.Clinical, ECfmAlertLevel.cfmAlertLevel_Medium)
        {
        }

        #endregion

        #region Methods

        internal override void Add(CfmAlertItem newAlert)
        {
            if (this.alerts.ContainsKey(newAlert.AlertId))
            {
                CfmAlertItem oldAlert = this.alerts[newAlert.AlertId];

                this.alerts[newAlert.AlertId] = newAlert;

                // If newly received alert is active, we will keep the old acknowledged/snooze status
                //
                if (newAlert.AlertLevel > ECfmAlertLevel.cfmAlertLevel_Low && newAlert.AlertLevel <= oldAlert.AlertLevel)
                {
                    newAlert.AlertDisposition = oldAlert.AlertDisposition;
                }
                else if (newAlert.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Low)
                {
                    // If the new alert is LOW level, we will update the category container latch if needed
                    //
                    if (oldAlert.AlertLevel == ECfmAlertLevel.cfmAlertLevel_Low)
                    {
                        // Which latch should be displayed?
                        //
                        newAlert.CategoryLatch = oldAlert.CategoryLatch;
                    }
                    else
                    {
                        // Which latch should be displayed?
                        //
                        newAlert.CategoryLatch = (oldAlert.AlertDisposition == ECfmAlertDisposition.cfmAlertDisposition_Active)
                          ? oldAlert.AlertLevel : newAlert.AlertLevel;
                    }
                }
            }
            else
            {
                this.alerts.Add(newAlert.AlertId, newAlert);
            }
        }

        internal override void UpdateLed(CfmStatusLed cfmStatusLed)
        {
            string labelText = GetLabelText();
            var maxLevel = this.GetMaxLevel();
            var maxLatchLevel = this.GetMaxLatchLevel();

            // For example, alerts at Low with a High latch light the LED at High.
            cfmStatusLed.AlertLevel = (maxLevel > maxLatchLevel) ? maxLevel : maxLatchLevel;

            if (labelText != null)
            {
                cfmStatusLed.LabelText = labelText;
            }

            cfmStatusLed.IsBlinking = this.ShouldBlink();
        }

        internal override bool GetChimeEnabled()
        {
            var result = false;

            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                // ORs over all alerts, so one enabled alert is enough, and an empty container
                // gives false.
                result |= alert.GetChimeEnabled();
            }

            return result;
        }
        #endregion
    }
}
