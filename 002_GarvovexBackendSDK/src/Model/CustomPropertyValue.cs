/*
 * Stores one value of a custom property as a string, together with the CustomPropertyDefinition it
 * refers to, serialized as a data contract. Equals, GetHashCode and GetDiff look at the definition
 * only through its ID, so two values pointing at definitions with the same ID but different names
 * still match. GetDiff records the audit fields, Value and the definition link as separate keyed
 * entries.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class CustomPropertyValue : AbstractRepositoryObject
    {
        /// <summary>
        /// ID and Value carry InCondensed, and they are the two properties that
        /// CustomPropertyValueCondensed declares.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")] public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")] public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")] public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")] public override String ModifiedByUserName { get; set; }
        [InCondensed]
        [DataMember(Name = "value")] public String Value { get; set; }
        [DataMember(Name = "definition")] public CustomPropertyDefinition Definition { get; set; }

        /// <summary>
        /// Definition is not set here and stays null, while the string fields start out empty.
        /// </summary>
        public CustomPropertyValue()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Value = "";
        }

        /// <summary>
        /// Definitions are matched by ID alone, and a null definition equals only another null.
        /// </summary>
        public override bool Equals(object obj)
        {
            CustomPropertyValue m = obj as CustomPropertyValue;
            return m != null &&
                   base.Equals(m) &&
                   (Value == null ? m.Value == null : Value.Equals(m.Value)) &&
                   (Definition == null ? m.Definition == null : m.Definition != null && Definition.ID.Equals(m.Definition.ID));
        }

        /// <summary>
        /// Hashes Definition.ID rather than the whole definition, in line with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   (Value != null ? Value.GetHashCode()*397 : 0) ^
                   (Definition != null ? Definition.ID.GetHashCode()*397 : 0);
        }

        /// <summary>
        /// Uses an empty path, so keys read "Value", "Definition.ID" and so on.
        /// </summary>
        public static ModelObjectDiff GetDiff(CustomPropertyValue x1, CustomPropertyValue x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null, because x1.ID and x2.ID are read at once;
        /// propertyNamePath is put before every key.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CustomPropertyValue x1, CustomPropertyValue x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!(x1.Value == null ? x2.Value == null : x1.Value.Equals(x2.Value))) diff.Add(propertyNamePath + "Value", new PropertyValues<string>(x1.Value, x2.Value));
            // A one-sided null definition is reported only as Definition.IsNull; IDs are compared
            // only when both sides hold a definition, so at most one Definition key is added.
            if (x1.Definition == null && x2.Definition != null || x1.Definition != null && x2.Definition == null)
                diff.Add(propertyNamePath + "Definition.IsNull", new PropertyValues<Boolean>(x1.Definition == null, x2.Definition == null));
            else if (x1.Definition != null && x2.Definition != null && !x1.Definition.ID.Equals(x2.Definition.ID))
                diff.Add(propertyNamePath + "Definition.ID", new PropertyValues<Guid>(x1.Definition.ID, x2.Definition.ID));
            return diff;
        }

    }
}
