/*
 * Describes a table's type and its list of column definitions as a repository object, with
 * equality, hashing and a property-level diff. Equals and GetHashCode ignore column order by
 * pairing or combining columns without regard to position. GetDiff pairs columns by ID, recurses
 * into TableDefinitionColumn.GetDiff for each matched pair, and summarises unmatched columns as
 * counts.
 */
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using System;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Linq;
using System.Collections.Generic;

namespace Garvovex.Backend.SDK.Model
{
    #region Begin TableDefinition.cs
    [DataContract]
    public class TableDefinition : AbstractRepositoryRootObject
    {
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID {get; set;}
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate {get; set;}
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate {get; set;}
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName {get; set;}
        [DataMember(Name = "type")]
        public string Type {get; set;}
        [DataMember(Name = "columns")]
        public List<TableDefinitionColumn> Columns {get; set;}

        public TableDefinition()
        {
            // Dates start at DateTimeUtilities.SQLMinValue rather than default(DateTime), and
            // Columns starts as an empty list, so a new instance never has null Columns.
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Type = "";
            Columns = new List<TableDefinitionColumn>();
        }

        public override bool Equals(object obj)
        {
            var p = obj as TableDefinition;
            // Columns are matched by ID, so column order does not affect equality; a null
            // p.Columns with non-null Columns returns false, and duplicate
            // column IDs can fail the pairing.
            return p != null && base.Equals(p) && string.Equals(Type, p.Type) && ((Columns != null && p.Columns != null && (Columns.Count == p.Columns.Count && Columns.FullOuterJoin(p.Columns, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))) || (Columns == null && p.Columns == null));
        }

        public override int GetHashCode()
        {
            // XOR is order-independent, so columns with hashes a and b give 0 ^ a*397 ^ b*397 in
            // either order, which keeps hashing consistent with Equals ignoring column order. Null
            // Columns adds 0.
            return base.GetHashCode() ^ (Type != null ? Type.GetHashCode() : 0) * 397 ^ (Columns != null ? Columns.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0);
        }
        public static ModelObjectDiff GetDiff(TableDefinition x1, TableDefinition x2)
        {
            // Starts an empty diff with no prefix, so top-level keys are bare property names.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        #region Internal supporting methods
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TableDefinition x1, TableDefinition x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!string.Equals(x1.ModifiedByUserName, x2.ModifiedByUserName))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!string.Equals(x1.Type, x2.Type))
                diff.Add(propertyNamePath + "Type", new PropertyValues<String>(x1.Type, x2.Type));
            // When exactly one side has a null list, a single Columns.IsNull entry records which
            // side is null, with true meaning null. The per-column comparison below runs only when
            // both lists exist.
            if ((x1.Columns != null && x2.Columns == null) || (x1.Columns == null && x2.Columns != null))
                diff.Add(propertyNamePath + "Columns.IsNull", new PropertyValues<bool>(x1.Columns == null, x2.Columns == null));
            if (x1.Columns != null && x2.Columns != null)
            {
                // Grouping on whether both sides matched yields at most two groups. For example,
                // with x1 columns A, B and x2 columns B, C, B is diffed under the prefix
                // "Columns[<B's ID>].", while A and C fall in the unmatched group and give one
                // DiffCount entry of (1, 1).
                foreach (var columnGroup in x1.Columns.FullOuterJoin(x2.Columns, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (columnGroup.Key)
                        columnGroup.ToList().ForEach(match => TableDefinitionColumn.GetDiff(diff, propertyNamePath + "Columns[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "Columns.DiffCount", new PropertyValues<int>(columnGroup.Count(m => m.Left != null), columnGroup.Count(m => m.Right != null)));
                }
            }
            return diff;
        }
        #endregion
    }
    #endregion
}
