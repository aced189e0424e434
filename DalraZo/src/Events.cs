using System;
using DalraZo.Data;

namespace DalraZo.Events
{
    /// <summary>
    /// Base of every appointment event. The appointment is fixed at construction and is not checked
    /// for null.
    /// </summary>
    public abstract class AppointmentEventArgs : EventArgs
    {
        protected AppointmentEventArgs(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; }
    }

    public class AppointmentClickEventArgs : AppointmentEventArgs
    {
        public AppointmentClickEventArgs(Appointment appointment) : base(appointment) { }
    }

    public class AppointmentDeleteEventArgs : AppointmentEventArgs
    {
        public AppointmentDeleteEventArgs(Appointment appointment) : base(appointment) { }
    }

    public class AppointmentEditEventArgs : AppointmentEventArgs
    {
        public AppointmentEditEventArgs(Appointment appointment) : base(appointment) { }
    }

    public class AppointmentMoveEventArgs : AppointmentEventArgs
    {
        /// <summary>
        /// The appointment is passed on unchanged; the drop target travels only in NewDate.
        /// </summary>
        public AppointmentMoveEventArgs(Appointment appointment, DateTime newDate) : base(appointment)
        {
            NewDate = newDate;
        }

        /// <summary>
        ///     The start the appointment was dropped on.
        /// </summary>
        public DateTime NewDate { get; }
    }

    public class AppointmentCreateEventArgs : EventArgs
    {
        /// <summary>
        /// A null date is stored as given, so handlers must accept a create request without a slot
        /// start.
        /// </summary>
        public AppointmentCreateEventArgs(DateTime? date)
        {
            Date = date;
        }

        /// <summary>
        ///     The start of the slot that was double-clicked.
        /// </summary>
        public DateTime? Date { get; }
    }
}
