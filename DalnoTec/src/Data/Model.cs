/*
 * Entity classes for account types and accounts. Each type_acc holds a set of accounts, and each
 * account points back to its type_acc. An account also holds collections of images, invoices,
 * journals, vouchers, profiles, schedules, items, sub-accounts and category links. The
 * constructors create empty sets, so code can add to these collections on a new object without
 * null checks.
 */
using DalnoTec.Properties;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DalnoTec.Data
{
    [MetadataType(typeof(TypeAccMetaData))]
    public class type_acc
    {
        /// <summary>
        /// Exposes the same text as ToString through a read-only property, so it can be named as a
        /// display member when binding.
        /// </summary>
        public string Display { get
            {
                return this.ToString();
            }
        }
        /// <summary>
        /// Picks the name by the current UI culture setting: with CultureUI "ar", TID 3 shows as "3
        /// : " followed by NameAr, and with any other value as "3 : " followed by Name.
        /// </summary>
        public override string ToString() => $"{TID} : {(Settings.Default.CultureUI == "ar" ? NameAr : Name)}";

        /// <summary>
        /// Starts with an empty set so that adding an account to a new type needs no null check.
        /// </summary>
        public type_acc()
        {
            this.accounts = new HashSet<account>();
        }

        public int TID { get; set; }
        public string Name { get; set; }
        public string NameAr { get; set; }
        public int GenID { get; set; }

        public virtual ICollection<account> accounts { get; set; }
    }
    public class TypeAccMetaData
    {

    }

    public class account
    {
        /// <summary>
        /// Every collection starts as an empty HashSet, so a new account can be filled before it is
        /// saved.
        /// </summary>
        public account()
        {
            this.images = new HashSet<image>();
            this.invoices = new HashSet<invoice>();
            this.invoices1 = new HashSet<invoice>();
            this.items = new HashSet<item>();
            this.journals = new HashSet<journal>();
            this.journals1 = new HashSet<journal>();
            this.profiles = new HashSet<profile>();
            this.profile_medical = new HashSet<profile_medical>();
            this.saccounts = new HashSet<saccount>();
            this.schedules = new HashSet<schedule>();
            this.vouchers = new HashSet<voucher>();
            this.vouchers1 = new HashSet<voucher>();
            this.account_category = new HashSet<account_category>();
        }
 
        public int AID { get; set; }
        public int TID { get; set; }
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Stored as an int, not a bool.
        /// </summary>
        public int Active { get; set; }
        public double Percentage { get; set; }
        public double Debit { get; set; }
        public double Credit { get; set; }
        public double Balance { get; set; }
    
        public virtual System.Collections.Generic.ICollection<image> images { get; set; }
        public virtual System.Collections.Generic.ICollection<invoice> invoices { get; set; }
        /// <summary>
        /// Same-typed pairs such as invoices and invoices1 are separate sets, so an entity added to
        /// one does not appear in the other.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<invoice> invoices1 { get; set; }
        public virtual System.Collections.Generic.ICollection<item> items { get; set; }
        public virtual System.Collections.Generic.ICollection<journal> journals { get; set; }
        public virtual System.Collections.Generic.ICollection<journal> journals1 { get; set; }
        public virtual System.Collections.Generic.ICollection<profile> profiles { get; set; }
        public virtual System.Collections.Generic.ICollection<profile_medical> profile_medical { get; set; }
        public virtual System.Collections.Generic.ICollection<saccount> saccounts { get; set; }
        public virtual System.Collections.Generic.ICollection<schedule> schedules { get; set; }
        public virtual type_acc type_acc { get; set; }
        public virtual System.Collections.Generic.ICollection<voucher> vouchers { get; set; }
        public virtual System.Collections.Generic.ICollection<voucher> vouchers1 { get; set; }
        public virtual System.Collections.Generic.ICollection<account_category> account_category { get; set; }
    }
}
