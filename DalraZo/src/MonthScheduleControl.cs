using System;
using System.Drawing;
using System.Windows.Forms;
using DalraZo.Data;
using DalraZo.Region;
using DalraZo.Renderer;

namespace DalraZo
{
    /// <summary>
    ///     Displays one month as six weeks of day cells, Monday first.
    /// </summary>
    public class MonthScheduleControl : BaseScheduleControl
    {
        private static readonly string[] DayNames = {"Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun"};
        private DateTime _date;
        private bool _withoutSunday;

        public MonthScheduleControl()
        {
            // There are always 42 regions, six weeks of seven. Region i is named after weekday
            // i%7, which matches the Monday-first grid.
            for (var i = 0; i < 42; i++) DayRegions.Add(new DayRegion(DayNames[i%7]));
        }

        /// <summary>
        ///     A day of the month to show.
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set
            {
                _date = value;
                // The flag is cleared because the grid start and every cell date depend on the
                // month of the new date.
                BoundsValidTimeSlot = false;
            }
        }

        /// <summary>
        ///     Leave out the Sunday column.
        /// </summary>
        public bool WithoutSunday
        {
            get { return _withoutSunday; }
            set
            {
                _withoutSunday = value;
                BoundsValidTimeSlot = false;
            }
        }

        protected override void CalculateTimeSlotBounds(Graphics g)
        {
            // A zero-sized control lays out nothing, and BoundsValidTimeSlot stays false.
            if (Width == 0 || Height == 0) return;

            // The grid starts on the Monday on or before the 1st.
            var first = new DateTime(_date.Year, _date.Month, 1);
            while (first.DayOfWeek != DayOfWeek.Monday) first = first.AddDays(-1);

            // The -1 keeps the right and bottom borders inside the control. For example, Width 701
            // with 7 columns gives cells 100 wide, and any remainder pixels stay unused.
            var columns = WithoutSunday ? 6 : 7;
            var cellWidth = (Width - 1)/columns;
            var cellHeight = (Height - 1)/6;
            // The title is 1.3 lines of header text but never taller than a cell. For example,
            // text 15 high gives 19, because 19.5 is truncated.
            var titleHeight = Math.Min((int) (RendererCache.Current.Header.GetTextInfo(g, Font).Height*1.3), cellHeight);

            for (var i = 0; i < DayRegions.Count; i++)
            {
                var d = (DayRegion) DayRegions[i];
                d.Date = first.AddDays(i);
                // A hidden Sunday keeps the empty bounds the base gave it.
                if (i%7 < columns) d.Bounds = new Rectangle(i%7*cellWidth, i/7*cellHeight, cellWidth, cellHeight);
                // Title and body are derived from whatever Bounds holds, so a hidden Sunday gets
                // empty ones too.
                d.TitleBounds = new Rectangle(d.Bounds.X, d.Bounds.Y, d.Bounds.Width, titleHeight);
                d.BodyBounds = new Rectangle(d.Bounds.X, d.Bounds.Y + titleHeight, d.Bounds.Width, d.Bounds.Height - titleHeight);
            }

            BoundsValidTimeSlot = true;
        }

        /// <summary>
        ///     One line per appointment in its day cell; lines that do not fit stay empty.
        /// </summary>
        protected override void CalculateAppointmentBounds(Graphics g)
        {
            var itemHeight = RendererCache.Current.Appointment.GetTextInfo(g, Font).Height + 2;
            foreach (BaseRegion r in DayRegions)
            {
                var d = (DayRegion) r;
                // The list is cleared before the null check, so clearing Appointments empties
                // every day.
                d.Appointments.Clear();
                if (Appointments == null) continue;
                var y = d.BodyBounds.Y;
                foreach (var a in Appointments)
                {
                    // Only the start date is compared, so an appointment spanning days shows on
                    // its first day only.
                    if (a.DateStart.Date != d.Date.Date) continue;
                    var region = new AppointmentRegion(a);
                    // An appointment that does not fit is still added with empty bounds, so the
                    // day's list always holds all of its appointments.
                    if (y + itemHeight <= d.BodyBounds.Bottom)
                        region.Bounds = new Rectangle(d.BodyBounds.X, y, d.BodyBounds.Width, itemHeight);
                    y += itemHeight;
                    d.Appointments.Add(region);
                }
            }

            BoundsValidAppointment = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints first, and the day cells are then drawn over it.
            base.OnPaint(e);
            foreach (BaseRegion r in DayRegions)
            {
                var d = (DayRegion) r;
                var header = d == SelectedSlot ? RendererCache.Current.HeaderSelected : RendererCache.Current.Header;
                header.DrawBox(e.Graphics, Font, d.TitleBounds, d.FormattedName);
                // Days of the neighbouring months are greyed.
                var body = d.Date.Month == _date.Month ? RendererCache.Current.Item : RendererCache.Current.ItemOutside;
                body.DrawBox(e.Graphics, Font, d.BodyBounds);
                DrawAppointments(e.Graphics, d);
            }
        }
    }
}
