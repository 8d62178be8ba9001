using System;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System.Runtime.Serialization;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System.Collections.Generic;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System.Linq;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Description for ComputeProxyService.
    /// </summary>
    [DataContract]
    public class ProxyService : AbstractRepositoryRootObject
    {


        #region Properties

        /// <summary>
        /// This is the unique identifier for the ProxyService
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }


        /// <summary>
        /// Created date for ProxyService
        /// </summary>
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }


        /// <summary>
        /// Modified date for ProxyService
        /// </summary>
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }


        /// <summary>
        /// ModifiedByUserName for ProxyService
        /// </summary>
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }


        /// <summary>
        /// Description CustomProperties list
        /// </summary>
        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }


        /// <summary>
        /// Description Settings
        /// </summary>
        [DataMember(Name = "settings")]
        public ProxyServiceSettings Settings { get; set; }


        /// <summary>
        /// Description ServerNodeConfiguration
        /// </summary>
        [DataMember(Name = "serverNodeConfiguration")]
        public ServerNodeConfiguration ServerNodeConfiguration { get; set; }


        /// <summary>
        /// Description Tags list
        /// </summary>
        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }


        #endregion


        #region Constructor

        /// <summary>
        /// Constructor ProxyService
        /// </summary>
        public ProxyService() : base()
        {
            // Dates start at the SQL minimum instead of DateTime.MinValue, and the collections
            // start empty. ServerNodeConfiguration is left null, so comparisons and diffs must
            // handle a missing value there.
            ID = new Guid();
            CreatedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            CustomProperties = new List<CustomPropertyValue>();
            Settings = new ProxyServiceSettings();
            Tags = new List<Tag>();
        }

        #endregion

        #region Equals
        /// <summary>
        /// Compare one SDK object with another object of the same type
        /// </summary>
        /// <param name="obj">
        /// The object to compare with the current object
        /// </param>
        public override bool Equals(object obj)
        {
            // Null input or any other type makes Equals false.
            var i = obj as ProxyService;

            // CustomProperties are matched by ID regardless of order and must be equal element by
            // element, while Tags only need the same set of IDs. ServerNodeConfiguration is
            // compared by ID alone. If one side's list or configuration is null while this side's
            // is not, the services are not equal.
            return i != null && base.Equals(i) && (CustomProperties == null ? i.CustomProperties == null : i.CustomProperties != null && CustomProperties.Count == i.CustomProperties.Count && CustomProperties.FullOuterJoin(i.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right))) && (Settings == null ? i.Settings == null : Settings.Equals(i.Settings)) && (ServerNodeConfiguration == null ? i.ServerNodeConfiguration == null : i.ServerNodeConfiguration != null && ServerNodeConfiguration.ID.Equals(i.ServerNodeConfiguration.ID)) && (Tags != null ? i.Tags != null && Tags.Count == i.Tags.Count && Tags.FullOuterJoin(i.Tags, y => y.ID).All(y => y.Left != null && y.Right != null) : i.Tags == null);
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Serves as a hash function for computing a hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Each list is folded with XOR, so order does not matter; for example, tags A and B
            // give the same hash as B and A. Tags contribute only their IDs, matching how Equals
            // compares them.
            return (base.GetHashCode()) ^ ((CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)) ^ ((Settings != null ? Settings.GetHashCode() : 0) * 397) ^ ((ServerNodeConfiguration != null ? ServerNodeConfiguration.ID.GetHashCode() : 0) * 397) ^ ((Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0));
        }

        #endregion

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        public static ModelObjectDiff GetDiff(ProxyService x1, ProxyService x2)
        {
            // Starts a fresh diff with no prefix for a top-level comparison.
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Returns a diff with all differences on the specified types.
        /// </summary>
        /// <param name="diff">The diff to return.</param>
        /// <param name="propertyNamePath">The property name path. This can be used as a specified prefix path before the property names.</param>
        /// <param name="x1">First parameter</param>
        /// <param name="x2">Second parameter</param>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyService x1, ProxyService x2)
        {
            // Both objects must be non-null; they are dereferenced without checks.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // When only one side is null, an IsNull entry is recorded and the element-wise pass
            // below is skipped.
            if ((x1.CustomProperties != null && x2.CustomProperties == null) || (x1.CustomProperties == null && x2.CustomProperties != null)) diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // Pairs are joined by ID. Matched pairs are diffed recursively under a prefix such
                // as "CustomProperties[<id>].". Unmatched pairs collapse into a single DiffCount
                // holding the counts that exist only on the left and only on the right.
                foreach (IGrouping<bool, Sense.ExtendedFramework.Extensions.Support.JoinPair<CustomPropertyValue, CustomPropertyValue>> arrays in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null)) { if (arrays.Key) arrays.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right)); else diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(arrays.Count(m => m.Left != null), arrays.Count(m => m.Right != null))); }
            }
            // This only records a null mismatch. The nested diff below runs only when both
            // sides are present.
            if ((x1.Settings != null && x2.Settings == null) || (x1.Settings == null && x2.Settings != null)) diff.Add(propertyNamePath + "Settings.IsNull", new PropertyValues<bool>(x1.Settings == null, x2.Settings == null));
            // The "Settings." prefix nests the nested property names, for example as
            // "Settings.<name>".
            if (x1.Settings != null && x2.Settings != null) ProxyServiceSettings.GetDiff(diff, propertyNamePath + "Settings.", x1.Settings, x2.Settings);
            // A reference that is null on only one side is reported as IsNull; otherwise only a
            // change of ID is reported, never changes within the configuration itself.
            if ((x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration == null) || (x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null)) diff.Add(propertyNamePath + "ServerNodeConfiguration.IsNull", new PropertyValues<bool>(x1.ServerNodeConfiguration == null, x2.ServerNodeConfiguration == null));
            else if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null && !x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID)) diff.Add(propertyNamePath + "ServerNodeConfiguration.ID", new PropertyValues<Guid>(x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID));
            // Tags are reported only by membership; there is no per-tag diff.
            if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null)) diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null)
            {
                // Keeps only the IDs present on one side. For example, left {A,B} and right {B,C}
                // give a DiffCount of (1,1).
                List<Sense.ExtendedFramework.Extensions.Support.JoinPair<Tag, Tag>> unmatched = new List<Sense.ExtendedFramework.Extensions.Support.JoinPair<Tag, Tag>>(x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null));
                if (unmatched.Count > 0) diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(unmatched.Count(m => m.Left != null), unmatched.Count(m => m.Right != null)));
            }
            return diff;
        }
    }
}
