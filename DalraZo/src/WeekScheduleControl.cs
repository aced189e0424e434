/*
 * Lays out and paints one week as a two-column, three-row grid of day cells: Monday to Friday in
 * pairs, with Saturday and Sunday sharing the last cell. Setting Date snaps it back to a Monday
 * and clears both bounds-valid flags. CalculateTimeSlotBounds then gives each day its date and
 * rectangles, and CalculateAppointmentBounds fills each day with the appointments that start on
 * that calendar day. OnPaint draws headers and bodies, then stacks each day's appointments in
 * columns, drawing the selected one last so it sits above the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalraZo.Data;
using DalraZo.Region;
using DalraZo.Renderer;

namespace DalraZo
{
    /// <summary>
    ///     Displays the days of one week.
    /// </summary>
    public class WeekScheduleControl : BaseScheduleControl
    {
        /// <summary>
        /// The seven day regions are created once in the constructor and kept both in these fields,
        /// for direct placement, and in the Days list, for iteration.
        /// </summary>
        private readonly DayRegion _friday;
        private readonly DayRegion _monday;

        private readonly DayRegion _saturday;
        private readonly DayRegion _sunday;
        private readonly DayRegion _thursday;
        private readonly DayRegion _tuesday;
        private readonly DayRegion _wednesday;
        /// <summary>
        /// Header row height, computed in CalculateTimeSlotBounds and reused by OnPaint to decide
        /// whether any day is drawn.
        /// </summary>
        private int _fontHeight;

        /// <summary>
        /// Always a Monday once set through Date, keeping the time of day of the assigned value.
        /// </summary>
        private DateTime _weekStart;

        /// <summary>
        ///     Leave out Sunday and give Saturday the full cell height.
        /// </summary>
        public bool WithoutSunday;

        /// <summary>
        ///     Create a new object.
        /// </summary>
        public WeekScheduleControl()
        {
            _monday = new DayRegion("Monday");
            _tuesday = new DayRegion("Tuesday");
            _wednesday = new DayRegion("Wednesday");
            _thursday = new DayRegion("Thursday");
            _friday = new DayRegion("Friday");
            _saturday = new DayRegion("Saturday");
            _sunday = new DayRegion("Sunday");

            // The list runs from Monday to Sunday, and every loop below visits the days in this
            // order.
            Days.Add(_monday);
            Days.Add(_tuesday);
            Days.Add(_wednesday);
            Days.Add(_thursday);
            Days.Add(_friday);
            Days.Add(_saturday);
            Days.Add(_sunday);
        }


        /// <summary>
        ///     All day regions in this control.
        /// </summary>
        private System.Collections.Generic.List<DalraZo.Region.BaseRegion> Days
        {
            // Every loop casts each entry to DayRegion, so only DayRegion objects may be placed in
            // this list.
            get { return DayRegions; }
        }

        /// <summary>
        ///     The start of the week.
        /// </summary>
        /// <remarks>
        ///     If it isn't a monday, we will set it to be a monday.
        /// </remarks>
        public DateTime Date
        {
            get { return _weekStart; }
            set
            {
                if (value.DayOfWeek == DayOfWeek.Monday) _weekStart = value;
                else
                {
                    // For example, a Thursday steps back three days to the Monday before it, and
                    // AddDays keeps the time of day.
                    var d = value;
                    while (d.DayOfWeek != DayOfWeek.Monday) d = d.AddDays(-1);
                    _weekStart = d;
                }

                // Both flags are cleared because the day dates, and so the layout and the
                // appointment lists, depend on the week start.
                BoundsValidTimeSlot = false;
                BoundsValidAppointment = false;
            }
        }

        /// <summary>
        ///     Calculate the appointment bounds.
        /// </summary>
        protected override void CalculateAppointmentBounds(Graphics g)
        {
            // With no width it returns without rebuilding the lists and without setting the valid
            // flag.
            if (Width == 0 || _monday == null) return;

            foreach (BaseRegion e in Days)
            {
                // Each day's list is rebuilt from scratch. The day's Date comes from the last
                // CalculateTimeSlotBounds pass, so matching uses the current week only after that
                // pass has run.
                var weekRegion = ((DayRegion) e);
                weekRegion.Appointments.Clear();
                // Matching compares year and day of year, so the start time is ignored and an
                // appointment is listed only on the day it starts.
                if (Appointments != null)
                    foreach (Appointment a in Appointments)
                        if (a.DateStart.Year == weekRegion.Date.Year && a.DateStart.DayOfYear == weekRegion.Date.DayOfYear)
                            weekRegion.Appointments.Add(new AppointmentRegion(a));
            }

            BoundsValidAppointment = true;
        }

        /// <summary>
        ///     Calculate the time-slot region bounds.
        /// </summary>
        protected override void CalculateTimeSlotBounds(Graphics g)
        {
            if (Width == 0 || _monday == null) return;

            // ----------------------------------------------------------------
            // Setup day values:

            _monday.Date = _weekStart;
            // Each date is an offset from the Monday start, in the same order the days were
            // created.
            _tuesday.Date = _weekStart.AddDays(1);
            _wednesday.Date = _weekStart.AddDays(2);
            _thursday.Date = _weekStart.AddDays(3);
            _friday.Date = _weekStart.AddDays(4);
            _saturday.Date = _weekStart.AddDays(5);
            _sunday.Date = _weekStart.AddDays(6);

            // For example, a 401 by 300 control gives cells 200 wide and 100 high, and halfHeight
            // is (100 - 1) / 2 = 49.
            var dayWidth = (Width - 1)/2;
            var height = Height/3;
            var halfHeight = (height - 1)/2;

            var x = 0;
            var y = 0;

            // Cells fill the grid row by row, left then right: Monday and Tuesday, Wednesday and
            // Thursday, then Friday and the Saturday/Sunday cell.
            _monday.Bounds = new Rectangle(x, y, dayWidth, height);
            x += dayWidth;
            _tuesday.Bounds = new Rectangle(x, y, dayWidth, height);

            x = 0;
            y += height;
            _wednesday.Bounds = new Rectangle(x, y, dayWidth, height);
            x += dayWidth;
            _thursday.Bounds = new Rectangle(x, y, dayWidth, height);

            x = 0;
            y += height;
            _friday.Bounds = new Rectangle(x, y, dayWidth, height);
            x += dayWidth;

            // When Sunday is hidden, Saturday takes the whole last cell and Sunday's bounds are
            // emptied in this pass.
            var h = WithoutSunday ? height : halfHeight;
            _saturday.Bounds = new Rectangle(x, y, dayWidth, h);

            if (!WithoutSunday)
            {
                // Sunday takes the rest of the cell below Saturday, 100 - 49 = 51 in the example,
                // so the two heights always add up to the full cell.
                y += h;
                h = height - h;
                _sunday.Bounds = new Rectangle(x, y, dayWidth, h);
            }
            else _sunday.Bounds = Rectangle.Empty;

            // ----------------------------------------------------------------
            // Adjust some of the pieces;

            _fontHeight = (int) (RendererCache.Current.Header.GetTextInfo(g, Font).Height*1.3);
            // The header height is 1.3 times the header text height, truncated, so 15 becomes 19.
            // The skip compares it with the whole control's height, so either every day gets title
            // and body bounds or none does.
            foreach (BaseRegion r in Days)
            {
                var w = (DayRegion) r;
                if (_fontHeight >= Bounds.Height) continue;
                w.TitleBounds = new Rectangle(w.Bounds.X, w.Bounds.Y, w.Bounds.Width, _fontHeight);
                // The body starts just below the title and takes the rest of the cell's height.
                w.BodyBounds = new Rectangle(w.Bounds.X, w.Bounds.Y + w.TitleBounds.Height, w.Bounds.Width,
                    w.Bounds.Height - w.TitleBounds.Height);
            }

            BoundsValidTimeSlot = true;
        }

        /// <summary>
        ///     Paint the region.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Each appointment row is the appointment text height plus two pixels.
            var itemHeight = RendererCache.Current.Appointment.GetTextInfo(e.Graphics, Font).Height + 2;

            foreach (BaseRegion r in Days)
            {
                var w = (DayRegion) r;
                if (_fontHeight >= Bounds.Height) continue;
                // A hidden Sunday still gets title and body bounds built from its empty rectangle,
                // so it is skipped here rather than drawn.
                if (WithoutSunday && w == _sunday) continue;
                if (w == SelectedSlot)
                    RendererCache.Current.HeaderSelected.DrawBox(e.Graphics, Font, w.TitleBounds, w.FormattedName);
                else RendererCache.Current.Header.DrawBox(e.Graphics, Font, w.TitleBounds, w.FormattedName);
                RendererCache.Current.Item.DrawBox(e.Graphics, Font, w.BodyBounds);

                // Calculate the number of items per column and the columns needed.
                var itemsPerColumn = 0;
                // Rows per column counts the whole rows that fit in the body. If not even one row
                // fits strictly inside, it stays 0 and columns stays 1.
                if (itemHeight*1 < w.BodyBounds.Height)
                    itemsPerColumn = w.BodyBounds.Height/itemHeight;

                var columns = 1;
                if (itemsPerColumn > 0)
                {
                    // Columns are the count divided by rows per column, rounded up: 7 appointments
                    // with 3 rows give 2, plus 1 for the remainder, so 3.
                    columns = w.Appointments.Count/itemsPerColumn;
                    if (w.Appointments.Count%itemsPerColumn > 0)
                        columns++;
                }

                var itemWidth = w.TitleBounds.Width;
                // With no appointments, columns is 0 and the width stays the full title width.
                // Otherwise, for example, 200 / 3 gives 66-pixel columns.
                if (columns > 0)
                    itemWidth = w.TitleBounds.Width/columns;

                var y = w.BodyBounds.Y;
                var x = w.BodyBounds.X;

                AppointmentRegion selectedRegion = null;
                foreach (AppointmentRegion a in w.Appointments)
                {
                    // When the next row would pass the body's bottom, layout moves one column
                    // right and back to the top. If itemsPerColumn is 0, every item moves one full
                    // width right.
                    if (y + itemHeight > w.BodyBounds.Y + w.BodyBounds.Height)
                    {
                        x += itemWidth;
                        y = w.BodyBounds.Y;
                    }

                    a.Bounds = new Rectangle(x, y, itemWidth, itemHeight);
                    // The selected appointment still gets its bounds but is only recorded here. It
                    // is drawn after the loop so that it paints over its neighbours.
                    if (a.Appointment == SelectedAppointment)
                    {
                        selectedRegion = a;
                    }
                    else
                    {
                        RendererCache.Current.Appointment.DrawBox(
                            e.Graphics, Font, 
                            a.BodyBounds, a.FormattedSubject);

                        // The colour block is drawn only when its bounds are non-empty.
                        if (a.ColorBlockBounds != Rectangle.Empty)
                        {
                            RendererCache.Current.Appointment.DrawBox(
                                e.Graphics, Font,
                                a.ColorBlockBounds, a.Appointment.ColorBlockBrush);
                        }
                    }
                    y += itemHeight;
                }

                if (selectedRegion != null)
                {
                    RendererCache.Current.AppointmentSelected.DrawBox(
                        e.Graphics, Font, 
                        selectedRegion.BodyBounds, selectedRegion.FormattedSubject);

                    // The selection markers above and below the item are drawn only together with
                    // a non-empty colour block.
                    if (selectedRegion.ColorBlockBounds != Rectangle.Empty)
                    {
                        RendererCache.Current.AppointmentSelected.DrawBox(
                            e.Graphics, Font, 
                            selectedRegion.ColorBlockBounds, selectedRegion.Appointment.ColorBlockBrush);
                        RendererCache.Current.AppointmentSelected.DrawBox(
                            e.Graphics, Font, 
                            selectedRegion.SelectTopBounds, selectedRegion.Appointment.ColorBlockBrush);
                        RendererCache.Current.AppointmentSelected.DrawBox(
                            e.Graphics, Font, 
                            selectedRegion.SelectBottomBounds, selectedRegion.Appointment.ColorBlockBrush);
                    }
                }
            }
        }
    }
}
