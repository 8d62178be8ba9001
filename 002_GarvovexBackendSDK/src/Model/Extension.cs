/*
 * Models a repository extension as a serializable data contract with an owner, a name, tags,
 * static content references and custom property values. It gives the extension value equality and
 * a member-by-member diff. Equals and GetHashCode look at the same things: custom properties by
 * full content, the owner by ID, and tags and references only by which IDs are present. List order
 * is ignored throughout. GetDiff walks the same members and records each difference in a
 * ModelObjectDiff under a dotted property path, recursing into custom property values that match
 * by ID.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class Extension : AbstractRepositoryRootObject
    {
        /// <summary>
        /// ID and Name are the only members tagged InCondensed, and they are the two members
        /// ExtensionCondensed carries.
        /// </summary>
        [InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        /// <summary>
        /// Compared and diffed entry by entry, pairing values across two extensions by their ID.
        /// </summary>
        [DataMember(Name = "customProperties")]
        public List<CustomPropertyValue> CustomProperties { get; set; }

        /// <summary>
        /// Only the owner's ID takes part in Equals, GetHashCode and GetDiff, so other User fields
        /// never affect the result.
        /// </summary>
        [DataMember(Name = "owner")]
        public User Owner { get; set; }

        [InCondensed]
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// For Tags and References only the set of IDs matters in Equals and GetDiff, so lists
        /// whose items share IDs but differ in other content count as equal.
        /// </summary>
        [DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        [DataMember(Name = "references")]
        public List<StaticContentReference> References { get; set; }

        /// <summary>
        /// Lists start empty rather than null, so a new instance compares and diffs its collections
        /// element by element instead of taking the null branches.
        /// </summary>
        public Extension()
        {
            this.ID = Guid.Empty;
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.CustomProperties = new List<CustomPropertyValue>();
            this.Name = "";
            this.Tags = new List<Tag>();
            this.References = new List<StaticContentReference>();
        }

        /// <summary>
        /// A null or non-Extension argument gives false. Each list is checked in three steps: both
        /// null passes, and one null fails. Otherwise the counts must match and every ID-joined
        /// pair must have both sides, and for custom properties the pair must also be Equals. This
        /// makes order irrelevant.
        /// </summary>
        public override bool Equals(object obj)
        {
            var target = (obj as Extension);
            return target != null
            && base.Equals(target)
            && (
                  (this.CustomProperties == null)
                      ? (target.CustomProperties == null)
                      : (target.CustomProperties != null
                          && (this.CustomProperties.Count == target.CustomProperties.Count)
                          && this.CustomProperties.FullOuterJoin(target.CustomProperties, y => y.ID).All(y => (y.Left != null) && (y.Right != null) && y.Left.Equals(y.Right)))
             )
            && ((this.Owner == null) ? (target.Owner == null) : (target.Owner != null && this.Owner.ID.Equals(target.Owner.ID)))
            && ((this.Name == null) ? (target.Name == null) : this.Name.Equals(target.Name))
            && (
                  (this.Tags == null)
                      ? (target.Tags == null)
                      : (target.Tags != null
                          && (this.Tags.Count == target.Tags.Count)
                          && this.Tags.FullOuterJoin(target.Tags, y => y.ID).All(y => (y.Left != null) && (y.Right != null)))
             )
            && (
                  (this.References == null)
                      ? (target.References == null)
                      : (target.References != null
                          && (this.References.Count == target.References.Count)
                          && this.References.FullOuterJoin(target.References, y => y.ID).All(y => (y.Left != null) && (y.Right != null)))
             );
        }

        public override int GetHashCode()
        {
            // Each part is multiplied by 397 and XORed in. List parts fold their elements with
            // XOR, which does not depend on order, matching how Equals ignores list order. Tags
            // and references hash only their IDs, just as Equals compares only IDs.
            return base.GetHashCode()
                ^ (this.CustomProperties == null ? 0 : this.CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)))
                ^ ((this.Owner == null ? 0 : this.Owner.ID.GetHashCode()) * 397)
                ^ ((this.Name == null ? 0 : this.Name.GetHashCode()) * 397)
                ^ (this.Tags == null ? 0 : this.Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)))
                ^ (this.References == null ? 0 : this.References.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)))
                ;
        }

        public static ModelObjectDiff GetDiff(Extension x1, Extension x2)
        {
            // Starts a fresh diff with an empty path prefix, so keys come out as plain names such
            // as "Name".
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// propertyNamePath is prepended to every key, which lets a parent record this object's
        /// differences under its own prefix. Both objects are dereferenced directly, so neither may
        /// be null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, Extension x1, Extension x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

            if (((x1.ModifiedByUserName == null) ? (x2.ModifiedByUserName != null) : !x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

            // When exactly one list is null, only an IsNull entry is recorded, with true on the
            // null side. Comparing elements needs both lists non-null.
            if ((x1.CustomProperties != null && x2.CustomProperties == null) || (x1.CustomProperties == null && x2.CustomProperties != null))
                diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<Boolean>(x1.CustomProperties == null, x2.CustomProperties == null));

            if (x1.CustomProperties != null && x2.CustomProperties != null)
            {
                // Splits the joined pairs into matched ones (same ID on both sides) and unmatched
                // ones. Matched pairs recurse with a prefix holding the ID. Unmatched ones produce
                // a single DiffCount entry of left-only and right-only counts. For x1 {P, Q} and
                // x2 {Q, R}, Q is diffed under "CustomProperties[<Q's ID>]." and DiffCount is (1,
                // 1).
                foreach (var perm in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => x.Left != null && x.Right != null))
                {
                    if (perm.Key)
                        perm.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
                    else
                        diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(perm.Count(m => m.Left != null), perm.Count(m => m.Right != null)));
                }
            }

            // Unlike the lists, Owner uses else-if. A null mismatch records only IsNull, and the
            // ID comparison runs only when both owners exist.
            if ((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null))
                diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<Boolean>(x1.Owner == null, x2.Owner == null));
            else if (x1.Owner != null && x2.Owner != null)
            {
                if (!x1.Owner.ID.Equals(x2.Owner.ID))
                    diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
            }

            if (((x1.Name == null) ? (x2.Name != null) : !x1.Name.Equals(x2.Name)))
                diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

            if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null))
                diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<Boolean>(x1.Tags == null, x2.Tags == null));

            if (x1.Tags != null && x2.Tags != null)
            {
                // Keeps only IDs that appear on one side. For x1 tags {A, B} and x2 {B, C}, eMatch
                // holds A and C, giving Tags.DiffCount (1, 1). Tags with a shared ID are not
                // compared any further.
                var eMatch = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                // Nothing is added when both lists hold the same set of IDs.
                if (eMatch.Count > 0)
                    diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(eMatch.Count(m => m.Left != null), eMatch.Count(m => m.Right != null)));
            }

            if ((x1.References != null && x2.References == null) || (x1.References == null && x2.References != null))
                diff.Add(propertyNamePath + "References.IsNull", new PropertyValues<Boolean>(x1.References == null, x2.References == null));

            if (x1.References != null && x2.References != null)
            {
                // Uses the same one-sided ID check as for tags, so shared references are compared
                // only by ID.
                var eMatch = x1.References.FullOuterJoin(x2.References, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
                if (eMatch.Count > 0)
                    diff.Add(propertyNamePath + "References.DiffCount", new PropertyValues<int>(eMatch.Count(m => m.Left != null), eMatch.Count(m => m.Right != null)));
            }

            // Returns the same diff that was passed in, now with this object's entries added.
            return diff;
        }
    }
}
