/*
 * Holds one appointment for an account: a ServiceID, the date with start and end times, notes,
 * colour, the linked TranxNb and the int flags Active, Paid, Reminder and Canceled. It also
 * carries references to the account and to a stock row.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class schedule
    {
        public int ID { get; set; }
        public int AID { get; set; }
        /// <summary>
        /// ServiceID is a string, the same type as stock.Item, and the class carries a stock
        /// reference.
        /// </summary>
        public string ServiceID { get; set; }
        public System.DateTime Date { get; set; }
        /// <summary>
        /// StartTime and EndTime are full DateTime values stored beside a separate Date.
        /// </summary>
        public System.DateTime StartTime { get; set; }
        public System.DateTime EndTime { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Active, Paid, Reminder and Canceled are ints, not bools, so nothing here limits them to
        /// 0 and 1.
        /// </summary>
        public int Active { get; set; }
        public string Color { get; set; }
        public int Paid { get; set; }
        public string TranxNb { get; set; }
        public int Reminder { get; set; }
        public int Canceled { get; set; }
    
        public virtual account account { get; set; }
        public virtual stock stock { get; set; }
    }
}
