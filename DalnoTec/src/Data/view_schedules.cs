/*
 * Flattens one schedule for display. It adds the client's name, mobile, phone and address and the
 * service text, beside the schedule's own times, flags and TranxNb.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class view_schedules
    {
        public int ID { get; set; }
        public int AID { get; set; }
        public string Client { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string ServiceID { get; set; }
        public string Service { get; set; }
        public System.DateTime Date { get; set; }
        /// <summary>
        /// DateStart is a separate column beside Date, StartTime and EndTime, and the schedule
        /// class has no property that matches it.
        /// </summary>
        public System.DateTime DateStart { get; set; }
        public System.DateTime StartTime { get; set; }
        public System.DateTime EndTime { get; set; }
        public string Notes { get; set; }
        public int Active { get; set; }
        public int Paid { get; set; }
        public string TranxNb { get; set; }
        public string Color { get; set; }
        public int Reminder { get; set; }
        public int Canceled { get; set; }
    }
}
