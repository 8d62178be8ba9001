/*
 * Describes a custom property definition as a serializable data contract with a name, a value type
 * string and two string arrays, ChoiceValues and ObjectTypes. It gives the definition value
 * equality and a property-by-property diff. Equals treats both arrays as unordered, so GetHashCode
 * combines them with XOR to stay consistent. GetDiff checks each property in turn and adds an
 * entry to a ModelObjectDiff, keyed by property name, only where the two instances differ.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class CustomPropertyDefinition : AbstractRepositoryRootObject
    {
        /// <summary>
        /// The four properties marked InCondensed (ID, Name, ValueType and ChoiceValues) are
        /// exactly the ones CustomPropertyDefinitionCondensed declares; ObjectTypes and the audit
        /// fields are not marked.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")] public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")] public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")] public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")] public override String ModifiedByUserName { get; set; }
        [InCondensed]
        [DataMember(Name = "name")] public String Name { get; set; }
        [InCondensed]
        [DataMember(Name = "valueType")] public String ValueType { get; set; }
        [InCondensed]
        [DataMember(Name = "choiceValues")] public String[] ChoiceValues { get; set; }
        [DataMember(Name = "objectTypes")] public String[] ObjectTypes { get; set; }

        /// <summary>
        /// Every reference property starts non-null: strings are empty, ValueType is "Text" and
        /// both arrays are empty, so a fresh instance takes the non-null branches of Equals and
        /// GetDiff.
        /// </summary>
        public CustomPropertyDefinition()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Name = "";
            ValueType = "Text";
            ChoiceValues = new String[0];
            ObjectTypes = new String[0];
        }

        /// <summary>
        /// Arrays compare as multisets: lengths must match and the sorted sequences must be equal.
        /// So ["a","b"] equals ["b","a"], but ["a","a","b"] does not equal ["a","b","b"]. A null
        /// array equals only another null array.
        /// </summary>
        public override bool Equals(object obj)
        {
            CustomPropertyDefinition m = obj as CustomPropertyDefinition;
            return m != null &&
                   base.Equals(m) &&
                   (Name == null ? m.Name == null : Name.Equals(m.Name)) &&
                   (ValueType == null ? m.ValueType == null : ValueType.Equals(m.ValueType)) &&
                   (ChoiceValues == null ? m.ChoiceValues == null : m.ChoiceValues != null && ChoiceValues.Length == m.ChoiceValues.Length
                        && ChoiceValues.OrderBy(y => y).SequenceEqual(m.ChoiceValues.OrderBy(y => y))) &&
                   (ObjectTypes == null ? m.ObjectTypes == null : m.ObjectTypes != null && ObjectTypes.Length == m.ObjectTypes.Length
                        && ObjectTypes.OrderBy(y => y).SequenceEqual(m.ObjectTypes.OrderBy(y => y)));
        }

        /// <summary>
        /// XOR over the elements does not depend on order, which keeps the hash consistent with the
        /// order-insensitive Equals; repeated values cancel, so ["a","a"] contributes the same 0 as
        /// an empty array.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   (Name != null ? Name.GetHashCode()*397 : 0) ^
                   (ValueType != null ? ValueType.GetHashCode()*397 : 0) ^
                   (ChoiceValues != null ? ChoiceValues.Aggregate(0, (y, z) => y ^ z.GetHashCode()*397) : 0) ^
                   (ObjectTypes != null ? ObjectTypes.Aggregate(0, (y, z) => y ^ z.GetHashCode()*397) : 0);
        }

        /// <summary>
        /// Starts a fresh diff with an empty path, so keys are bare names such as "Name" or
        /// "ChoiceValues.DiffCount".
        /// </summary>
        public static ModelObjectDiff GetDiff(CustomPropertyDefinition x1, CustomPropertyDefinition x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Both instances must be non-null, since the first check reads x1.ID and x2.ID. A
        /// non-empty propertyNamePath is put before every key, letting a caller nest this diff
        /// under a parent: "X." gives "X.Name".
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CustomPropertyDefinition x1, CustomPropertyDefinition x2)
        {
            // Guid and DateTime fields compare with Equals directly, while string fields use a
            // null-aware check so a null on either side does not throw.
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name))) diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
            if (!(x1.ValueType == null ? x2.ValueType == null : x1.ValueType.Equals(x2.ValueType))) diff.Add(propertyNamePath + "ValueType", new PropertyValues<string>(x1.ValueType, x2.ValueType));
            // When exactly one array is null, only the null state is recorded, with true on the
            // null side; when both are null, nothing is added.
            if (x1.ChoiceValues == null && x2.ChoiceValues != null || x1.ChoiceValues != null && x2.ChoiceValues == null)
                diff.Add(propertyNamePath + "ChoiceValues.IsNull", new PropertyValues<Boolean>(x1.ChoiceValues == null, x2.ChoiceValues == null));
            if (x1.ChoiceValues != null && x2.ChoiceValues != null)
            {
                // Keeps only join rows with one side missing, that is, values present in only one
                // array. For x1 ["a","b"] and x2 ["b","c"] that leaves "a" and "c", recorded as
                // DiffCount (1, 1); a pure reordering adds no entry.
                var values = x1.ChoiceValues.FullOuterJoin(x2.ChoiceValues, x => x).Where(x => x.Left == null || x.Right == null).ToList();
                if (values.Count > 0) diff.Add(propertyNamePath + "ChoiceValues.DiffCount", new PropertyValues<Int32>(values.Count(m => m.Left != null), values.Count(m => m.Right != null)));
            }
            if (x1.ObjectTypes == null && x2.ObjectTypes != null || x1.ObjectTypes != null && x2.ObjectTypes == null)
                diff.Add(propertyNamePath + "ObjectTypes.IsNull", new PropertyValues<Boolean>(x1.ObjectTypes == null, x2.ObjectTypes == null));
            if (x1.ObjectTypes != null && x2.ObjectTypes != null)
            {
                // Same unordered comparison as for ChoiceValues, reported under the ObjectTypes
                // keys.
                var values = x1.ObjectTypes.FullOuterJoin(x2.ObjectTypes, x => x).Where(x => x.Left == null || x.Right == null).ToList();
                if (values.Count > 0) diff.Add(propertyNamePath + "ObjectTypes.DiffCount", new PropertyValues<Int32>(values.Count(m => m.Left != null), values.Count(m => m.Right != null)));
            }
            return diff;
        }
    }
}
