/*
 * Holds a contact's name, address and notes, together with the invoices, item lines, saccount rows
 * and vouchers that reference it.
 */
namespace DalnoTec.Data
{
    using System.Collections.Generic;
    
    public partial class contact
    {
        /// <summary>
        /// Because each collection starts empty rather than null, a new contact can gather related
        /// rows before it is saved.
        /// </summary>
        public contact()
        {
            invoices = new HashSet<invoice>();
            items = new HashSet<item>();
            saccounts = new HashSet<saccount>();
            vouchers = new HashSet<voucher>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Notes { get; set; }
    
        /// <summary>
        /// These collections are virtual, so when lazy loading is on, reading one on a tracked
        /// contact can run a database query.
        /// </summary>
        public virtual ICollection<invoice> invoices { get; set; }
        public virtual ICollection<item> items { get; set; }
        public virtual ICollection<saccount> saccounts { get; set; }
        public virtual ICollection<voucher> vouchers { get; set; }
    }
}
