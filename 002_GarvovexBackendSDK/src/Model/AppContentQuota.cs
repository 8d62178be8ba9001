/*
 * Models a quota record with two long size limits, on top of the repository root fields and a
 * custom-property list. Equals and GetHashCode combine base equality with both limits and with
 * custom properties, which are treated as an unordered set keyed by ID. GetDiff walks the root
 * fields, the custom properties and then the limits, recording each mismatch into a
 * ModelObjectDiff under a path-prefixed name. Matched custom properties are delegated to
 * CustomPropertyValue.GetDiff, so their changes go into the same diff instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    ///     App Content Quota 
    /// </summary>
    [DataContract]
    public class AppContentQuota : AbstractRepositoryRootObject
    {
        /// <summary>
        ///     AppContentQuota Constructor
        /// </summary>
        public AppContentQuota()
        {
            ID = Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            // The list starts empty rather than null, so comparing two fresh instances adds no
            // CustomProperties.IsNull entry.
            CustomProperties = new List<CustomPropertyValue>();
            MaxFileSize = -1;
            MaxLibrarySize = -1;
        }

        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        [InCondensed]
        [DataMember(Name = "maxFileSize")]
        public long MaxFileSize { get; set; }

        [InCondensed]
        [DataMember(Name = "maxLibrarySize")]
        public long MaxLibrarySize { get; set; }

        public override bool Equals(object obj)
        {
            AppContentQuota test;
            // Custom properties are equal only with the same count and every ID paired with an
            // equal entry on the other side. {A, B} against {B, A} is equal, while {A, B} against
            // {A, C} is not. The limits compare as exact long values.
            return (test = obj as AppContentQuota) != null && base.Equals(test) && (CustomProperties == null ? test.CustomProperties == null : test.CustomProperties != null && CustomProperties.Count == test.CustomProperties.Count && CustomProperties.FullOuterJoin(test.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))) && MaxFileSize.Equals(test.MaxFileSize) && MaxLibrarySize.Equals(test.MaxLibrarySize);
        }

        public override int GetHashCode()
        {
            // ^ binds looser than *, so each limit contributes its hash times 397. The XOR fold
            // over custom properties ignores list order, in line with Equals, and a null list
            // contributes 0.
            return base.GetHashCode() ^ (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0) ^ MaxFileSize.GetHashCode() * 397 ^ MaxLibrarySize.GetHashCode() * 397;
        }

        /// <summary>
        ///     Gets the difference.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="x2">The x2.</param>
        /// <returns></returns>
        public static ModelObjectDiff GetDiff(AppContentQuota x1, AppContentQuota x2)
        {
            // Starts from an empty diff and an empty prefix, so top-level keys come out as bare
            // member names such as "MaxFileSize".
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        ///     Gets the difference.
        /// </summary>
        /// <param name="diff">The difference.</param>
        /// <param name="propertyNamePath">The property name path.</param>
        /// <param name="x1">The x1.</param>
        /// <param name="x2">The x2.</param>
        /// <returns></returns>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, AppContentQuota x1, AppContentQuota x2)
        {
            // x1 and x2 must both be non-null, since every line dereferences them. Each key is
            // propertyNamePath followed by the member name.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // Fires only when exactly one list is null. The join below then does not run, so no
            // nested or DiffCount entries follow.
            if ((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null)) diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // Pairs matched by ID get nested keys under CustomProperties[<ID>]. All one-sided
                // entries share one DiffCount of (unmatched in x1, unmatched in x2). For example,
                // {A, B} against {A, C, D} gives (1, 2).
                foreach (var group in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null)) if (group.Key) group.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right)); else diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
            }
            // The limits are recorded as PropertyValues<long>, so the full range is kept. A change
            // from -1 to 500 is stored under "MaxFileSize" as (-1, 500).
            if (!x1.MaxFileSize.Equals(x2.MaxFileSize)) diff.Add(propertyNamePath + "MaxFileSize", new PropertyValues<long>(x1.MaxFileSize, x2.MaxFileSize));
            if (!x1.MaxLibrarySize.Equals(x2.MaxLibrarySize)) diff.Add(propertyNamePath + "MaxLibrarySize", new PropertyValues<long>(x1.MaxLibrarySize, x2.MaxLibrarySize));
            // Returns the diff it was given, so a caller nesting this object keeps accumulating
            // into one instance.
            return diff;
        }

    }
}
