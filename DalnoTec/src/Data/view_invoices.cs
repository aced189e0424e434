/*
 * Flattens an invoice header for display. Each id (AID, AAID, currency, user, department, contact,
 * doctor, VAT and transaction type) comes with its name, beside the same amount fields that
 * invoice has.
 */
namespace DalnoTec.Data
{
    using System;
    
    public partial class view_invoices
    {
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public string TypeAr { get; set; }
        /// <summary>
        /// The property name must match the mapped column, so its spelling stays as it is unless
        /// the mapping changes with it.
        /// </summary>
        public string TypreEn { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        public string Notes { get; set; }
        public int AID { get; set; }
        /// <summary>
        /// Account1 goes with AID and Account2 goes with AAID, which mirrors the two account
        /// references on invoice.
        /// </summary>
        public string Account1 { get; set; }
        public int AAID { get; set; }
        public string Account2 { get; set; }
        public int CurrID { get; set; }
        public string Currency { get; set; }
        public double CurrRate { get; set; }
        public double Gross { get; set; }
        public double Discount { get; set; }
        public double Others { get; set; }
        public double Vat { get; set; }
        public double Total { get; set; }
        public int Closed { get; set; }
        public int UID { get; set; }
        public string Username { get; set; }
        public int Dept_ID { get; set; }
        public string Department { get; set; }
        public int Contact_ID { get; set; }
        public string Contact { get; set; }
        /// <summary>
        /// Doctor_ID and Doctor come only from the view, because invoice holds a Doctor_ID int but
        /// has no navigation property for it.
        /// </summary>
        public int Doctor_ID { get; set; }
        public string Doctor { get; set; }
        public int Vat_ID { get; set; }
        public string VatName { get; set; }
        public double CurrRate2 { get; set; }
        public double Percentage { get; set; }
    }
}
