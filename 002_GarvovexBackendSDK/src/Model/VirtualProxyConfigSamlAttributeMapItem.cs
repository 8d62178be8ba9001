/*
 * Holds one mapping of a SAML attribute name to a Sense attribute name with a mandatory flag, as a
 * full record with creation and modification metadata and as a condensed record of just the
 * mapping fields. Each shape fills non-null defaults in its constructor, defines value equality
 * with a matching hash, and reports changes through a pair of GetDiff overloads. The public
 * GetDiff creates an empty diff and delegates to an internal overload that accepts an existing
 * diff and a prefix, so an enclosing object can merge these entries into its own diff.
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
    /// ID, SamlAttribute, SenseAttribute and IsMandatory carry InCondensed, and they are precisely
    /// the members of the condensed class below. A field added here needs matching changes there
    /// and in both GetDiff methods.
    /// </summary>
    [DataContract]
    public class VirtualProxyConfigSamlAttributeMapItem : AbstractRepositoryObject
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
        [DataMember(Name = "samlAttribute")]
        public string SamlAttribute { get; set; }
        [InCondensed]
        [DataMember(Name = "senseAttribute")]
        public string SenseAttribute { get; set; }
        [InCondensed]
        [DataMember(Name = "isMandatory")]
        public bool IsMandatory { get; set; }

        public VirtualProxyConfigSamlAttributeMapItem()
        {
            ID = Guid.Empty;
            // Unset dates hold DateTimeUtilities.SQLMinValue, not default(DateTime).
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            // Empty-string defaults keep a new instance clear of the null branches below. Only a
            // setter or a constructor-skipping deserializer can introduce null.
            ModifiedByUserName = "";
            SamlAttribute = "";
            SenseAttribute = "";
            IsMandatory = false;
        }

        public override bool Equals(object obj)
        {
            // A null argument or another type turns into null through the as-cast, so the result
            // is false. base.Equals decides the inherited part, and string.Equals compares the two
            // names ordinally and case-sensitively. A null name equals only another null.
            VirtualProxyConfigSamlAttributeMapItem other = obj as VirtualProxyConfigSamlAttributeMapItem;
            return other != null &&
                base.Equals(other) &&
                (SamlAttribute == null ? other.SamlAttribute == null : SamlAttribute.Equals(other.SamlAttribute)) &&
                (SenseAttribute == null ? other.SenseAttribute == null : SenseAttribute.Equals(other.SenseAttribute)) &&
                IsMandatory.Equals(other.IsMandatory);
        }

        public override int GetHashCode()
        {
            // With both strings null and IsMandatory true, the result is base.GetHashCode() ^ 0 ^
            // 0 ^ 397. Equal fields give equal terms, which keeps the hash consistent with Equals
            // as long as base is.
            return base.GetHashCode() ^
                ((SamlAttribute != null ? SamlAttribute.GetHashCode() : 0) * 397) ^
                ((SenseAttribute != null ? SenseAttribute.GetHashCode() : 0) * 397) ^
                (IsMandatory.GetHashCode() * 397);
        }

        public static ModelObjectDiff GetDiff(VirtualProxyConfigSamlAttributeMapItem x1, VirtualProxyConfigSamlAttributeMapItem x2)
        {
            // With an empty prefix, keys are bare names such as "SamlAttribute".
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Mutates and returns the diff it is given and records only properties whose values
        /// differ. For each one it stores x1's value, then x2's, under propertyNamePath
        /// concatenated with the name. Neither argument may be null. ID and the audit fields are
        /// compared here directly rather than through base.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, VirtualProxyConfigSamlAttributeMapItem x1, VirtualProxyConfigSamlAttributeMapItem x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // Applies the same null-safe test as the string fields in Equals: null versus ""
            // counts as a change.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!(x1.SamlAttribute == null ? x2.SamlAttribute == null : x1.SamlAttribute.Equals(x2.SamlAttribute))) diff.Add(propertyNamePath + "SamlAttribute", new PropertyValues<string>(x1.SamlAttribute, x2.SamlAttribute));
            if (!(x1.SenseAttribute == null ? x2.SenseAttribute == null : x1.SenseAttribute.Equals(x2.SenseAttribute))) diff.Add(propertyNamePath + "SenseAttribute", new PropertyValues<string>(x1.SenseAttribute, x2.SenseAttribute));
            if (!x1.IsMandatory.Equals(x2.IsMandatory)) diff.Add(propertyNamePath + "IsMandatory", new PropertyValues<bool>(x1.IsMandatory, x2.IsMandatory));
            return diff;
        }
    }

    /// <summary>
    /// Mirrors the InCondensed members of the full class and has no dates or user name.
    /// </summary>
    [DataContract]
    public class VirtualProxyConfigSamlAttributeMapItemCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }
        [DataMember(Name = "samlAttribute")]
        public string SamlAttribute { get; set; }
        [DataMember(Name = "senseAttribute")]
        public string SenseAttribute { get; set; }
        [DataMember(Name = "isMandatory")]
        public bool IsMandatory { get; set; }

        public VirtualProxyConfigSamlAttributeMapItemCondensed()
        {
            ID = Guid.Empty;
            SamlAttribute = "";
            SenseAttribute = "";
            IsMandatory = false;
        }

        public override bool Equals(object obj)
        {
            // Applies the same rules as the full class: null and foreign types give false,
            // base.Equals covers inherited state, and strings match ordinally with null equal only
            // to null.
            VirtualProxyConfigSamlAttributeMapItemCondensed other = obj as VirtualProxyConfigSamlAttributeMapItemCondensed;
            return other != null &&
                base.Equals(other) &&
                (SamlAttribute == null ? other.SamlAttribute == null : SamlAttribute.Equals(other.SamlAttribute)) &&
                (SenseAttribute == null ? other.SenseAttribute == null : SenseAttribute.Equals(other.SenseAttribute)) &&
                IsMandatory.Equals(other.IsMandatory);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                ((SamlAttribute != null ? SamlAttribute.GetHashCode() : 0) * 397) ^
                ((SenseAttribute != null ? SenseAttribute.GetHashCode() : 0) * 397) ^
                (IsMandatory.GetHashCode() * 397);
        }

        public static ModelObjectDiff GetDiff(VirtualProxyConfigSamlAttributeMapItemCondensed x1, VirtualProxyConfigSamlAttributeMapItemCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Compares ID, both names and the flag in the same way as the full overload. Both
        /// arguments must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, VirtualProxyConfigSamlAttributeMapItemCondensed x1, VirtualProxyConfigSamlAttributeMapItemCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.SamlAttribute == null ? x2.SamlAttribute == null : x1.SamlAttribute.Equals(x2.SamlAttribute))) diff.Add(propertyNamePath + "SamlAttribute", new PropertyValues<string>(x1.SamlAttribute, x2.SamlAttribute));
            if (!(x1.SenseAttribute == null ? x2.SenseAttribute == null : x1.SenseAttribute.Equals(x2.SenseAttribute))) diff.Add(propertyNamePath + "SenseAttribute", new PropertyValues<string>(x1.SenseAttribute, x2.SenseAttribute));
            if (!x1.IsMandatory.Equals(x2.IsMandatory)) diff.Add(propertyNamePath + "IsMandatory", new PropertyValues<bool>(x1.IsMandatory, x2.IsMandatory));
            return diff;
        }
    }
}
