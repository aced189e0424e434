/*
 * Holds one category row (name, a ShowInStock int and a Type int), the stock rows that reference
 * it and its links to accounts.
 */
namespace DalnoTec.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class category
    {
        /// <summary>
        /// Because each collection starts as an empty HashSet, related rows can be added to a new
        /// category before it is saved, with no null checks.
        /// </summary>
        public category()
        {
            stocks = new HashSet<stock>();
            stocks1 = new HashSet<stock>();
            stocks2 = new HashSet<stock>();
            this.account_category = new System.Collections.Generic.HashSet<account_category>();
        }
    
        public int ID { get; set; }
        public string Name { get; set; }
        public int ShowInStock { get; set; }
        public int Type { get; set; }
    
        /// <summary>
        /// The three stock collections mirror the three category references on stock, and the
        /// mapping decides which collection pairs with which reference.
        /// </summary>
        public virtual ICollection<stock> stocks { get; set; }
        public virtual ICollection<stock> stocks1 { get; set; }
        public virtual ICollection<stock> stocks2 { get; set; }
        public virtual System.Collections.Generic.ICollection<account_category> account_category { get; set; }
    }
}
