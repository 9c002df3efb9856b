// Stand-in for the outside UI-controls library's touch date and time pickers: a month grid with
// month/year buttons, and hour/minute steppers. Setting the selection, or picking by touch, raises
// the change event; a day touched raises DateClick as well.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZalrorioUIControls.DateTimePicker
{
    public class DatePicker : Control
    {
        public class DatePickerEventArgs : EventArgs
        {
            public DatePickerEventArgs(DateTime? date) { Date = date; }
            public DateTime? Date { get; private set; }
        }

        private DateTime? selectedDate;
        private DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public event EventHandler<DatePickerEventArgs> SelectedDateChanged;
        public event EventHandler<DatePickerEventArgs> DateClick;

        public DatePicker()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackgroundColor = Color.White; BorderColor = Color.Gray; GridLineColor = Color.LightGray;
            DayButtonBackColor = Color.LightSlateGray; DayButtonForeColor = Color.White;
            WeekdayRowBackColor = Color.WhiteSmoke; YearMonthButtonBackColor = Color.SteelBlue;
            Size = new Size(280, 240);
        }

        public Color BackgroundColor { get; set; }
        public Color BorderColor { get; set; }
        public Color DayButtonBackColor { get; set; }
        public Color DayButtonForeColor { get; set; }
        public Color GridLineColor { get; set; }
        public Color WeekdayRowBackColor { get; set; }
        public Color YearMonthButtonBackColor { get; set; }

        public DateTime? SelectedDate
        {
            get { return selectedDate; }
            set
            {
                DateTime? date = value.HasValue ? value.Value.Date : (DateTime?)null;
                if (date.HasValue) month = new DateTime(date.Value.Year, date.Value.Month, 1);
                if (date == selectedDate) { Invalidate(); return; }
                selectedDate = date;
                Invalidate();
                if (SelectedDateChanged != null) SelectedDateChanged(this, new DatePickerEventArgs(selectedDate));
            }
        }

        // Layout: a header row (<< < month year > >>), a weekday row, then six rows of seven days.
        private float CellW { get { return Width / 7f; } }
        private float CellH { get { return Height / 8f; } }
        private DateTime FirstCell
        {
            get
            {
                int offset = ((int)month.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
                return month.AddDays(-offset);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int row = (int)(e.Y / CellH), col = Math.Min(6, (int)(e.X / CellW));
            if (row == 0)
            {
                if (col == 0) month = month.AddYears(-1);
                else if (col == 1) month = month.AddMonths(-1);
                else if (col == 5) month = month.AddMonths(1);
                else if (col == 6) month = month.AddYears(1);
                Invalidate();
                return;
            }
            if (row < 2) return;
            DateTime day = FirstCell.AddDays((row - 2) * 7 + col);
            SelectedDate = day;
            if (DateClick != null) DateClick(this, new DatePickerEventArgs(day));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (BackgroundColor.A > 0) using (var b = new SolidBrush(BackgroundColor)) g.FillRectangle(b, ClientRectangle);
            var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (var header = new SolidBrush(YearMonthButtonBackColor))
            using (var weekday = new SolidBrush(WeekdayRowBackColor))
            using (var day = new SolidBrush(DayButtonBackColor))
            using (var dayFore = new SolidBrush(DayButtonForeColor))
            using (var fore = new SolidBrush(ForeColor))
            using (var grid = new Pen(GridLineColor))
            {
                string[] buttons = { "<<", "<", null, null, null, ">", ">>" };
                for (int c = 0; c < 7; c++)
                    if (buttons[c] != null)
                    {
                        var r = new RectangleF(c * CellW + 1, 1, CellW - 2, CellH - 2);
                        g.FillRectangle(header, r);
                        g.DrawString(buttons[c], Font, dayFore, r, center);
                    }
                g.DrawString(month.ToString("MMMM yyyy"), Font, fore, new RectangleF(2 * CellW, 0, 3 * CellW, CellH), center);
                g.FillRectangle(weekday, 0, CellH, Width, CellH);
                for (int c = 0; c < 7; c++)
                    g.DrawString(dtf.AbbreviatedDayNames[((int)dtf.FirstDayOfWeek + c) % 7], Font, fore, new RectangleF(c * CellW, CellH, CellW, CellH), center);
                DateTime d = FirstCell;
                for (int r = 0; r < 6; r++)
                    for (int c = 0; c < 7; c++, d = d.AddDays(1))
                    {
                        var cell = new RectangleF(c * CellW + 1, (r + 2) * CellH + 1, CellW - 2, CellH - 2);
                        bool selected = selectedDate.HasValue && selectedDate.Value == d;
                        if (d.Month == month.Month || selected)
                        {
                            using (var b = new SolidBrush(selected ? ControlPaint.Dark(DayButtonBackColor) : DayButtonBackColor)) g.FillRectangle(b, cell);
                            g.DrawString(d.Day.ToString(), Font, dayFore, cell, center);
                        }
                        else g.DrawString(d.Day.ToString(), Font, fore, cell, center);
                        if (GridLineColor.A > 0) g.DrawRectangle(grid, cell.X, cell.Y, cell.Width, cell.Height);
                    }
            }
            if (BorderColor.A > 0) ControlPaint.DrawBorder(g, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
    }

    public class TimePicker : Control
    {
        public class TimePickerEventArgs : EventArgs
        {
            public TimePickerEventArgs(DateTime? time) { Time = time; }
            public DateTime? Time { get; private set; }
        }

        private DateTime? selectedTime;

        public event EventHandler<TimePickerEventArgs> SelectedTimeChanged;

        public TimePicker()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(200, 120);
        }

        /// <summary>The time of day picked (on today's date), or null.</summary>
        public DateTime? SelectedTime
        {
            get { return selectedTime; }
            set
            {
                if (value == selectedTime) return;
                selectedTime = value;
                Invalidate();
                if (SelectedTimeChanged != null) SelectedTimeChanged(this, new TimePickerEventArgs(selectedTime));
            }
        }

        // Layout: three rows (up buttons, the time, down buttons) over two columns (hours, minutes).
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int row = e.Y * 3 / Math.Max(1, Height);
            if (row == 1) return;
            DateTime time = selectedTime ?? DateTime.Today;
            TimeSpan step = e.X < Width / 2 ? TimeSpan.FromHours(1) : TimeSpan.FromMinutes(1);
            long ticks = (time - time.Date + (row == 0 ? step : -step)).Ticks;
            SelectedTime = time.Date + TimeSpan.FromTicks((ticks % TimeSpan.TicksPerDay + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float w = Width / 2f, h = Height / 3f;
            var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using (var key = new SolidBrush(ControlPaint.Light(BackColor.A > 0 ? BackColor : Color.LightGray)))
            using (var fore = new SolidBrush(ForeColor))
            using (var big = new Font(Font.FontFamily, Math.Max(6, h / 2), FontStyle.Bold))
            {
                for (int c = 0; c < 2; c++)
                {
                    g.FillRectangle(key, c * w + 2, 2, w - 4, h - 4);
                    g.DrawString("+", big, fore, new RectangleF(c * w, 0, w, h), center);
                    g.FillRectangle(key, c * w + 2, 2 * h + 2, w - 4, h - 4);
                    g.DrawString("-", big, fore, new RectangleF(c * w, 2 * h, w, h), center);
                }
                string text = selectedTime.HasValue ? selectedTime.Value.ToString("HH  :  mm") : "--  :  --";
                g.DrawString(text, big, fore, new RectangleF(0, h, Width, h), center);
            }
        }
    }
}
