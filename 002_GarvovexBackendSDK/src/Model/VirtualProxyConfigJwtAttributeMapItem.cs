/*
 * Holds one mapping of a JWT attribute name to a Sense attribute name plus a mandatory flag, in
 * two serializable shapes: a full record with audit fields and a condensed record with only the
 * mapping fields. Both shapes set non-null defaults, compare by value in Equals and GetHashCode,
 * and list per-property differences through GetDiff. The public GetDiff seeds an empty
 * ModelObjectDiff and passes it to an internal overload that nesting callers reuse with a path
 * prefix. The DataMember names fix the serialized keys, so renaming a C# property leaves the wire
 * format unchanged.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.PropertyValidation.FieldValidators;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// The four properties marked InCondensed here are exactly the four the condensed class below
    /// carries, so a new field has to be added to both shapes and both GetDiff methods to keep them
    /// in step.
    /// </summary>
    [DataContract]
    public class VirtualProxyConfigJwtAttributeMapItem : AbstractRepositoryObject
    {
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
        [DataMember(Name = "jwtAttribute")]
        public string JwtAttribute { get; set; }
        [InCondensed]
        [DataMember(Name = "senseAttribute")]
        public string SenseAttribute { get; set; }
        [InCondensed]
        [DataMember(Name = "isMandatory")]
        public bool IsMandatory { get; set; }

        public VirtualProxyConfigJwtAttributeMapItem()
        {
            ID = Guid.Empty;
            // Both audit dates start at DateTimeUtilities.SQLMinValue rather than
            // default(DateTime), so an untouched instance carries that value.
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            // Strings start empty, not null, so a constructed instance never reaches the null
            // branches in Equals or GetDiff. A serializer that skips constructors, as
            // DataContractSerializer does, can still leave a missing member null.
            ModifiedByUserName = "";
            JwtAttribute = "";
            SenseAttribute = "";
            IsMandatory = false;
        }

        public override bool Equals(object obj)
        {
            // The as-cast yields null for a null argument or a foreign type, so Equals returns
            // false for both. Inherited state is judged by base.Equals. The strings are compared
            // ordinally and case-sensitively, and null matches only null, so "" and null differ.
            VirtualProxyConfigJwtAttributeMapItem other = obj as VirtualProxyConfigJwtAttributeMapItem;
            return other != null &&
                base.Equals(other) &&
                (JwtAttribute == null ? other.JwtAttribute == null : JwtAttribute.Equals(other.JwtAttribute)) &&
                (SenseAttribute == null ? other.SenseAttribute == null : SenseAttribute.Equals(other.SenseAttribute)) &&
                IsMandatory.Equals(other.IsMandatory);
        }

        /// <summary>
        /// XORs the base hash with each field's hash times 397. A null string adds 0, and
        /// IsMandatory adds 397 when true (bool hashes to 1) and 0 when false. Fields that are
        /// equal under Equals give equal terms.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                ((JwtAttribute != null ? JwtAttribute.GetHashCode() : 0) * 397) ^
                ((SenseAttribute != null ? SenseAttribute.GetHashCode() : 0) * 397) ^
                (IsMandatory.GetHashCode() * 397);
        }

        public static ModelObjectDiff GetDiff(VirtualProxyConfigJwtAttributeMapItem x1, VirtualProxyConfigJwtAttributeMapItem x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds one entry per differing property to the given diff and returns that same instance.
        /// Each key is propertyNamePath plus the property name, so with prefix "Map." a changed
        /// IsMandatory lands under "Map.IsMandatory". Both arguments are dereferenced at once and
        /// must be non-null. Unlike Equals, it checks ID, the dates and ModifiedByUserName itself.
        /// Each PropertyValues holds x1's value first and x2's second.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, VirtualProxyConfigJwtAttributeMapItem x1, VirtualProxyConfigJwtAttributeMapItem x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            // DateTime.Equals compares ticks only, so two dates with equal ticks but a different
            // Kind produce no entry.
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!(x1.JwtAttribute == null ? x2.JwtAttribute == null : x1.JwtAttribute.Equals(x2.JwtAttribute))) diff.Add(propertyNamePath + "JwtAttribute", new PropertyValues<string>(x1.JwtAttribute, x2.JwtAttribute));
            if (!(x1.SenseAttribute == null ? x2.SenseAttribute == null : x1.SenseAttribute.Equals(x2.SenseAttribute))) diff.Add(propertyNamePath + "SenseAttribute", new PropertyValues<string>(x1.SenseAttribute, x2.SenseAttribute));
            if (!x1.IsMandatory.Equals(x2.IsMandatory)) diff.Add(propertyNamePath + "IsMandatory", new PropertyValues<bool>(x1.IsMandatory, x2.IsMandatory));
            return diff;
        }
    }

    /// <summary>
    /// Has no audit dates, so its GetDiff reports at most four properties.
    /// </summary>
    [DataContract]
    public class VirtualProxyConfigJwtAttributeMapItemCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        [DataMember(Name = "jwtAttribute")]
        public string JwtAttribute { get; set; }
        [DataMember(Name = "senseAttribute")]
        public string SenseAttribute { get; set; }
        [DataMember(Name = "isMandatory")]
        public bool IsMandatory { get; set; }

        public VirtualProxyConfigJwtAttributeMapItemCondensed()
        {
            ID = Guid.Empty;
            JwtAttribute = "";
            SenseAttribute = "";
            IsMandatory = false;
        }

        public override bool Equals(object obj)
        {
            VirtualProxyConfigJwtAttributeMapItemCondensed other = obj as VirtualProxyConfigJwtAttributeMapItemCondensed;
            return other != null &&
                base.Equals(other) &&
                (JwtAttribute == null ? other.JwtAttribute == null : JwtAttribute.Equals(other.JwtAttribute)) &&
                (SenseAttribute == null ? other.SenseAttribute == null : SenseAttribute.Equals(other.SenseAttribute)) &&
                IsMandatory.Equals(other.IsMandatory);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                ((JwtAttribute != null ? JwtAttribute.GetHashCode() : 0) * 397) ^
                ((SenseAttribute != null ? SenseAttribute.GetHashCode() : 0) * 397) ^
                (IsMandatory.GetHashCode() * 397);
        }

        public static ModelObjectDiff GetDiff(VirtualProxyConfigJwtAttributeMapItemCondensed x1, VirtualProxyConfigJwtAttributeMapItemCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Follows the same contract as the full overload, restricted to ID, the two strings and
        /// the flag.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, VirtualProxyConfigJwtAttributeMapItemCondensed x1, VirtualProxyConfigJwtAttributeMapItemCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.JwtAttribute == null ? x2.JwtAttribute == null : x1.JwtAttribute.Equals(x2.JwtAttribute))) diff.Add(propertyNamePath + "JwtAttribute", new PropertyValues<string>(x1.JwtAttribute, x2.JwtAttribute));
            if (!(x1.SenseAttribute == null ? x2.SenseAttribute == null : x1.SenseAttribute.Equals(x2.SenseAttribute))) diff.Add(propertyNamePath + "SenseAttribute", new PropertyValues<string>(x1.SenseAttribute, x2.SenseAttribute));
            if (!x1.IsMandatory.Equals(x2.IsMandatory)) diff.Add(propertyNamePath + "IsMandatory", new PropertyValues<bool>(x1.IsMandatory, x2.IsMandatory));
            return diff;
        }
    }
}
