/*
 * Stamps audit fields on tracked entities just before Entity Framework saves them. SaveChanges
 * gathers added, modified and deleted entries and uses reflection to set CreatedAt/CreatedBy on
 * new entities and UpdatedAt/UpdatedBy on changed ones, using local time and the username from
 * MyInformation.User. It then hands off to the base save. BaseEntity declares those four fields so
 * entities can carry them.
 */
using DalnoTec.Tools;
using Microsoft.Win32;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Management;

namespace DalnoTec
{
    public class DbContext : Data.Entities
    {
        public override int SaveChanges()
        {
            var entities = from e in ChangeTracker.Entries()
                           where e.State is EntityState.Added
                               || (e.State is EntityState.Modified)
                               || (e.State is EntityState.Deleted)
                           select e;
            // Deleted entries match the filter, but no case in the switch handles them, so they
            // are saved without any stamp.
            foreach (var item in entities.ToList())
            {
                var o = item.Entity.GetType();

                switch (item.State)
                {
                    case EntityState.Added:
                        // The property is looked up by name on the entity's runtime type, so any
                        // entity with a property of this name gets stamped, whether or not it
                        // derives from BaseEntity.
                        if (MyHelpers.HasProperty(o, "CreatedAt"))
                        {
                            var prop = o.GetProperty("CreatedAt");
                            if (prop != null)
                                prop.SetValue(item.Entity, DateTime.Now, null);
                        }
                        if (MyHelpers.HasProperty(o, "CreatedBy"))
                        {
                            var prop = o.GetProperty("CreatedBy");
                            if (prop != null)
                                prop.SetValue(item.Entity, MyInformation.User.Username, null);
                        }
                        break;
                    case EntityState.Modified:
                        if (MyHelpers.HasProperty(o, "UpdatedAt"))
                        {
                            var prop = o.GetProperty("UpdatedAt");
                            if (prop != null)
                                prop.SetValue(item.Entity, DateTime.Now, null);
                        }
                        if (MyHelpers.HasProperty(o, "UpdatedBy"))
                        {
                            var prop = item.Entity.GetType().GetProperty("UpdatedBy");
                            if (prop != null)
                                prop.SetValue(item.Entity, MyInformation.User.Username, null);
                        }
                        break;
                }
            }
            // The stamps are set before this call, so they are written in the same save as the
            // change itself.
            return base.SaveChanges();
        }
    }

    public class BaseEntity
    {
        public DateTime? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }

    }
}
