/*
 * Exposes the database to the program as an Entity Framework 6 DbContext. Each DbSet property
 * gives query and change-tracking access to one mapped table or view. The two Update methods call
 * database functions through the underlying ObjectContext. The model is not built from the classes
 * in this namespace: the constructor names a configuration entry and OnModelCreating refuses
 * code-first model building, so the mapping has to come from that entry. The partial entity
 * classes alongside it link to one another through virtual navigation properties, which lets a
 * query move from one set into another.
 */
namespace DalnoTec.Data
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public partial class Entities : DbContext
    {
        /// <summary>
        /// Reads the connection string entry named Entities from the application's configuration,
        /// and both the database connection and the model mapping come from that entry.
        /// </summary>
        public Entities()
            : base("name=Entities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops EF from inferring a model from the classes by convention. It is
            // reached only if the context is opened with a connection string that carries no
            // mapping, so a schema change means editing the mapping, not adding fluent
            // configuration here.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext assigns each of these sets when the context is constructed. Making them
        /// virtual lets a subclass or a mocking library replace them.
        /// </summary>
        public virtual DbSet<account> accounts { get; set; }
        public virtual DbSet<category> categories { get; set; }
        public virtual DbSet<clinic_system> clinic_system { get; set; }
        public virtual DbSet<contact> contacts { get; set; }
        public virtual DbSet<currency> currencies { get; set; }
        public virtual DbSet<department> departments { get; set; }
        public virtual DbSet<history> histories { get; set; }
        public virtual DbSet<image> images { get; set; }
        public virtual DbSet<invoice> invoices { get; set; }
        public virtual DbSet<item> items { get; set; }
        public virtual DbSet<journal> journals { get; set; }
        public virtual DbSet<next> nexts { get; set; }
        public virtual DbSet<next_barcode> next_barcode { get; set; }
        public virtual DbSet<option> options { get; set; }
        public virtual DbSet<privilege> privileges { get; set; }
        public virtual DbSet<profile> profiles { get; set; }
        public virtual DbSet<profile_medical> profile_medical { get; set; }
        public virtual DbSet<report> reports { get; set; }
        public virtual DbSet<saccount> saccounts { get; set; }
        public virtual DbSet<schedule> schedules { get; set; }
        public virtual DbSet<setting> settings { get; set; }
        public virtual DbSet<stock> stocks { get; set; }
        public virtual DbSet<translation> translations { get; set; }
        public virtual DbSet<type_acc> type_acc { get; set; }
        public virtual DbSet<type_history> type_history { get; set; }
        public virtual DbSet<type_tranx> type_tranx { get; set; }
        public virtual DbSet<user> users { get; set; }
        public virtual DbSet<voucher> vouchers { get; set; }
        public virtual DbSet<view_accounts> view_accounts { get; set; }
        public virtual DbSet<view_invoices> view_invoices { get; set; }
        public virtual DbSet<view_items> view_items { get; set; }
        public virtual DbSet<view_journals> view_journals { get; set; }
        public virtual DbSet<view_saccounts> view_saccounts { get; set; }
        public virtual DbSet<view_schedules> view_schedules { get; set; }
        public virtual DbSet<view_settings> view_settings { get; set; }
        public virtual DbSet<view_stock> view_stock { get; set; }
        public virtual DbSet<view_vouchers> view_vouchers { get; set; }
        /// <summary>
        /// Links categories and accounts, and category also exposes its rows as a collection, so a
        /// link can be added from either side.
        /// </summary>
        public virtual DbSet<account_category> account_category { get; set; }
    
        /// <summary>
        /// Runs the function import named UpdateAid with the two values and returns the integer
        /// that ExecuteFunction reports, which is the number of rows affected.
        /// </summary>
        public virtual int UpdateAid(Nullable<int> oldAid, Nullable<int> newAid)
        {
            // A null value still produces an int-typed parameter that has no value, so the
            // function receives NULL and EF does not have to infer a type from null.
            var oldAidParameter = oldAid.HasValue ?
                new ObjectParameter("OldAid", oldAid) :
                new ObjectParameter("OldAid", typeof(int));
    
            var newAidParameter = newAid.HasValue ?
                new ObjectParameter("NewAid", newAid) :
                new ObjectParameter("NewAid", typeof(int));
    
            // The name passed here must match a function import in the mapping, or the call
            // throws.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateAid", oldAidParameter, newAidParameter);
        }
    
        /// <summary>
        /// Follows the same pattern as UpdateAid for strings: a null becomes a string-typed
        /// parameter with no value, and the result is the affected-row count.
        /// </summary>
        public virtual int UpdateItem(string oldItem, string newItem)
        {
            var oldItemParameter = oldItem != null ?
                new ObjectParameter("OldItem", oldItem) :
                new ObjectParameter("OldItem", typeof(string));
    
            var newItemParameter = newItem != null ?
                new ObjectParameter("NewItem", newItem) :
                new ObjectParameter("NewItem", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateItem", oldItemParameter, newItemParameter);
        }
    }
}
