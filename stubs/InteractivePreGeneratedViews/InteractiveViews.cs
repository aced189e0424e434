// Stand-in for InteractivePreGeneratedViews (EFInteractiveViews, not served on NuGet): keeps the
// mapping views that Entity Framework 6 generates for a context in an XML file, so later starts read
// them instead of generating them again. A file written for another model is ignored and rewritten.
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.MappingViews;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace InteractivePreGeneratedViews
{
    public static class InteractiveViews
    {
        /// <summary>Makes the context's model take its mapping views from the given factory.</summary>
        public static void SetViewCacheFactory(DbContext context, DbMappingViewCacheFactory viewCacheFactory)
        {
            var mappings = (StorageMappingItemCollection)((IObjectContextAdapter)context).ObjectContext
                .MetadataWorkspace.GetItemCollection(DataSpace.CSSpace);
            if (viewCacheFactory is FileViewCacheFactory file) file.Mappings = mappings;
            mappings.MappingViewCacheFactory = viewCacheFactory;
        }
    }

    public class FileViewCacheFactory : DbMappingViewCacheFactory
    {
        private readonly string _path;
        internal StorageMappingItemCollection Mappings;

        public FileViewCacheFactory(string path)
        {
            _path = path;
        }

        public override DbMappingViewCache Create(string conceptualModelContainerName, string storeModelContainerName)
        {
            return new FileViewCache(_path, Mappings, conceptualModelContainerName, storeModelContainerName);
        }

        /// <summary>
        /// The file holds one &lt;view extent="Container.Set"&gt; element with Entity SQL per entity set or
        /// association set, under a root that carries the model's mapping hash.
        /// </summary>
        private class FileViewCache : DbMappingViewCache
        {
            private readonly Dictionary<string, string> _views = new Dictionary<string, string>();

            public FileViewCache(string path, StorageMappingItemCollection mappings, string conceptual, string store)
            {
                MappingHashValue = mappings.ComputeMappingHashValue(conceptual, store);
                if (File.Exists(path))
                {
                    var root = XDocument.Load(path).Root;
                    if ((string)root.Attribute("hash") == MappingHashValue)
                        foreach (var v in root.Elements("view")) _views[(string)v.Attribute("extent")] = v.Value;
                }
                if (_views.Count > 0) return;

                var errors = new List<EdmSchemaError>();
                foreach (var v in mappings.GenerateViews(conceptual, store, errors))
                    _views[Key(v.Key)] = v.Value.EntitySql;
                if (errors.Count > 0) return;
                new XDocument(new XElement("views", new XAttribute("hash", MappingHashValue),
                    _views.Select(v => new XElement("view", new XAttribute("extent", v.Key), new XCData(v.Value))))).Save(path);
            }

            public override string MappingHashValue { get; }

            public override DbMappingView GetView(EntitySetBase extent)
            {
                return _views.TryGetValue(Key(extent), out var sql) ? new DbMappingView(sql) : null;
            }

            private static string Key(EntitySetBase extent) => extent.EntityContainer.Name + "." + extent.Name;
        }
    }
}
