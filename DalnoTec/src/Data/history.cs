/*
 * Records one history entry: a change from FromValue to ToValue with its type, transaction, user,
 * object and the date and time of the change.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class history
    {
        public int HID { get; set; }
        public int TypeId { get; set; }
        public int TranxId { get; set; }
        public System.DateTime Date { get; set; }
        /// <summary>
        /// Time is a TimeSpan kept apart from Date, so the full moment of a change is Date.Date +
        /// Time.
        /// </summary>
        public System.TimeSpan Time { get; set; }
        public int Ref { get; set; }
        /// <summary>
        /// Both values are plain strings, so numbers or dates in them must be formatted when
        /// written and parsed when read.
        /// </summary>
        public string FromValue { get; set; }
        public string ToValue { get; set; }
        public int UID { get; set; }
        public string ObjID { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
    }
}
