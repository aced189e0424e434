/*
 * Holds a transaction type, identified by TranxID, with a TranxCat int, ar and en texts and
 * comments, and collects the invoices, item lines, journals, saccount rows and vouchers of that
 * type.
 */
namespace DalnoTec.Data
{
    using System.Collections.Generic;
    
    public partial class type_tranx
    {
        /// <summary>
        /// Because each collection starts empty rather than null, related rows can be attached
        /// before the type is saved.
        /// </summary>
        public type_tranx()
        {
            invoices = new HashSet<invoice>();
            items = new HashSet<item>();
            journals = new HashSet<journal>();
            saccounts = new HashSet<saccount>();
            vouchers = new HashSet<voucher>();
        }
    
        /// <summary>
        /// The identifier is TranxID, not ID, and invoice, item, journal and saccount each carry a
        /// TranxID int together with a type_tranx reference.
        /// </summary>
        public int TranxID { get; set; }
        public int TranxCat { get; set; }
        public string ar { get; set; }
        public string en { get; set; }
        public string Comments { get; set; }
    
        public virtual ICollection<invoice> invoices { get; set; }
        public virtual ICollection<item> items { get; set; }
        public virtual ICollection<journal> journals { get; set; }
        public virtual ICollection<saccount> saccounts { get; set; }
        public virtual ICollection<voucher> vouchers { get; set; }
    }
}
