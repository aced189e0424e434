/*
 * Drives the week, month and day schedule controls without showing them on screen. Each test sizes
 * a control, paints it once onto a bitmap and reads back the day regions the paint laid out. It
 * then sends mouse and key events through the protected Control handlers, reached by reflection.
 * The double-click and drag helpers subscribe to the create and move events and return the date
 * those events carried, or null if neither fired. Region and appointment bounds only exist after a
 * paint, so Paint must run before any helper takes a point from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DalraZo;
using DalraZo.Data;
using DalraZo.Region;
using Xunit;

namespace DalnoTec.Tests
{
    public class DalraZoTests
    {
        /// <summary>
        /// 6 March 2024 is a Wednesday, at 15:00. Its week, as the tests read it, runs from Monday
        /// 4 March (days[0]) to Sunday 10 March (days[6]).
        /// </summary>
        private static readonly DateTime Wednesday = new DateTime(2024, 3, 6, 15, 0, 0);

        private static void Call(Control c, string method, EventArgs e)
        {
            // The handlers are protected members of Control, so they are found by name with
            // NonPublic binding and invoked with the event args as the only argument.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] {e});
        }

        // Paints once, as the screen does; layout and appointment bounds come from this pass.
        private static List<BaseRegion> Paint(BaseScheduleControl c, params Appointment[] apps)
        {
            // The appointment list is replaced only when appointments are passed. A repaint with
            // none keeps the list the control already holds.
            if (apps.Length > 0)
            {
                var list = new AppointmentList();
                list.AddRange(apps);
                c.Appointments = list;
            }
            // The bitmap matches the control's size, so the paint covers the whole client
            // rectangle.
            using (var bmp = new Bitmap(c.Width, c.Height))
            using (var g = Graphics.FromImage(bmp))
                Call(c, "OnPaint", new PaintEventArgs(g, c.ClientRectangle));
            // DayRegions is not public. The list returned is the one the paint just filled.
            return (List<BaseRegion>) typeof(BaseScheduleControl)
                .GetProperty("DayRegions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
        }

        private static Point Center(Rectangle r) => new Point(r.X + r.Width/2, r.Y + r.Height/2);
        /// <summary>
        /// The point is 5 pixels inside the body's left edge, at the given fraction of the body
        /// height, truncated to whole pixels.
        /// </summary>
        private static Point At(DayRegion d, double hourFraction) => new Point(d.BodyBounds.X + 5, d.BodyBounds.Y + (int) (d.BodyBounds.Height*hourFraction));
        private static MouseEventArgs Mouse(Point p, int clicks = 1) => new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0);

        private static DateTime? DoubleClick(BaseScheduleControl c, Point p)
        {
            DateTime? date = null;
            c.AppointmentCreate += (s, e) => date = e.Date;
            Call(c, "OnMouseDoubleClick", Mouse(p, 2));
            return date;
        }

        private static DateTime? Drag(BaseScheduleControl c, Point from, Point to)
        {
            DateTime? date = null;
            c.AppointmentMove += (s, e) => date = e.NewDate;
            // Down on the source point, a move to the target, then up: this full sequence makes a
            // drag, and the move event reports its NewDate.
            Call(c, "OnMouseDown", Mouse(from));
            Call(c, "OnMouseMove", Mouse(to));
            Call(c, "OnMouseUp", Mouse(to));
            return date;
        }

        private static Appointment App(DateTime start, int minutes = 60) =>
            new Appointment {Id = 1, Subject = "a\r\nb", DateStart = start, DateEnd = start.AddMinutes(minutes), ColorBlockBrush = Brushes.Red};

        [Fact]
        public void Week_DragToAnotherDay_KeepsTheTimeOfDay()
        {
            var week = new WeekScheduleControl {Size = new Size(401, 300), Date = Wednesday};
            var days = Paint(week, App(new DateTime(2024, 3, 4, 9, 30, 0)));
            var from = Center(((DayRegion) days[0]).Appointments[0].Bounds);
            // The appointment is dragged from Monday 4 March 9:30 to the body of days[3], Thursday
            // 7 March. The week view changes the date but keeps 9:30.
            Assert.Equal(new DateTime(2024, 3, 7, 9, 30, 0), Drag(week, from, Center(((DayRegion) days[3]).BodyBounds)));
        }

        [Fact]
        public void Week_SundayHiddenAtRunTime_ItsBookingsAreGoneAndTheCellIsSaturday()
        {
            var week = new WeekScheduleControl {Size = new Size(401, 300), Date = Wednesday};
            // Sunday 10 March is days[6]. The centre of its appointment is taken before Sunday is
            // hidden.
            var sunday = Center(((DayRegion) Paint(week, App(new DateTime(2024, 3, 10, 11, 0, 0)))[6]).Appointments[0].Bounds);
            week.WithoutSunday = true;
            week.Date = Wednesday;
            Paint(week);
            // With Sunday hidden, the same point falls in Saturday's cell, so the double-click
            // creates on 9 March at midnight.
            Assert.Equal(new DateTime(2024, 3, 9), DoubleClick(week, sunday));
        }

        [Fact]
        public void Week_NoCalendarDate_DoubleClickCreatesNothing()
        {
            // DateTime.MinValue gives cells with no calendar date, so the create event is not
            // raised.
            var week = new WeekScheduleControl {Size = new Size(401, 300), Date = DateTime.MinValue};
            var days = Paint(week);
            Assert.Null(DoubleClick(week, Center(((DayRegion) days[2]).BodyBounds)));
        }

        [Fact]
        public void Week_DoubleClickAndKeysOnAnAppointment_EditAndDeleteIt()
        {
            var week = new WeekScheduleControl {Size = new Size(401, 300), Date = Wednesday};
            var app = App(new DateTime(2024, 3, 6, 10, 0, 0));
            var p = Center(((DayRegion) Paint(week, app)[2]).Appointments[0].Bounds);
            var raised = new List<string>();
            week.AppointmentEdit += (s, e) => raised.Add("edit " + e.Appointment.Id);
            week.AppointmentDelete += (s, e) => raised.Add("delete " + e.Appointment.Id);
            // A double-click on an appointment raises edit instead of create, so no date is
            // returned.
            Assert.Null(DoubleClick(week, p));
            // The mouse-down selects the appointment, and the Delete key then raises delete for
            // it.
            Call(week, "OnMouseDown", Mouse(p));
            Call(week, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] {"edit 1", "delete 1"}, raised);
        }

        [Fact]
        public void Month_GridStartsOnTheMondayBeforeTheFirst()
        {
            // 1 March 2024 is a Friday, so the grid starts on Monday 26 February. Cell 41 is the
            // 42nd of six rows of seven: 26 February + 41 days = 7 April.
            var month = new MonthScheduleControl {Size = new Size(701, 601), Date = new DateTime(2024, 3, 15)};
            var cells = Paint(month);
            Assert.Equal(new DateTime(2024, 2, 26), DoubleClick(month, Center(cells[0].Bounds)));
            Assert.Equal(new DateTime(2024, 4, 7), DoubleClick(month, Center(cells[41].Bounds)));
        }

        [Fact]
        public void Day_RowsStartAnHourBeforeWorkStart_AndSnapToHalfHours()
        {
            var day = new DayScheduleControl {Size = new Size(300, 500), SingleDay = true, RenderWorkingHoursOnly = true,
                WorkEndHour = 17, WorkStartHour = 9, Date = Wednesday};
            var column = (DayRegion) Paint(day)[0];
            // Rows 8:00 to 17:59, ten hours: 0.36 of the body is 11:36.
            Assert.Equal(new DateTime(2024, 3, 6, 11, 30, 0), DoubleClick(day, At(column, 0.36)));
        }

        [Fact]
        public void DayWeek_DragToAnotherColumnAndHour_StartsAtTheDropSlot()
        {
            // With Sunday hidden there are six columns, Monday to Saturday. The 45-minute
            // appointment starts Monday at 10:00.
            var week = new DayScheduleControl {Size = new Size(800, 500), RenderWorkingHoursOnly = true,
                WorkStartHour = 9, WorkEndHour = 17, WithoutSunday = true, Date = Wednesday};
            var columns = Paint(week, App(new DateTime(2024, 3, 4, 10, 0, 0), 45));
            Assert.Equal(6, columns.Count);
            var from = Center(((DayRegion) columns[0]).Appointments[0].Bounds);
            // columns[3] is Thursday 7 March. 0.62 of the ten rows is 6.2 hours after 8:00, which
            // is 14:12, and that snaps down to the 14:00 slot.
            Assert.Equal(new DateTime(2024, 3, 7, 14, 0, 0), Drag(week, from, At((DayRegion) columns[3], 0.62)));
        }
    }
}
