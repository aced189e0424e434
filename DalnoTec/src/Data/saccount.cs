/*
 * Holds one account line with separate Debit and Credit amounts, its dates, notes, currency and
 * two rates, department and contact ids, and a transaction type. It belongs to a journal through
 * the journal reference.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class saccount
    {
        public int ID { get; set; }
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public int AID { get; set; }
        /// <summary>
        /// Debit and Credit are separate non-nullable doubles, so a line on one side still stores 0
        /// on the other.
        /// </summary>
        public double Debit { get; set; }
        public double Credit { get; set; }
        public string Notes { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        public int CurrID { get; set; }
        public double CurrRate { get; set; }
        public int Dept_ID { get; set; }
        public int Contact_ID { get; set; }
        public double CurrRate2 { get; set; }
    
        public virtual account account { get; set; }
        public virtual contact contact { get; set; }
        public virtual currency currency { get; set; }
        public virtual department department { get; set; }
        /// <summary>
        /// This reference is the other end of journal.saccounts.
        /// </summary>
        public virtual journal journal { get; set; }
        public virtual type_tranx type_tranx { get; set; }
    }
}
