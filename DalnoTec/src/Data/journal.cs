/*
 * Holds a journal entry: a single Amount in a currency with two rates, two account references (AID
 * and AAID), due date, notes and user. It can link to an invoice and a voucher, and it owns a
 * collection of saccount rows.
 */
namespace DalnoTec.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class journal
    {
        public journal()
        {
            // Because saccounts starts empty rather than null, lines can be attached before the
            // journal is saved.
            saccounts = new HashSet<saccount>();
        }
    
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        /// <summary>
        /// Amount is one signed-free figure shared by both accounts on the row. This differs from
        /// saccount, which splits each line into Debit and Credit.
        /// </summary>
        public double Amount { get; set; }
        public int CurrID { get; set; }
        public double CurrRate { get; set; }
        public int AID { get; set; }
        public int AAID { get; set; }
        public int UID { get; set; }
        public string Notes { get; set; }
        public double CurrRate2 { get; set; }
    
        /// <summary>
        /// The two account references have the same type, and the mapping ties each one to AID or
        /// AAID.
        /// </summary>
        public virtual account account { get; set; }
        public virtual account account1 { get; set; }
        public virtual currency currency { get; set; }
        public virtual invoice invoice { get; set; }
        public virtual type_tranx type_tranx { get; set; }
        public virtual user user { get; set; }
        /// <summary>
        /// This collection is the other end of saccount.journal, so lines added here point back to
        /// this journal.
        /// </summary>
        public virtual ICollection<saccount> saccounts { get; set; }
        public virtual voucher voucher { get; set; }
    }
}
