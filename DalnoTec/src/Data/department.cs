/*
 * Holds a department's name and notes, together with the invoices, item lines, saccount rows and
 * vouchers that reference it.
 */
namespace DalnoTec.Data
{
    using System.Collections.Generic;
    
    public partial class department
    {
        /// <summary>
        /// Because each collection starts empty rather than null, related rows can be attached
        /// before the department is saved.
        /// </summary>
        public department()
        {
            invoices = new HashSet<invoice>();
            items = new HashSet<item>();
            saccounts = new HashSet<saccount>();
            vouchers = new HashSet<voucher>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
    
        /// <summary>
        /// These are virtual, so reading one may trigger a lazy load from the database.
        /// </summary>
        public virtual ICollection<invoice> invoices { get; set; }
        public virtual ICollection<item> items { get; set; }
        public virtual ICollection<saccount> saccounts { get; set; }
        public virtual ICollection<voucher> vouchers { get; set; }
    }
}
