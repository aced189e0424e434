// Stand-in for Syncfusion.WinForms.Input.SfCalendar (Syncfusion.SfInput.WinForms): a MonthCalendar
// with a nullable SelectedDate (today at start) and a SelectionChanged event.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.WinForms.Input.Events;

namespace Syncfusion.WinForms.Input.Events
{
    public delegate void SelectionChangedEventHandler(SfCalendar sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public DateTime? NewValue { get; set; }
    }
}

namespace Syncfusion.WinForms.Input
{
    public class SfCalendar : MonthCalendar
    {
        public SfCalendar()
        {
            MaxSelectionCount = 1;
            SetDate(DateTime.Today);
        }

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Reading never gives null, and writing null selects today, whereas SfCalendar keeps null
        /// as "no date selected".
        /// </summary>
        public DateTime? SelectedDate
        {
            get => SelectionStart.Date;
            set => SetDate(value ?? DateTime.Today);
        }

        public new DayOfWeek FirstDayOfWeek
        {
            get => (DayOfWeek)(((int)base.FirstDayOfWeek + 1) % 7);
            set => base.FirstDayOfWeek = (Day)(((int)value + 6) % 7);
        }

        public CultureInfo Culture { get; set; }
        public bool ShowToolTip { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowNone { get; set; }
        public CalendarStyle Style { get; } = new CalendarStyle();

        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            base.OnDateChanged(drevent);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { NewValue = SelectedDate });
        }

        /// <summary>Fonts and colours of the calendar: accepted, not applied.</summary>
        public class CalendarStyle
        {
            public CellStyle Cell { get; } = new CellStyle();
            public HeaderStyle Header { get; } = new HeaderStyle();
        }

        public class CellStyle
        {
            public Font BlackoutDatesFont { get; set; }
            public Font CellFont { get; set; }
            public Font SelectedCellFont { get; set; }
            public Font TodayFont { get; set; }
            public Font TrailingCellFont { get; set; }
            public Font WeekNumberFont { get; set; }
            public Color WeekNumberForeColor { get; set; }
        }

        public class HeaderStyle
        {
            public Font DayNamesFont { get; set; }
            public Font Font { get; set; }
            public Color DayNamesForeColor { get; set; }
            public Color ForeColor { get; set; }
        }
    }
}
