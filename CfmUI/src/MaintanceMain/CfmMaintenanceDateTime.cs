/*
 * Shows the current local date, time and time zone, refreshed every second by a timer, and lets
 * the user change each one on its own page. Three tab buttons switch between the date, time and
 * time zone pages. Changing a picker or the list selection enables that page's accept and cancel
 * pair. Accepting passes the value to CfmTimeZoneInfo and refreshes the labels. OnControlSelected
 * must run before use, because it fills the time zone list and starts the timer.
 * OnControlDeSelected stops the timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENTAVIA.WinForms.MultiPanel;
using ZalrorioUIControls.CommonControls;

using NLog;

using CfmShared;
using CfmShared.Helpers;
using CfmShared.Environment;

namespace CfmUI.MaintanceMain
{
    public partial class CfmMaintenanceDateTime : UserControl
    {
        #region Logging
        private static readonly Logger log = LogManager.GetCurrentClassLogger();
        #endregion

        public CfmMaintenanceDateTime()
        {
            InitializeComponent();
        }

        #region Event / Delegates / Thread
        #endregion

        #region Private Methods
        /// <summary>
        /// Resets the control to a known state: fresh labels, a refilled zone list, the date page
        /// shown with only its tab checked, and the timer running. Every accept and cancel button
        /// is disabled last, so the control opens with no change pending.
        /// </summary>
        public void OnControlSelected(ECfmApplicationContext maintenanceContext)
        {
            UpdateAll();
            PopulateTimeZoneList();

            multiPaneControlDateTime.SelectedPage = pageDate;

            buttonChangeDate.Checked = true;
            buttonChangeTime.Checked = false;
            buttonChangeTimeZone.Checked = false;

            timer.Start();

            buttonAcceptDate.Enabled = false;
            buttonCancelDate.Enabled = false;

            buttonAcceptTime.Enabled = false;
            buttonCancelTime.Enabled = false;

            buttonAcceptTimeZone.Enabled = false;
            buttonCancelTimeZone.Enabled = false;
        }

        /// <summary>
        /// Without this the timer keeps ticking, although timer_Tick skips the refresh while the
        /// control is hidden.
        /// </summary>
        public void OnControlDeSelected()
        {
            timer.Stop();
        }

        /// <summary>
        /// Reads the clock through the Win32 GetLocalTime call and copies every SYSTEMTIME field,
        /// including milliseconds, into a DateTime marked as Local.
        /// </summary>
        private DateTime GetDateTimeNow()
        {
            ZalrorioWinApiHelpers.WinApi.SYSTEMTIME nowTime = new ZalrorioWinApiHelpers.WinApi.SYSTEMTIME();
            ZalrorioWinApiHelpers.WinApi.GetLocalTime(ref nowTime);

            DateTime dtNow = new DateTime(
                nowTime.wYear,
                nowTime.wMonth,
                nowTime.wDay,
                nowTime.wHour,
                nowTime.wMinute,
                nowTime.wSecond,
                nowTime.wMilliseconds,
                DateTimeKind.Local);

            return dtNow;
        }

        /// <summary>
        /// Date and time use the long formats of the current culture. The zone label shows the
        /// display name of TimeZoneInfo.Local.
        /// </summary>
        private void UpdateAll()
        {
            DateTime dtNow = GetDateTimeNow();

            labelDate.Text = dtNow.ToLongDateString();
            labelTime.Text = dtNow.ToLongTimeString();
            labelTimeZone.Text = TimeZoneInfo.Local.DisplayName;
        }

        private void SetComputerDateTime(DateTime newDate, DateTime newTime)
        {
            CfmTimeZoneInfo.SetComputerDateTime(newDate, newTime);
        }

        /// <summary>
        /// Clears the list first, so repeated selection does not duplicate entries. Items keep the
        /// order returned by GetSystemTimeZones.
        /// </summary>
        private void PopulateTimeZoneList()
        {
            listBoxTimeZone.Items.Clear();

            System.Collections.ObjectModel.ReadOnlyCollection<CfmTimeZoneInfo> timeZones = CfmTimeZoneInfo.GetSystemTimeZones();

            foreach (CfmTimeZoneInfo timeZoneInfo in timeZones)
            {
                listBoxTimeZone.Items.Add(timeZoneInfo);
            }
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// The designer sets the interval to 1000 ms, so the labels refresh once per second while
        /// the control is visible.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                UpdateAll();
            }
        }

        /// <summary>
        /// All three tab buttons share this handler. Each button's Tag holds the page it opens, and
        /// a sender without a Tag is ignored.
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (!(sender is CustomControls.CfmMaintanceUITabButton) ||
                ((CustomControls.CfmMaintanceUITabButton)sender).Tag == null)
            {
                return;
            }

            MultiPanePage page = (MultiPanePage)((CustomControls.CfmMaintanceUITabButton)sender).Tag;

            // The target page is seeded from the live clock, so the picker starts at the current
            // value rather than at a stale earlier edit.
            if (page == pageDate)
            {
                datePicker.SelectedDate = GetDateTimeNow();
            }

            if (page == pageTime)
            {
                timePicker.SelectedTime = GetDateTimeNow();
            }

            if (page == pageTimeZone)
            {
                // Selects the list entry whose Id matches the local zone, ignoring case. If none
                // matches, the selection is left as it was.
                foreach (CfmTimeZoneInfo curTimeZoneInfo in listBoxTimeZone.Items)
                {
                    if (String.Compare(TimeZoneInfo.Local.Id, curTimeZoneInfo.DotNetTimeZone.Id, true) == 0)
                    {
                        listBoxTimeZone.SelectedItem = curTimeZoneInfo;
                        break;
                    }
                }
            }

            multiPaneControlDateTime.SelectedPage = page;

            // These run after the picker and list are set, so any change events raised by those
            // assignments do not leave the buttons enabled.
            buttonAcceptDate.Enabled = false;
            buttonCancelDate.Enabled = false;

            buttonAcceptTime.Enabled = false;
            buttonCancelTime.Enabled = false;

            buttonAcceptTimeZone.Enabled = false;
            buttonCancelTimeZone.Enabled = false;
        }

        /// <summary>
        /// Does nothing if no date is picked. Otherwise it sends the picked date with the current
        /// moment as the time part, then refreshes the labels and disables the pair.
        /// </summary>
        private void buttonAcceptDate_Click(object sender, EventArgs e)
        {
            if (!datePicker.SelectedDate.HasValue)
            {
                return;
            }

            SetComputerDateTime(datePicker.SelectedDate.Value, GetDateTimeNow());
            UpdateAll();

            buttonAcceptDate.Enabled = false;
            buttonCancelDate.Enabled = false;
        }

        /// <summary>
        /// Discards the edit by putting the picker back to today.
        /// </summary>
        private void buttonCancelDate_Click(object sender, EventArgs e)
        {
            buttonAcceptDate.Enabled = false;
            buttonCancelDate.Enabled = false;

            datePicker.SelectedDate = GetDateTimeNow();
        }

        /// <summary>
        /// Mirrors the date case: the current moment supplies the date part and the picker supplies
        /// the time.
        /// </summary>
        private void buttonAcceptTime_Click(object sender, EventArgs e)
        {
            if (!timePicker.SelectedTime.HasValue)
            {
                return;
            }

            SetComputerDateTime(GetDateTimeNow(), timePicker.SelectedTime.Value);
            UpdateAll();

            buttonAcceptTime.Enabled = false;
            buttonCancelTime.Enabled = false;
        }

        private void buttonCancelTime_Click(object sender, EventArgs e)
        {
            buttonAcceptTime.Enabled = false;
            buttonCancelTime.Enabled = false;

            timePicker.SelectedTime = GetDateTimeNow();
        }

        /// <summary>
        /// The as-cast yields null when nothing is selected, and the method then returns without
        /// changing anything.
        /// </summary>
        private void buttonAcceptTimeZone_Click(object sender, EventArgs e)
        {
            CfmTimeZoneInfo timeZoneInfo = listBoxTimeZone.SelectedItem as CfmTimeZoneInfo;

            if (timeZoneInfo == null)
            {
                return;
            }

            timeZoneInfo.SetTimeZoneInformation();
            UpdateAll();

            buttonAcceptTimeZone.Enabled = false;
            buttonCancelTimeZone.Enabled = false;
        }

        /// <summary>
        /// Restores the selection to the active zone, using the same case-insensitive Id match as
        /// the tab switch.
        /// </summary>
        private void buttonCancelTimeZone_Click(object sender, EventArgs e)
        {
            foreach (CfmTimeZoneInfo curTimeZoneInfo in listBoxTimeZone.Items)
            {
                if (String.Compare(TimeZoneInfo.Local.Id, curTimeZoneInfo.DotNetTimeZone.Id, true) == 0)
                {
                    listBoxTimeZone.SelectedItem = curTimeZoneInfo;
                    break;
                }
            }

            buttonAcceptTimeZone.Enabled = false;
            buttonCancelTimeZone.Enabled = false;
        }

        /// <summary>
        /// Any change in a picker or in the list selection enables that page's accept and cancel
        /// pair.
        /// </summary>
        private void datePicker_SelectedDateChanged(object sender, ZalrorioUIControls.DateTimePicker.DatePicker.DatePickerEventArgs e)
        {
            buttonAcceptDate.Enabled = true;
            buttonCancelDate.Enabled = true;
        }

        private void timePicker_SelectedTimeChanged(object sender, ZalrorioUIControls.DateTimePicker.TimePicker.TimePickerEventArgs e)
        {
            buttonAcceptTime.Enabled = true;
            buttonCancelTime.Enabled = true;
        }

        private void listBoxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonAcceptTimeZone.Enabled = true;
            buttonCancelTimeZone.Enabled = true;
        }

        /// <summary>
        /// The designer sets the list to OwnerDrawFixed, so every row is painted here. A negative
        /// index means there is no item to draw.
        /// </summary>
        private void listBoxTimeZone_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            e.DrawFocusRectangle();

            Rectangle itemsBounds = e.Bounds;

            StringFormat strFormat = new StringFormat();

            strFormat.Alignment = StringAlignment.Near;
            // Text is left-aligned and vertically centred within the row bounds.
            strFormat.LineAlignment = StringAlignment.Center;

            CfmTimeZoneInfo timeZoneInfo = (CfmTimeZoneInfo)listBoxTimeZone.Items[e.Index];

            e.Graphics.DrawString(
                timeZoneInfo.ToString(),
                e.Font,
                new SolidBrush(e.ForeColor),
                itemsBounds,
                strFormat);
        }
        #endregion
    }
}
