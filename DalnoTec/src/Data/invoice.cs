/*
 * Holds an invoice header: its dates, currency and rates, the amounts Gross, Discount, Others, Vat
 * and Total, a Closed int, and ids with navigation properties for two accounts, contact,
 * department, user, transaction type and journal, plus its item lines. The class declares no ID
 * property, and its key comes from the mapping.
 */
namespace DalnoTec.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class invoice
    {
        /// <summary>
        /// Because items starts empty rather than null, lines can be added to a new invoice before
        /// it is saved.
        /// </summary>
        public invoice()
        {
            items = new HashSet<item>();
        }
    
        public string TranxNb { get; set; }
        public int Ref { get; set; }
        public int TranxID { get; set; }
        public System.DateTime Date { get; set; }
        public System.DateTime DueDate { get; set; }
        public string Notes { get; set; }
        public int AID { get; set; }
        public int AAID { get; set; }
        public int CurrID { get; set; }
        public double CurrRate { get; set; }
        /// <summary>
        /// The amount fields are separate doubles. Nothing in this class keeps Total in step with
        /// Gross, Discount, Others and Vat, so code that changes one of them has to recompute the
        /// others.
        /// </summary>
        public double Gross { get; set; }
        public double Discount { get; set; }
        public double Others { get; set; }
        public double Vat { get; set; }
        public double Total { get; set; }
        /// <summary>
        /// Closed is an int, not a bool, so nothing here limits it to 0 and 1.
        /// </summary>
        public int Closed { get; set; }
        public int UID { get; set; }
        public int Dept_ID { get; set; }
        public int Contact_ID { get; set; }
        public int Doctor_ID { get; set; }
        public double Percentage { get; set; }
        public int Vat_ID { get; set; }
        public double CurrRate2 { get; set; }
    
        /// <summary>
        /// The two references have the same type, and the mapping ties each one to AID or AAID.
        /// </summary>
        public virtual account account { get; set; }
        public virtual account account1 { get; set; }
        public virtual contact contact { get; set; }
        public virtual currency currency { get; set; }
        public virtual department department { get; set; }
        public virtual type_tranx type_tranx { get; set; }
        public virtual user user { get; set; }
        public virtual ICollection<item> items { get; set; }
        /// <summary>
        /// journal is a single reference, not a collection, so this model allows at most one
        /// journal per invoice.
        /// </summary>
        public virtual journal journal { get; set; }
    }
}
