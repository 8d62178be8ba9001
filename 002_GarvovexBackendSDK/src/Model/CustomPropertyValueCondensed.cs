/*
 * A condensed custom property value carrying only its ID and string Value, with equality, hashing
 * and a diff limited to those fields; it has no link to a definition.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class CustomPropertyValueCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")] public override Guid ID { get; set; }
        [DataMember(Name = "value")] public String Value { get; set; }

        /// <summary>
        /// Value starts as an empty string, not null.
        /// </summary>
        public CustomPropertyValueCondensed()
        {
            ID = default(Guid);
            Value = "";
        }

        /// <summary>
        /// Beyond the base check, only Value is compared, and a null Value equals only another
        /// null.
        /// </summary>
        public override bool Equals(object obj)
        {
            CustomPropertyValueCondensed m = obj as CustomPropertyValueCondensed;
            return m != null &&
                   base.Equals(m) &&
                   (Value == null ? m.Value == null : Value.Equals(m.Value));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   (Value != null ? Value.GetHashCode()*397 : 0);
        }

        /// <summary>
        /// Uses an empty path, so the keys are plain "ID" and "Value".
        /// </summary>
        public static ModelObjectDiff GetDiff(CustomPropertyValueCondensed x1, CustomPropertyValueCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null, and each of the two fields adds at most one entry.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CustomPropertyValueCondensed x1, CustomPropertyValueCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Value == null ? x2.Value == null : x1.Value.Equals(x2.Value))) diff.Add(propertyNamePath + "Value", new PropertyValues<string>(x1.Value, x2.Value));
            return diff;
        }
    }
}
