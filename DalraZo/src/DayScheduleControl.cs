using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalraZo.Data;
using DalraZo.Region;
using DalraZo.Renderer;

namespace DalraZo
{
    /// <summary>
    ///     Displays one day, or the days of one week, as columns of half-hour slots beside a time
    ///     ruler.
    /// </summary>
    public class DayScheduleControl : BaseScheduleControl
    {
        private const int SlotMinutes = 30;
        private DateTime _date;
        private int _firstHour;
        private float _hourHeight;
        private int _hours;
        private bool _renderWorkingHoursOnly;
        private int _rulerWidth;
        private bool _singleDay;
        private bool _use24HourStyle;
        private bool _withoutSunday;
        private int _workEndHour = 17;
        private int _workStartHour = 9;

        /// <summary>
        ///     The day shown; with SingleDay off, a day of the week shown.
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; BoundsValidTimeSlot = false; }
        }

        public bool SingleDay
        {
            get { return _singleDay; }
            set { _singleDay = value; BoundsValidTimeSlot = false; }
        }

        /// <summary>
        ///     Show only the rows from the hour before WorkStartHour to WorkEndHour.
        /// </summary>
        public bool RenderWorkingHoursOnly
        {
            get { return _renderWorkingHoursOnly; }
            set { _renderWorkingHoursOnly = value; BoundsValidTimeSlot = false; }
        }

        public int WorkStartHour
        {
            get { return _workStartHour; }
            set { _workStartHour = value; BoundsValidTimeSlot = false; }
        }

        public int WorkEndHour
        {
            get { return _workEndHour; }
            set { _workEndHour = value; BoundsValidTimeSlot = false; }
        }

        /// <summary>
        ///     Ruler labels "14:00" instead of "2 PM".
        /// </summary>
        public bool Use24HourStyle
        {
            get { return _use24HourStyle; }
            set { _use24HourStyle = value; BoundsValidTimeSlot = false; }
        }

        /// <summary>
        ///     Leave out the Sunday column of the week.
        /// </summary>
        public bool WithoutSunday
        {
            get { return _withoutSunday; }
            set { _withoutSunday = value; BoundsValidTimeSlot = false; }
        }

        private string HourLabel(int hour)
        {
            if (Use24HourStyle) return hour.ToString("00") + ":00";
            return (hour%12 == 0 ? 12 : hour%12) + (hour < 12 ? " AM" : " PM");
        }

        protected override void CalculateTimeSlotBounds(Graphics g)
        {
            if (Width == 0 || Height == 0) return;

            _firstHour = RenderWorkingHoursOnly ? Math.Max(0, WorkStartHour - 1) : 0;
            var lastHour = RenderWorkingHoursOnly ? Math.Min(23, WorkEndHour) : 23;
            _hours = Math.Max(1, lastHour - _firstHour + 1);

            // One column for the day, or Monday to Sunday (Saturday) of its week.
            var days = new List<DateTime>();
            if (SingleDay) days.Add(_date.Date);
            else
            {
                var d = _date.Date;
                while (d.DayOfWeek != DayOfWeek.Monday) d = d.AddDays(-1);
                for (var i = 0; i < (WithoutSunday ? 6 : 7); i++) days.Add(d.AddDays(i));
            }

            DayRegions.Clear();
            var titleHeight = (int) (RendererCache.Current.Header.GetTextInfo(g, Font).Height*1.3);
            using (var f = new Font(Font, RendererCache.Current.Header.FontStyle))
                _rulerWidth = (int) g.MeasureString(HourLabel(Use24HourStyle ? 23 : 10), f).Width + 8;
            _hourHeight = Math.Max(1f, (Height - 1 - titleHeight)/(float) _hours);
            var columnWidth = (Width - 1 - _rulerWidth)/days.Count;
            for (var i = 0; i < days.Count; i++)
            {
                var r = new DayRegion(days[i].DayOfWeek.ToString()) {Date = days[i]};
                r.Bounds = new Rectangle(_rulerWidth + i*columnWidth, 0, columnWidth, Height - 1);
                r.TitleBounds = new Rectangle(r.Bounds.X, 0, columnWidth, titleHeight);
                r.BodyBounds = new Rectangle(r.Bounds.X, titleHeight, columnWidth, r.Bounds.Height - titleHeight);
                DayRegions.Add(r);
            }

            BoundsValidTimeSlot = true;
        }

        /// <summary>
        ///     The y position of a time of a column's day, held inside the shown hours.
        /// </summary>
        private int TimeToY(DayRegion d, DateTime t)
        {
            var minutes = (t - d.Date).TotalMinutes - _firstHour*60;
            minutes = Math.Max(0, Math.Min(_hours*60, minutes));
            return d.BodyBounds.Y + (int) (minutes*_hourHeight/60);
        }

        /// <summary>
        ///     Appointments sit from their start to their end; overlapping ones share the column
        ///     side by side.
        /// </summary>
        protected override void CalculateAppointmentBounds(Graphics g)
        {
            foreach (BaseRegion r in DayRegions)
            {
                var d = (DayRegion) r;
                d.Appointments.Clear();
                if (Appointments == null) continue;

                var laneEnds = new List<DateTime>();
                var lanes = new List<int>();
                foreach (var a in Appointments)
                {
                    if (a.DateStart.Date != d.Date) continue;
                    var lane = laneEnds.FindIndex(end => end <= a.DateStart);
                    if (lane < 0) laneEnds.Add(a.DateEnd);
                    else laneEnds[lane] = a.DateEnd;
                    lanes.Add(lane < 0 ? laneEnds.Count - 1 : lane);
                    d.Appointments.Add(new AppointmentRegion(a));
                }

                var width = d.BodyBounds.Width/Math.Max(1, laneEnds.Count);
                for (var i = 0; i < d.Appointments.Count; i++)
                {
                    var a = d.Appointments[i];
                    var top = TimeToY(d, a.Appointment.DateStart);
                    var bottom = TimeToY(d, a.Appointment.DateEnd);
                    // Appointments outside the shown hours keep empty bounds.
                    if (bottom <= top) continue;
                    a.Bounds = new Rectangle(d.BodyBounds.X + lanes[i]*width, top, width, bottom - top);
                }
            }

            BoundsValidAppointment = true;
        }

        /// <summary>
        ///     The start of the half-hour slot under the point.
        /// </summary>
        protected override DateTime GetSlotDate(BaseRegion slot, Point p, Appointment moving)
        {
            var d = (DayRegion) slot;
            var slots = (int) ((p.Y - d.BodyBounds.Y)*60/_hourHeight)/SlotMinutes;
            slots = Math.Max(0, Math.Min(_hours*60/SlotMinutes - 1, slots));
            return d.Date.AddMinutes(_firstHour*60 + slots*SlotMinutes);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DayRegions.Count == 0) return;
            var g = e.Graphics;
            var body = ((DayRegion) DayRegions[0]).BodyBounds;

            for (var h = 0; h < _hours; h++)
            {
                var y = body.Y + (int) (h*_hourHeight);
                RendererCache.Current.Header.DrawBox(g, Font, new Rectangle(0, y, _rulerWidth, (int) _hourHeight), HourLabel(_firstHour + h));
            }

            using (var hourPen = new Pen(Color.LightSteelBlue))
            using (var halfPen = new Pen(Color.FromArgb(230, 236, 245)))
                foreach (BaseRegion r in DayRegions)
                {
                    var d = (DayRegion) r;
                    var header = d == SelectedSlot ? RendererCache.Current.HeaderSelected : RendererCache.Current.Header;
                    header.DrawBox(g, Font, d.TitleBounds, d.FormattedName);
                    RendererCache.Current.Item.DrawBox(g, Font, d.BodyBounds);
                    for (var h = 0; h < _hours; h++)
                    {
                        var y = body.Y + (int) (h*_hourHeight);
                        if (h > 0) g.DrawLine(hourPen, d.BodyBounds.X + 1, y, d.BodyBounds.Right - 2, y);
                        y += (int) (_hourHeight/2);
                        g.DrawLine(halfPen, d.BodyBounds.X + 1, y, d.BodyBounds.Right - 2, y);
                    }
                    DrawAppointments(g, d);
                }
        }
    }
}
