/*
 * Defines data-contract models for a shared content item and its key/value metadata entries, in
 * full and condensed forms, each with value equality, a matching hash code and a
 * property-by-property diff. Every diff follows one pattern: a public overload starts an empty
 * ModelObjectDiff with no path prefix, and an internal overload adds one entry per differing
 * property under a dotted path. SharedContentCondensed compares its metadata by matching entries
 * on ID and passing each matched pair to the internal SharedContentMetaData.GetDiff, which shares
 * the same ModelObjectDiff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Backend.SDK.Model.Common;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Members are serialized under their DataMember names, not their C# names, so changing a Name
    /// string changes the serialized form.
    /// </summary>
    [DataContract]
    public class SharedContentCondensed : AbstractCondensedRepositoryRootObject
    {
                [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "uri")]
        public string Uri { get; set; }

        [DataMember(Name = "metaData")]
        public List<SharedContentMetaData> MetaData { get; set; }

        public SharedContentCondensed()
        {
            // Strings start empty and MetaData starts as an empty list, so a new object has no
            // null members for Equals, GetHashCode or GetDiff to handle.
            ID = new System.Guid();
            Name = "";
            Type = "";
            Description = "";
            Uri = "";
            MetaData = new List<SharedContentMetaData>();
        }

        public override bool Equals(object obj)
        {
            // The static Equals(a, b) calls treat two nulls as equal and one null as unequal
            // before comparing strings. MetaData is compared by ID: the counts must match, and
            // every joined pair must have both sides present and equal. List order therefore does
            // not matter, but a missing or extra ID makes the objects unequal.
            var y = obj as SharedContentCondensed;
            return 
                y != null && 
                base.Equals(y) && 
                Equals(Name, y.Name) &&
                Equals(Type, y.Type) &&
                Equals(Description, y.Description) &&
                Equals(Uri, y.Uri) &&
                (MetaData != null ? (y.MetaData != null && MetaData.Count == y.MetaData.Count && MetaData.FullOuterJoin(y.MetaData, ikey => ikey.ID).All(el => el.Left != null && el.Right != null && el.Left.Equals(el.Right))) : y.MetaData == null);
        }

        public override int GetHashCode()
        {
            // Because * binds tighter than ^, each part is multiplied by 397 and then XORed. The
            // MetaData fold XORs each element's hash times 397, so the result does not depend on
            // order, which matches the order-free Equals. For hashes a and b, either order yields
            // (a*397) ^ (b*397).
            return 
                base.GetHashCode() ^
                (Name != null ? Name.GetHashCode() : 0)* 397 ^
                (Type != null ? Type.GetHashCode() : 0) * 397 ^
                (Description != null ? Description.GetHashCode() : 0) * 397 ^
                (Uri != null ? Uri.GetHashCode() : 0) * 397 ^
                (MetaData != null ? MetaData.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0);
        }
        #region Difference checking

        public static ModelObjectDiff GetDiff(SharedContentCondensed x1, SharedContentCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SharedContentCondensed x1, SharedContentCondensed x2)
        {
            // x1 and x2 are dereferenced without a null check, so both must be non-null.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!Equals(x1.Name, x2.Name)) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!Equals(x1.Type, x2.Type)) diff.Add(propertyNamePath + "Type", new PropertyValues<string>(x1.Type, x2.Type));
            if (!Equals(x1.Description, x2.Description)) diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));
            if (!Equals(x1.Uri, x2.Uri)) diff.Add(propertyNamePath + "Uri", new PropertyValues<string>(x1.Uri, x2.Uri));
            // If MetaData is null on only one side, a single IsNull entry records the two flags,
            // and no items are compared.
            if (x1.MetaData == null && x2.MetaData != null || x1.MetaData != null && x2.MetaData == null)
                diff.Add(propertyNamePath + "MetaData.IsNull", new PropertyValues<bool>(x1.MetaData == null, x2.MetaData == null));
            if (x1.MetaData != null && x2.MetaData != null)
            {
                // Joining on ID and grouping on whether both sides are present gives at most two
                // groups. Matched pairs recurse with a prefix such as MetaData[<id>]., so their
                // entries read like MetaData[<id>].Value. Unmatched items are counted, not listed:
                // if x1 holds IDs A and B and x2 holds B and C, B is diffed and one DiffCount
                // entry records (1, 1).
                var matches = x1.MetaData.FullOuterJoin(x2.MetaData, x => x.ID).GroupBy(x => x.Left != null && x.Right != null);
                foreach (var group in matches)
                {
                    if (group.Key)
                        group.ToList().ForEach(match => SharedContentMetaData.GetDiff(diff, propertyNamePath + "MetaData[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "MetaData.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
                }
            }
            return diff;

        }
        #endregion
    }


    [DataContract]
    public class SharedContentMetaData : AbstractRepositoryObject
    {
                /// <summary>
                /// The three properties marked InCondensed (ID, Key and Value) are the same three
                /// that SharedContentMetaDataCondensed carries.
                /// </summary>
                [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [InCondensed]
        [DataMember(Name = "key")]
        public string Key { get; set; }

        [InCondensed]
        [DataMember(Name = "value")]
        public string Value { get; set; }

        public SharedContentMetaData()
        {
            ID = new System.Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Key = "";
            Value = "";
        }

        public override bool Equals(object obj)
        {
            // Only Key and Value are compared here; everything else is left to base.Equals,
            // whereas GetDiff lists the dates and ModifiedByUserName explicitly.
            var y = obj as SharedContentMetaData;
            return 
                y != null && 
                base.Equals(y) && 
                Equals(Key, y.Key) && 
                Equals(Value, y.Value);
        }

        public override int GetHashCode()
        {
            return 
                base.GetHashCode() ^
                (Key != null ? Key.GetHashCode() : 0)* 397 ^
                (Value != null ? Value.GetHashCode() : 0) * 397;
        }
        #region Difference checking

        public static ModelObjectDiff GetDiff(SharedContentMetaData x1, SharedContentMetaData x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Used both directly and from SharedContentCondensed.GetDiff. The caller's prefix already
        /// ends in a dot, so each name here is appended as a bare property name.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SharedContentMetaData x1, SharedContentMetaData x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!Equals(x1.ModifiedByUserName, x2.ModifiedByUserName)) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!Equals(x1.Key, x2.Key)) diff.Add(propertyNamePath + "Key", new PropertyValues<string>(x1.Key, x2.Key));
            if (!Equals(x1.Value, x2.Value)) diff.Add(propertyNamePath + "Value", new PropertyValues<string>(x1.Value, x2.Value));
            return diff;

        }
        #endregion
    }

    [DataContract]
    public class SharedContentMetaDataCondensed : AbstractCondensedRepositoryObject
    {
                /// <summary>
                /// Holds only the ID, Key and Value of a metadata entry, under the same serialized
                /// names as SharedContentMetaData.
                /// </summary>
                [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "key")]
        public string Key { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }

        public SharedContentMetaDataCondensed()
        {
            ID = new System.Guid();
            Key = "";
            Value = "";
        }

        public override bool Equals(object obj)
        {
            var y = obj as SharedContentMetaDataCondensed;
            return 
                y != null && 
                base.Equals(y) && 
                Equals(Key, y.Key) && 
                Equals(Value, y.Value);
        }

        /// <summary>
        /// Uses the same scheme as the full metadata class: the Key and Value hashes are each
        /// multiplied by 397 and XORed with the base hash, and a null string contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            return 
                base.GetHashCode() ^
                (Key != null ? Key.GetHashCode() : 0)* 397 ^
                (Value != null ? Value.GetHashCode() : 0) * 397;
        }
        #region Difference checking

        public static ModelObjectDiff GetDiff(SharedContentMetaDataCondensed x1, SharedContentMetaDataCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// There are no dates or user name here, so an unchanged diff means ID, Key and Value all
        /// match.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SharedContentMetaDataCondensed x1, SharedContentMetaDataCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!Equals(x1.Key, x2.Key)) diff.Add(propertyNamePath + "Key", new PropertyValues<string>(x1.Key, x2.Key));
            if (!Equals(x1.Value, x2.Value)) diff.Add(propertyNamePath + "Value", new PropertyValues<string>(x1.Value, x2.Value));
            return diff;

        }
        #endregion
    }
}
