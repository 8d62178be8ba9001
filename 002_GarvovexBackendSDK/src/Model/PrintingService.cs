/*
 * Models a printing service record for data-contract serialization, with its audit fields, custom
 * property values, nested settings, a linked server node configuration and tags. Equality, hashing
 * and diffing treat these parts differently: custom properties and settings are compared by
 * content, while the server node configuration and tags are matched by ID only. GetDiff walks the
 * same parts and recurses into CustomPropertyValue and PrintingServiceSettings with a dotted path
 * prefix, so nested changes land under keys such as "Settings.LogVerbosity.LogVerbosityService".
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class PrintingService : AbstractRepositoryRootObject
    {
        /// <summary>
        /// ID is the only member tagged InCondensed here, and PrintingServiceCondensed carries only
        /// ID.
        /// </summary>
        [InCondensed]
        [DataMember(Name="id")]
        public override Guid ID { get; set; }

        [DataMember(Name="createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name="modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name="modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name="customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        [DataMember(Name="settings")]
        public PrintingServiceSettings Settings { get; set; }

        [DataMember(Name="serverNodeConfiguration")]
        public ServerNodeConfiguration ServerNodeConfiguration { get; set; }

        [DataMember(Name="tags")]
        public List<Tag> Tags { get; set; }

        /// <summary>
        /// Lists start empty rather than null and Settings gets its own defaults, but
        /// ServerNodeConfiguration is left null, so Equals and GetDiff must handle a null there.
        /// </summary>
        public PrintingService()
        {
            this.ID = default(Guid);
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.CustomProperties = new List<CustomPropertyValue>();
            this.Settings = new PrintingServiceSettings();
            this.Tags = new List<Tag>();
        }
        
        public override bool Equals(object obj)
        {
            var other = obj as PrintingService;
            // Each part must be null on both sides or on neither. For the lists, counts must then
            // match and every item must pair by ID with one in the other list, so order does not
            // matter. Custom properties and settings must also be equal by content, while the
            // server node configuration is compared by ID and tags only by the presence of their
            // IDs.
            return other != null && base.Equals(other) && CustomProperties == null == (other.CustomProperties == null) &&
                   (CustomProperties == null || (CustomProperties.Count == other.CustomProperties.Count && // Count matches
                   this.CustomProperties.FullOuterJoin(other.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))) && // Items equal
                   Settings == null == (other.Settings == null) && (Settings == null || Settings.Equals(other.Settings)) &&
                   (this.ServerNodeConfiguration == null == (other.ServerNodeConfiguration == null) && (this.ServerNodeConfiguration == null || this.ServerNodeConfiguration.ID.Equals(other.ServerNodeConfiguration.ID)) &&
                   (Tags == null == (other.Tags == null) &&
                   (Tags == null || (Tags.Count == other.Tags.Count && // Count matches
                   this.Tags.FullOuterJoin(other.Tags, y => y.ID).All(y => y.Left != null && y.Right != null))))); // Items equal
        }

        /// <summary>
        /// XOR of per-item hashes is order-independent, which matches the order-free comparison in
        /// Equals. Tags and the server node configuration contribute only their ID hashes, because
        /// Equals looks only at IDs for them.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode()*397)) : 0) ^
                   (Settings != null ? Settings.GetHashCode() : 0)*397 ^
                   (this.ServerNodeConfiguration != null ? this.ServerNodeConfiguration.ID.GetHashCode() : 0)*397 ^
                   (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode()*397)) : 0);
        }
        
        public static ModelObjectDiff GetDiff(PrintingService x1, PrintingService x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, PrintingService x1,
                                                     PrintingService x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // Null-safe string check: two nulls count as equal, and null against "" is a
            // difference.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (((x1.CustomProperties == null && x2.CustomProperties != null) || (x1.CustomProperties != null && x2.CustomProperties == null))) diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<Boolean>(x1.CustomProperties == null, x2.CustomProperties == null));
            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // Pairs items by ID and splits them into matched and unmatched groups. For
                // example, IDs A,B against B,C leave B matched, which is diffed item by item under
                // "CustomProperties[B]."; A and C are unmatched and are recorded as DiffCount (1,
                // 1).
                var matchGroups = x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => (x.Left != null && x.Right != null));
                foreach (var group in matchGroups)
                {
                    if (group.Key)
                        group.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<Int32>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
                }
            }
            if (((x1.Settings == null && x2.Settings != null) || (x1.Settings != null && x2.Settings == null))) diff.Add(propertyNamePath + "Settings.IsNull", new PropertyValues<Boolean>(x1.Settings == null, x2.Settings == null));
            if (x1.Settings != null && x2.Settings != null) PrintingServiceSettings.GetDiff(diff, propertyNamePath + "Settings.", x1.Settings, x2.Settings);
            // The else branch runs only when both sides are null or both are set, so an ID change
            // is reported only when both sides exist.
            if (((x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null) || (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration == null))) diff.Add(propertyNamePath + "ServerNodeConfiguration.IsNull", new PropertyValues<Boolean>(x1.ServerNodeConfiguration == null, x2.ServerNodeConfiguration == null));
            else if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null && (!x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID))) diff.Add(propertyNamePath + "ServerNodeConfiguration.ID", new PropertyValues<Guid>(x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID));
            if (((x1.Tags == null && x2.Tags != null) || (x1.Tags != null && x2.Tags == null))) diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<Boolean>(x1.Tags == null, x2.Tags == null));
            if (x1.Tags != null && x2.Tags != null)
            {
                // Tags are not diffed item by item. Only IDs present on one side are counted, and
                // nothing is added when every ID appears on both sides.
                var matchGroups = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => !(x.Left != null && x.Right != null)).ToList();
                if(matchGroups.Count > 0) diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<Int32>(matchGroups.Count(m => m.Left != null), matchGroups.Count(m => m.Right != null)));
            }
            return diff;
        }
    }
}
