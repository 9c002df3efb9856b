/*
 * Holds one category's alerts keyed by alert id and turns them into status-indicator state. Add
 * and SetRegistry store alerts, replacing any stored alert with the same id, and Clear empties the
 * container. The queries scan the stored items for the highest level and latch, and for blinking
 * and active state. UpdateLed copies the level, an optional label and the blink flag onto a status
 * LED. The sensitivity given at construction is the lowest level that can make the LED blink, and
 * subclasses override Add, UpdateLed, GetLabelText and GetChimeEnabled.
 */
namespace CfmUI.DataModel
{
    using System;
    using System.Collections.Generic;

    using CfmShared.Data;

    using CfmUI.CustomControls;

    public class CfmUIAlertCategoryContainer
    {
        #region Fields

        /// <summary>
        /// Keyed by AlertId, so each id has at most one item; it is protected so subclasses can
        /// replace entries with their own merge rules.
        /// </summary>
        protected readonly Dictionary<string, CfmAlertItem> alerts = new Dictionary<string, CfmAlertItem>();
        private CfmShared.Data.ECfmAlertLevel indicatorSensitivity;

        public readonly ECfmAlertCategory AlertCategory;

        #endregion

        #region Constructors

        public CfmUIAlertCategoryContainer(ECfmAlertCategory alertCategory, ECfmAlertLevel indicatorSensitivity)
        {
            this.AlertCategory = alertCategory;
            this.indicatorSensitivity = indicatorSensitivity;
            // Starts at the earliest possible DateTime until a caller sets it.
            this.NextSoundAlarmTime = DateTime.MinValue;
        }

        #endregion

        public bool IsEmpty
        {
            get
            {
                // True when no stored alert has a level above zero, and also when the container is
                // empty; the loop stops at the first alert that has one.
                bool result = true;

                foreach (CfmAlertItem cfmAlertItem in this.alerts.Values)
                {
                    if (cfmAlertItem.AlertLevel > 0)
                    {
                        result = false;
                        break;
                    }
                }

                return result;
            }
        }

        #region Properties

        public DateTime NextSoundAlarmTime { get; set; }

        #endregion

        public ECfmAlertLevel GetMaxLevel()
        {
            // Starts from None, so an empty container, or one whose alerts are all at None,
            // reports None.
            ECfmAlertLevel result = ECfmAlertLevel.cfmAlertLevel_None;
            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                if (alert.AlertLevel > result)
                {
                    result = alert.AlertLevel;
                }
            }

            return result;
        }

        public ECfmAlertLevel GetMaxLatchLevel()
        {
            // Same scan as GetMaxLevel, but over CategoryLatch.
            ECfmAlertLevel result = ECfmAlertLevel.cfmAlertLevel_None;
            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                if (alert.CategoryLatch > result)
                {
                    result = alert.CategoryLatch;
                }
            }

            return result;
        }

        public List<CfmAlertItem> GetAlertsWithMaxLevel()
        {
            List<CfmAlertItem> alertsWithMaxLevel = new List<CfmAlertItem>();

            // With an empty container the list comes back empty; otherwise every alert at the top
            // level is included.
            ECfmAlertLevel maxLevel = this.GetMaxLevel();
            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                if (alert.AlertLevel == maxLevel)
                {
                    alertsWithMaxLevel.Add(alert);
                }
            }
            return alertsWithMaxLevel;
        }

        internal bool Clear()
        {
            // Reports whether anything was removed, so the registry fires a change only for
            // containers that held alerts.
            bool result = this.alerts.Count > 0;
            this.alerts.Clear();
            return result;
        }

        internal virtual void Add(CfmAlertItem newAlert)
        {
            // An alert with a known id replaces the stored one instead of adding a duplicate.
            if (this.alerts.ContainsKey(newAlert.AlertId))
            {
                CfmAlertItem oldAlert = this.alerts[newAlert.AlertId];

                this.alerts[newAlert.AlertId] = newAlert;

                // If newly received alert is active, we will keep the old acknowledged/snooze status
                //
                if (newAlert.AlertLevel > ECfmAlertLevel.cfmAlertLevel_Low && newAlert.AlertLevel <= oldAlert.AlertLevel)
                {
                    // The new item is already stored, so setting its disposition updates the
                    // stored entry. For example, an alert stored at Medium and re-sent at Medium
                    // keeps its old disposition, while one re-sent at High keeps the disposition
                    // it arrived with.
                    newAlert.AlertDisposition = oldAlert.AlertDisposition;
                }
            }
            else
            {
                this.alerts.Add(newAlert.AlertId, newAlert);
            }
        }

        internal bool SetRegistry(CfmAlertItem[] regristry)
        {
            bool result = false;
            foreach (CfmAlertItem alert in regristry)
            {
                // Only alerts of this container's category are taken, and the rest are left for
                // the other containers. Stored alerts that are absent from the array are kept.
                if (alert.AlertCategory == this.AlertCategory)
                {
                    // Set on any match, so the caller sees a change whenever the array held this
                    // category.
                    result = true;

                    if (this.alerts.ContainsKey(alert.AlertId))
                    {
                        this.alerts[alert.AlertId] = alert;
                    }
                    else
                    {
                        this.alerts.Add(alert.AlertId, alert);
                    }
                }
            }

            return result;
        }

        protected virtual String GetLabelText()
        {
            // Null means no label, and UpdateLed then leaves the LED's current label unchanged.
            return null;
        }

        internal virtual void UpdateLed(CfmStatusLed cfmStatusLed)
        {
            var labelText = this.GetLabelText();

            cfmStatusLed.AlertLevel = this.GetMaxLevel();

            if (labelText != null)
            {
                cfmStatusLed.LabelText = labelText;
            }

            // Blinking follows the sensitivity threshold rather than the displayed level, so an
            // alert below the threshold still sets the LED level but never makes it blink.
            cfmStatusLed.IsBlinking = this.ShouldBlink();
        }

        public bool ShouldBlink()
        {
            bool result = false;
            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                // All three conditions must hold for the same alert, and an alert in any
                // disposition other than Active never blinks.
                if (alert.AlertLevel >= this.indicatorSensitivity && alert.AlertDisposition == ECfmAlertDisposition.cfmAlertDisposition_Active && alert.GetBlinkingEnabled())
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public List<CfmAlertItem> GetAlerts()
        {
            List<CfmAlertItem> returnList = new List<CfmAlertItem>();

            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                if (alert.AlertLevel > ECfmAlertLevel.cfmAlertLevel_None)
                {
                    returnList.Add(alert);
                }
            }

            returnList.Sort(
              delegate(CfmAlertItem x, CfmAlertItem y)
                {
                    if (x == y)
                    {
                        return 0;
                    }

                    // Higher disposition values sort first, then higher levels. Because List.Sort
                    // is not stable, tied alerts may come back in any order.
                    if (x.AlertDisposition != y.AlertDisposition)
                    {
                        return x.AlertDisposition > y.AlertDisposition ? -1 : 1;
                    }

                    if (x.AlertLevel != y.AlertLevel)
                    {
                        return x.AlertLevel > y.AlertLevel ? -1 : 1;
                    }
                    return 0;
                });

            return returnList;
        }

        internal void OnSnoozeExpired()
        {
            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                // Only snoozed alerts return to Active; other dispositions are untouched.
                if (alert.AlertDisposition == ECfmAlertDisposition.Snoozed)
                {
                    alert.AlertDisposition = ECfmAlertDisposition.cfmAlertDisposition_Active;
                }
            }
        }

        internal bool HasActive()
        {
            bool result = false;
            foreach (CfmAlertItem alert in this.alerts.Values)
            {
                // Unlike ShouldBlink, this ignores the sensitivity and the blinking flag, so any
                // active alert above Low counts.
                if (alert.AlertLevel > ECfmAlertLevel.cfmAlertLevel_Low && alert.AlertDisposition == ECfmAlertDisposition.cfmAlertDisposition_Active)
                {
                    result = true;
                    break;
                }
            }
            
            return result;
        }

        internal virtual bool GetChimeEnabled()
        {
            // The base categories always allow the chime, while the clinical container asks its
            // alerts instead.
            return true;
        }
    }
}
