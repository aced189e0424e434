/*
 * Holds a currency's name and rate, together with every invoice, item line, journal, saccount row
 * and voucher that references it.
 */
namespace DalnoTec.Data
{
    using System.Collections.Generic;
    
    public partial class currency
    {
        /// <summary>
        /// Because each collection starts empty rather than null, related rows can be attached
        /// before the currency is saved.
        /// </summary>
        public currency()
        {
            invoices = new HashSet<invoice>();
            items = new HashSet<item>();
            journals = new HashSet<journal>();
            saccounts = new HashSet<saccount>();
            vouchers = new HashSet<voucher>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Rate is a double, so amounts converted with it are subject to binary floating-point
        /// rounding. For example, 0.1 has no exact double value.
        /// </summary>
        public double Rate { get; set; }
    
        public virtual ICollection<invoice> invoices { get; set; }
        public virtual ICollection<item> items { get; set; }
        public virtual ICollection<journal> journals { get; set; }
        public virtual ICollection<saccount> saccounts { get; set; }
        public virtual ICollection<voucher> vouchers { get; set; }
    }
}
