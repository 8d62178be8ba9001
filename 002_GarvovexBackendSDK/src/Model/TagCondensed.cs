/*
 * Holds a short tag record with an ID and a Name, serialized as "id" and "name", plus value
 * equality and a property diff. Equals and GetHashCode build on the base class and add Name.
 * GetDiff reports ID and Name as separate path-keyed entries in a ModelObjectDiff.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class TagCondensed : AbstractCondensedRepositoryRootObject
    {

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "name")]
        
        public string Name { get; set; }

        public TagCondensed()
            : base()
        {
            this.ID = Guid.Empty;
            this.Name = "";
        }

        public override bool Equals(object obj)
        {
            TagCondensed o = obj as TagCondensed;
            // Name is compared ordinally and case-sensitively, so "Tag" and "tag" differ, while
            // two null names count as equal.
            return o != null &&
                base.Equals(o) &&
            (Name == null ? o.Name == null : Name.Equals(o.Name))
            ;
        }

        public override int GetHashCode()
        {
            // A null Name adds 0, which matches the null-equals-null case in Equals.
            return
                base.GetHashCode() ^
                ((Name != null ? Name.GetHashCode() : 0) * 397)
            ;
        }

        public static ModelObjectDiff GetDiff(TagCondensed x1, TagCondensed x2)
        {
            return TagCondensed.GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both tags must be non-null. With the prefix "Tag.", a changed name is keyed "Tag.Name".
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, TagCondensed x1, TagCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            return diff;
        }
    }
}
