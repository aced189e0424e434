/*
 * Links an account to a category with a percentage; the account id, category id and percentage may
 * each be null.
 */
using System;

namespace DalnoTec.Data
{
    public class account_category
    {
        public int Id { get; set; }
        public Nullable<int> AccountId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<double> Percentage { get; set; }
    
        public virtual account account { get; set; }
        public virtual category category { get; set; }
    }
}
