// Stand-in for the MySQL EF6 provider manifest (MySql.Data.EntityFramework, not served): maps the
// MySQL store types of an SSDL to EDM types and back.
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Text;
using System.Xml;

namespace MySql.Data.MySqlClient
{
    public class MySqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public MySqlProviderManifest(string manifestToken) : base(ReadManifest())
        {
            Token = manifestToken;
        }

        public string Token { get; }

        private static XmlReader ReadManifest()
        {
            var stream = typeof(MySqlProviderManifest).Assembly
                .GetManifestResourceStream("MySql.Data.EntityFramework.MySqlProviderManifest.xml");
            return XmlReader.Create(stream);
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Only the run-time part is here; the design-time store schema is not.
            throw new ProviderIncompatibleException("The MySQL provider has no " + informationType + ".");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var name = storeType.EdmType.Name.ToLowerInvariant();
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType) storeType.EdmType).PrimitiveTypeKind);
            switch (edm.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                {
                    var fixedLength = name == "char" || name == "nchar";
                    if (storeType.Facets.TryGetValue("MaxLength", false, out var max) && !max.IsUnbounded && max.Value != null
                        && Convert.ToInt64(max.Value) < int.MaxValue)
                        return TypeUsage.CreateStringTypeUsage(edm, true, fixedLength, Convert.ToInt32(max.Value));
                    return TypeUsage.CreateStringTypeUsage(edm, true, fixedLength);
                }
                case PrimitiveTypeKind.Binary:
                {
                    var fixedLength = name == "binary";
                    if (storeType.Facets.TryGetValue("MaxLength", false, out var max) && !max.IsUnbounded && max.Value != null
                        && Convert.ToInt64(max.Value) < int.MaxValue)
                        return TypeUsage.CreateBinaryTypeUsage(edm, fixedLength, Convert.ToInt32(max.Value));
                    return TypeUsage.CreateBinaryTypeUsage(edm, fixedLength);
                }
                case PrimitiveTypeKind.Decimal:
                {
                    if (storeType.Facets.TryGetValue("Precision", false, out var p) && p.Value != null
                        && storeType.Facets.TryGetValue("Scale", false, out var s) && s.Value != null)
                        return TypeUsage.CreateDecimalTypeUsage(edm, Convert.ToByte(p.Value), Convert.ToByte(s.Value));
                    return TypeUsage.CreateDecimalTypeUsage(edm);
                }
                case PrimitiveTypeKind.DateTime:
                case PrimitiveTypeKind.Time:
                case PrimitiveTypeKind.DateTimeOffset:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType) edmType.EdmType).PrimitiveTypeKind;
            string name;
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: name = "bool"; break;
                case PrimitiveTypeKind.Byte: name = "utinyint"; break;
                case PrimitiveTypeKind.SByte: name = "tinyint"; break;
                case PrimitiveTypeKind.Int16: name = "smallint"; break;
                case PrimitiveTypeKind.Int32: name = "int"; break;
                case PrimitiveTypeKind.Int64: name = "bigint"; break;
                case PrimitiveTypeKind.Single: name = "float"; break;
                case PrimitiveTypeKind.Double: name = "double"; break;
                case PrimitiveTypeKind.Decimal:
                {
                    byte p = 10, s = 0;
                    if (edmType.Facets.TryGetValue("Precision", false, out var pf) && pf.Value != null) p = Convert.ToByte(pf.Value);
                    if (edmType.Facets.TryGetValue("Scale", false, out var sf) && sf.Value != null) s = Convert.ToByte(sf.Value);
                    return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["decimal"], p, s);
                }
                case PrimitiveTypeKind.DateTime: name = "datetime"; break;
                case PrimitiveTypeKind.Time: name = "time"; break;
                case PrimitiveTypeKind.DateTimeOffset: name = "timestamp"; break;
                case PrimitiveTypeKind.Guid: name = "guid"; break;
                case PrimitiveTypeKind.String:
                {
                    var fixedLength = edmType.Facets.TryGetValue("FixedLength", false, out var ff) && ff.Value is bool b && b;
                    if (edmType.Facets.TryGetValue("MaxLength", false, out var mf) && !mf.IsUnbounded && mf.Value != null)
                    {
                        var len = Convert.ToInt32(mf.Value);
                        return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType[fixedLength ? "char" : "varchar"], true, fixedLength, len);
                    }
                    return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["longtext"], true, false);
                }
                case PrimitiveTypeKind.Binary:
                {
                    if (edmType.Facets.TryGetValue("MaxLength", false, out var mf) && !mf.IsUnbounded && mf.Value != null)
                        return TypeUsage.CreateBinaryTypeUsage(StoreTypeNameToStorePrimitiveType["varbinary"], false, Convert.ToInt32(mf.Value));
                    return TypeUsage.CreateBinaryTypeUsage(StoreTypeNameToStorePrimitiveType["longblob"], false);
                }
                default:
                    throw new NotSupportedException("No MySQL type for " + kind + ".");
            }
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        public override bool SupportsInExpression() => true;

        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '\\';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            var sb = new StringBuilder();
            foreach (var c in argument)
            {
                if (c == '\\' || c == '%' || c == '_') sb.Append('\\');
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
