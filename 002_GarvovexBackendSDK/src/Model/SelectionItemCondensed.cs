/*
 * Represents a selection item by its ID alone, serialized under the member name "id". Equals
 * accepts only objects of this exact type or a subtype and then defers to the base class
 * comparison. GetDiff reports a difference only when the two IDs differ.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class SelectionItemCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        public SelectionItemCondensed()
        {
            ID = default(System.Guid);
        }

        public override bool Equals(object obj)
        {
			SelectionItemCondensed i = obj as SelectionItemCondensed;
			return i != null && base.Equals(i);
		}

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
		
		        public static ModelObjectDiff GetDiff(SelectionItemCondensed x1, SelectionItemCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds one entry keyed by propertyNamePath plus "ID" when the IDs differ. The entry holds
        /// x1's value first, then x2's. Both items must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SelectionItemCondensed x1, SelectionItemCondensed x2)
        {
			if (!x1.ID.Equals(x2.ID))
                diff.Add($"{propertyNamePath}ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

			return diff;
		}
    }
}
