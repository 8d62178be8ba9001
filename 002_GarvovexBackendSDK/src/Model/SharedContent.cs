/*
 * Defines a serializable shared-content record with empty-valued defaults, value equality, a
 * matching hash and a property-by-property diff. Equals and GetHashCode pair the collections by
 * item ID, so item order never matters. Custom properties and metadata are compared item by item,
 * while tags and references only have to contain the same IDs. The owner is compared by ID alone.
 * GetDiff starts an empty ModelObjectDiff and fills it through the internal overload, which also
 * calls into CustomPropertyValue.GetDiff and SharedContentMetaData.GetDiff for items present on
 * both sides.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// The data-contract member names set the lower-camel-case keys used when the object is
    /// serialized, independent of the C# property names.
    /// </summary>
    [DataContract]
    public class SharedContent : AbstractRepositoryRootObject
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

        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [InCondensed]
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [InCondensed]
        [DataMember(Name = "description")]
        public string Description { get; set; }

        [InCondensed]
        [DataMember(Name = "uri")]
        public string Uri { get; set; }

        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        [DataMember(Name = "references")]
        public List<StaticContentReference> References { get; set; }

        [InCondensed]
        [DataMember(Name = "metaData")]
        public List<SharedContentMetaData> MetaData { get; set; }

        public SharedContent()
        {
            // new Guid() gives Guid.Empty rather than a generated identifier, so a new instance
            // has no distinct ID until the caller assigns one.
            ID = new Guid();
            // Both dates start from the same DateTimeUtilities value, so two freshly built
            // instances match on dates in Equals and produce no date entries in GetDiff.
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            // Strings and lists start empty rather than null, but every setter still accepts null,
            // which is why Equals, GetHashCode and GetDiff each test for null.
            CustomProperties = new List<CustomPropertyValue>();
            Name = "";
            Type = "";
            Description = "";
            Uri = "";
            Tags = new List<Tag>();
            References = new List<StaticContentReference>();
            MetaData = new List<SharedContentMetaData>();
        }

        public override bool Equals(object obj)
        {
            // A null argument or an object of another type becomes null here and fails the first
            // check below.
            var other = obj as SharedContent;

            // Each collection check first requires both sides null or both non-null with equal
            // counts, then pairs items by ID; a pair with a missing side fails. CustomProperties
            // and MetaData pairs must also be Equal, while Tags and References only need matching
            // IDs, so tags {A, B} against {B, A} are equal even if tag A differs in content.
            if (other == null ||
                !base.Equals(other) ||
                (CustomProperties != null ? other.CustomProperties == null || CustomProperties.Count != other.CustomProperties.Count || !CustomProperties.FullOuterJoin(other.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)) : other.CustomProperties != null) ||
                (Owner != null ? other.Owner == null || !Owner.ID.Equals(other.Owner.ID) : other.Owner != null) ||
                !Equals(Name, other.Name) ||
                !Equals(Type, other.Type) ||
                !Equals(Description, other.Description) ||
                !Equals(Uri, other.Uri) ||
                (Tags != null ? other.Tags == null || Tags.Count != other.Tags.Count || !Tags.FullOuterJoin(other.Tags, y => y.ID).All(y => y.Left != null && y.Right != null) : other.Tags != null) ||
                (References != null ? other.References == null || References.Count != other.References.Count || !References.FullOuterJoin(other.References, y => y.ID).All(y => y.Left != null && y.Right != null) : other.References != null) ||
                (MetaData != null ? other.MetaData == null || MetaData.Count != other.MetaData.Count || !MetaData.FullOuterJoin(other.MetaData, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)) : other.MetaData != null)
            )
                return false;

            // Reached only when the base class and every property of this class compare as equal.
            return true;
        }

        public override int GetHashCode()
        {
            // The parts are XOR-combined, and within each list the items are XOR-folded, so the
            // result does not depend on item order, as Equals does not. Tags and References hash
            // only their IDs, and Owner hashes only its ID, matching what Equals compares; a null
            // member contributes 0.
            return base.GetHashCode() ^
                (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0) ^
                (Owner != null ? (Owner.ID.GetHashCode() * 397) : 0) ^
                (Name != null ? (Name.GetHashCode() * 397) : 0) ^
                (Type != null ? (Type.GetHashCode() * 397) : 0) ^
                (Description != null ? (Description.GetHashCode() * 397) : 0) ^
                (Uri != null ? (Uri.GetHashCode() * 397) : 0) ^
                (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0) ^
                (References != null ? References.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0) ^
                (MetaData != null ? MetaData.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0);
        }

        public static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(SharedContent x1, SharedContent x2)
        {
            // Starts with an empty path, so top-level keys are plain names such as "Name" or
            // "Tags.DiffCount".
            return GetDiff(new Garvovex.Sense.Common.Types.ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends entries to the given diff under keys prefixed by propertyNamePath. A nested call
        /// passes a prefix that ends in a dot, such as "MetaData[&lt;id&gt;].". Both objects are
        /// dereferenced without checks, so neither may be null.
        /// </summary>
        internal static Garvovex.Sense.Common.Types.ModelObjectDiff GetDiff(Garvovex.Sense.Common.Types.ModelObjectDiff diff, string propertyNamePath, SharedContent x1, SharedContent x2)
        {
            // Each entry stores the value from x1 and then the value from x2 under the prefixed
            // property name.
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new Garvovex.Sense.Common.Types.PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (!Equals(x1.ModifiedByUserName, x2.ModifiedByUserName))
                diff.Add(propertyNamePath + "ModifiedByUserName", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            
            // When only one list is null, the IsNull entry records which one, and the item
            // comparison below is skipped.
            if ((x1.CustomProperties != null && x2.CustomProperties == null) || (x1.CustomProperties == null && x2.CustomProperties != null))
                diff.Add(propertyNamePath + "CustomProperties.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));

            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // The join is split into matched pairs (key true) and unmatched items (key false).
                // With x1 IDs {A, B, C} and x2 IDs {B, C, D}, B and C are diffed recursively under
                // "CustomProperties[B]." and so on, and A and D give one DiffCount entry of (1,
                // 1).
                foreach (var group in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (group.Key)
                        group.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount", new Garvovex.Sense.Common.Types.PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
                }
            }


            // Only the owner's ID is compared; other differences in the owner object produce no
            // entry.
            if ((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null))
                diff.Add(propertyNamePath + "Owner.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null)
            {
                if (!x1.Owner.ID.Equals(x2.Owner.ID))
                    diff.Add(propertyNamePath + "Owner.ID", new Garvovex.Sense.Common.Types.PropertyValues<System.Guid>(x1.Owner.ID, x2.Owner.ID));

            }

            // The static Equals treats two null strings as equal and a null against "" as
            // different.
            if (!Equals(x1.Name, x2.Name))
                diff.Add(propertyNamePath + "Name", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.Name, x2.Name));

            if (!Equals(x1.Type, x2.Type))
                diff.Add(propertyNamePath + "Type", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.Type, x2.Type));

            if (!Equals(x1.Description, x2.Description))
                diff.Add(propertyNamePath + "Description", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.Description, x2.Description));

            if (!Equals(x1.Uri, x2.Uri))
                diff.Add(propertyNamePath + "Uri", new Garvovex.Sense.Common.Types.PropertyValues<string>(x1.Uri, x2.Uri));

            
            if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null))
                diff.Add(propertyNamePath + "Tags.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.Tags == null, x2.Tags == null));

            if (x1.Tags != null && x2.Tags != null)
            {
                // Tags get no per-item diff, only a count of IDs found on one side. With x1 {A}
                // and x2 {A, B}, the entry is (0, 1), and nothing is added when the ID sets match.
                var mainGroup = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();

                if (mainGroup.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new Garvovex.Sense.Common.Types.PropertyValues<int>(mainGroup.Count(m => m.Left != null), mainGroup.Count(m => m.Right != null)));
            }


            if ((x1.References != null && x2.References == null) || (x1.References == null && x2.References != null))
                diff.Add(propertyNamePath + "References.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.References == null, x2.References == null));

            if (x1.References != null && x2.References != null)
            {
                // References are treated the same way as Tags: one DiffCount entry for IDs present
                // on only one side, with no comparison of item contents.
                var mainGroup = x1.References.FullOuterJoin(x2.References, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();

                if (mainGroup.Count > 0)
                    diff.Add(propertyNamePath + "References.DiffCount", new Garvovex.Sense.Common.Types.PropertyValues<int>(mainGroup.Count(m => m.Left != null), mainGroup.Count(m => m.Right != null)));
            }


            if ((x1.MetaData != null && x2.MetaData == null) || (x1.MetaData == null && x2.MetaData != null))
                diff.Add(propertyNamePath + "MetaData.IsNull", new Garvovex.Sense.Common.Types.PropertyValues<bool>(x1.MetaData == null, x2.MetaData == null));

            if (x1.MetaData != null && x2.MetaData != null)
            {
                // Handled like CustomProperties, except that matched items are diffed through
                // SharedContentMetaData.GetDiff under "MetaData[<id>].".
                foreach (var group in x1.MetaData.FullOuterJoin(x2.MetaData, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (group.Key)
                        group.ToList().ForEach(match => SharedContentMetaData.GetDiff(diff, propertyNamePath + "MetaData[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "MetaData.DiffCount", new Garvovex.Sense.Common.Types.PropertyValues<int>(group.Count(m => m.Left != null), group.Count(m => m.Right != null)));
                }
            }



            // The caller's diff instance is returned after being filled, so a parent object's diff
            // can pass it down and keep accumulating entries.
            return diff;
        }
    }
}
