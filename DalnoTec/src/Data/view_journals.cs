/*
 * Flattens a journal entry for display. Its two account ids come with Account1 and Account2 names,
 * and the currency, user and transaction type ids come with their names, beside the amount and the
 * two rates.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class view_journals
    {
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public string TypeAr { get; set; }
        public string TypeEn { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        public double Amount { get; set; }
        public int CurrID { get; set; }
        public string Currency { get; set; }
        public double CurrRate { get; set; }
        public int AID { get; set; }
        /// <summary>
        /// Account1 goes with AID and Account2 goes with AAID, which mirrors the two account
        /// references on journal.
        /// </summary>
        public string Account1 { get; set; }
        public int AAID { get; set; }
        public string Account2 { get; set; }
        public int UID { get; set; }
        public string Username { get; set; }
        public string Notes { get; set; }
        public double CurrRate2 { get; set; }
    }
}
