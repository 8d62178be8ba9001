/*
 * Holds the condensed form of a custom property definition: the same ID, Name, ValueType and
 * ChoiceValues as the full definition, without the audit fields or ObjectTypes. Equality, hashing
 * and diffing follow the full class's rules for those four properties, so the shared fields behave
 * the same in both forms. GetDiff adds keyed entries to a ModelObjectDiff only for fields that
 * differ.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class CustomPropertyDefinitionCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")] public override Guid ID { get; set; }
        [DataMember(Name = "name")] public String Name { get; set; }
        [DataMember(Name = "valueType")] public String ValueType { get; set; }
        [DataMember(Name = "choiceValues")] public String[] ChoiceValues { get; set; }

        /// <summary>
        /// The defaults match the full definition's constructor: an empty Name, a ValueType of
        /// "Text" and an empty, non-null ChoiceValues array.
        /// </summary>
        public CustomPropertyDefinitionCondensed()
        {
            ID = default(Guid);
            Name = "";
            ValueType = "Text";
            ChoiceValues = new String[0];
        }

        /// <summary>
        /// ChoiceValues must have the same length and the same sorted contents, so order is ignored
        /// while duplicates still count; null equals only null.
        /// </summary>
        public override bool Equals(object obj)
        {
            CustomPropertyDefinitionCondensed m = obj as CustomPropertyDefinitionCondensed;
            return m != null &&
                   base.Equals(m) &&
                   (Name == null ? m.Name == null : Name.Equals(m.Name)) &&
                   (ValueType == null ? m.ValueType == null : ValueType.Equals(m.ValueType)) &&
                   (ChoiceValues == null ? m.ChoiceValues == null : m.ChoiceValues != null && ChoiceValues.Length == m.ChoiceValues.Length
                        && ChoiceValues.OrderBy(y => y).SequenceEqual(m.ChoiceValues.OrderBy(y => y)));
        }

        /// <summary>
        /// Element hashes are combined with XOR, so reordering ChoiceValues leaves the hash
        /// unchanged, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   (Name != null ? Name.GetHashCode()*397 : 0) ^
                   (ValueType != null ? ValueType.GetHashCode()*397 : 0) ^
                   (ChoiceValues != null ? ChoiceValues.Aggregate(0, (y, z) => y ^ z.GetHashCode()*397) : 0);
        }

        /// <summary>
        /// Uses an empty path, so keys are plain names like "ValueType".
        /// </summary>
        public static ModelObjectDiff GetDiff(CustomPropertyDefinitionCondensed x1, CustomPropertyDefinitionCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Neither argument may be null. Only ID, Name, ValueType and ChoiceValues are compared,
        /// and each one that differs adds a single key with propertyNamePath in front.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CustomPropertyDefinitionCondensed x1, CustomPropertyDefinitionCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.ValueType == null ? x2.ValueType == null : x1.ValueType.Equals(x2.ValueType))) diff.Add(propertyNamePath + "ValueType", new PropertyValues<string>(x1.ValueType, x2.ValueType));
            // A one-sided null is reported as ChoiceValues.IsNull, with true on the null side; two
            // nulls add nothing.
            if (x1.ChoiceValues == null && x2.ChoiceValues != null || x1.ChoiceValues != null && x2.ChoiceValues == null)
                diff.Add(propertyNamePath + "ChoiceValues.IsNull", new PropertyValues<Boolean>(x1.ChoiceValues == null, x2.ChoiceValues == null));
            if (x1.ChoiceValues != null && x2.ChoiceValues != null)
            {
                // Counts the values found in only one array: x1 ["Low","High"] against x2 ["High"]
                // leaves "Low" unmatched, giving DiffCount (1, 0).
                var values = x1.ChoiceValues.FullOuterJoin(x2.ChoiceValues, x => x).Where(x => x.Left == null || x.Right == null).ToList();
                if (values.Count > 0) diff.Add(propertyNamePath + "ChoiceValues.DiffCount", new PropertyValues<Int32>(values.Count(m => m.Left != null), values.Count(m => m.Right != null)));
            }
            return diff;
        }

    }
}
