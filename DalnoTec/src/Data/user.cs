/*
 * Holds a login user with a username, password, Active int and Privilege string, and collects the
 * invoices, item lines, journals and vouchers that reference that user.
 */
namespace DalnoTec.Data
{
    using System.Collections.Generic;
    
    public partial class user
    {
        /// <summary>
        /// Because each collection starts empty rather than null, related rows can be attached
        /// before the user is saved.
        /// </summary>
        public user()
        {
            invoices = new HashSet<invoice>();
            items = new HashSet<item>();
            journals = new HashSet<journal>();
            vouchers = new HashSet<voucher>();
        }
    
        public int UID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Active is an int, not a bool, so nothing here limits it to 0 and 1.
        /// </summary>
        public int Active { get; set; }
        /// <summary>
        /// Privilege is a single string, not a reference, so this class does not tie it to
        /// privilege rows.
        /// </summary>
        public string Privilege { get; set; }
    
        public virtual ICollection<invoice> invoices { get; set; }
        public virtual ICollection<item> items { get; set; }
        public virtual ICollection<journal> journals { get; set; }
        public virtual ICollection<voucher> vouchers { get; set; }
    }
}
