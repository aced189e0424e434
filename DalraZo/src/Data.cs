using System.Collections.Generic;
using System.Drawing;

namespace DalraZo.Data
{
    /// <summary>
    ///     One booking shown by the schedule controls.
    /// </summary>
    public class Appointment
    {
        public int Id { get; set; }
        public string Subject { get; set; }
        public System.DateTime DateStart { get; set; }
        public System.DateTime DateEnd { get; set; }
        public int Active { get; set; }
        public Brush ColorBlockBrush { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>
    ///     The appointments given to a schedule control.
    /// </summary>
    public class AppointmentList : List<Appointment>
    {
        /// <summary>
        ///     Sort by start, then by end.
        /// </summary>
        public void SortAppointments()
        {
            Sort((a, b) =>
            {
                var c = a.DateStart.CompareTo(b.DateStart);
                return c != 0 ? c : a.DateEnd.CompareTo(b.DateEnd);
            });
        }
    }
}
