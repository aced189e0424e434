/*
 * Flattens one saccount line for display, adding the account, currency, department, contact and
 * transaction-type names beside their ids.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class view_saccounts
    {
        public int ID { get; set; }
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public string TypeAr { get; set; }
        public string TypeEn { get; set; }
        public int AID { get; set; }
        public string Account { get; set; }
        public double Debit { get; set; }
        public double Credit { get; set; }
        public string Notes { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        public int CurrID { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// This view names its rate columns Rate and Rate2, whereas saccount uses CurrRate and
        /// CurrRate2, so code that copies between the two must map these names by hand.
        /// </summary>
        public double Rate { get; set; }
        public int Dept_ID { get; set; }
        public string Department { get; set; }
        public int Contact_ID { get; set; }
        public string Contact { get; set; }
        public double Rate2 { get; set; }
    }
}
