/*
 * Describes a library root object with an owner, tags, custom property values, a name, a
 * description and an image, serialised as a data contract with camelCase keys. The constructor
 * starts strings empty and lists empty rather than null. Collections are matched by ID through
 * FullOuterJoin, which pairs entries from both sides and leaves Left or Right null where one side
 * lacks that ID. Equals and GetHashCode compare custom properties by value but tags and the owner
 * by ID alone. GetDiff follows the same rules, records each difference under a path-prefixed key,
 * and recurses into CustomPropertyValue.GetDiff for matched entries.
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
	public class WebExtensionLibrary : AbstractRepositoryRootObject
	{
		/// <summary>
		/// The properties marked InCondensed here (ID, Name, Description and Image) are exactly the
		/// ones WebExtensionLibraryCondensed carries.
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

		[DataMember(Name = "customProperties")]
		public List<CustomPropertyValue> CustomProperties { get; set; }

		/// <summary>
		/// Only Owner.ID takes part in Equals, GetHashCode and GetDiff; the owner's other fields
		/// are ignored.
		/// </summary>
		[DataMember(Name = "owner")]
		public User Owner { get; set; }

		[InCondensed]
		[DataMember(Name = "name")]
		public string Name { get; set; }

		[InCondensed]
		[DataMember(Name = "description")]
		public string Description { get; set; }

		/// <summary>
		/// Two tag lists count as equal when the same IDs appear on both sides; the tags' contents
		/// are never compared.
		/// </summary>
		[DataMember(Name = "tags")]
		public List<Tag> Tags { get; set; }

		[InCondensed]
		[DataMember(Name = "image")]
		public string Image { get; set; }

		public WebExtensionLibrary()
		{
			this.ID = default(Guid);
			this.CreatedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedDate = DateTimeUtilities.SQLMinValue;
			this.ModifiedByUserName = "";
			this.CustomProperties = new List<CustomPropertyValue>();
			this.Name = "";
			this.Description = "";
			this.Tags = new List<Tag>();
			this.Image = "";
		}

		public override bool Equals(object obj)
		{
			WebExtensionLibrary other = obj as WebExtensionLibrary;
			// The Count check is needed because the join alone only proves every pair is matched.
			// Together, the two checks require both lists to have the same length and every entry
			// to find a partner with the same ID, in any order. Custom property pairs must also be
			// Equal, whereas tags only need to be matched.
			return other != null && base.Equals(other)
				  && (this.CustomProperties == null ? other.CustomProperties == null :
					  other.CustomProperties != null && this.CustomProperties.Count == other.CustomProperties.Count &&
						  this.CustomProperties.FullOuterJoin(other.CustomProperties, y => y.ID).All(y => y.Left != null && y.Right != null && y.Left.Equals(y.Right)))
				  && (this.Owner == null ? other.Owner == null : other.Owner != null && this.Owner.ID.Equals(other.Owner.ID))
				  && (this.Name == null ? other.Name == null : this.Name.Equals(other.Name))
				  && (this.Description == null ? other.Description == null : this.Description.Equals(other.Description))
				  && (this.Tags == null ? other.Tags == null :
					  other.Tags != null && this.Tags.Count == other.Tags.Count &&
						  this.Tags.FullOuterJoin(other.Tags, y => y.ID).All(y => y.Left != null && y.Right != null))
				  && (this.Image == null ? other.Image == null : this.Image.Equals(other.Image));
		}

		/// <summary>
		/// Collection terms are XORed item by item, so reordering a list does not change the hash.
		/// Tags add only their ID hashes, in line with how Equals compares them.
		/// </summary>
		public override int GetHashCode()
		{
			return
				base.GetHashCode() ^ (this.CustomProperties != null ? this.CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
					^ (this.Owner != null ? this.Owner.ID.GetHashCode() : 0) * 397
					^ (this.Name != null ? this.Name.GetHashCode() : 0) * 397
					^ (this.Description != null ? this.Description.GetHashCode() : 0) * 397
					^ (this.Tags != null ? this.Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0)
					^ (this.Image != null ? this.Image.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(WebExtensionLibrary x1, WebExtensionLibrary x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Both arguments must be non-null. When one side's list or Owner is null and the other's
		/// is not, a single .IsNull entry records which side is null (true means null), and no
		/// deeper comparison is made for that member.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, WebExtensionLibrary x1, WebExtensionLibrary x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			//Custom properties
			if ((x1.CustomProperties != null && x2.CustomProperties == null) || (x1.CustomProperties == null && x2.CustomProperties != null))
				diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
			if (x1.CustomProperties != null && x2.CustomProperties != null)
			{
				// Grouping on whether a pair is matched splits the join into at most two groups.
				// Matched pairs recurse with a prefix such as "CustomProperties[<id>].". Unmatched
				// pairs yield one DiffCount entry holding the left-only count against the
				// right-only count. For example, if x1 holds IDs A and B and x2 holds B and C, B
				// is diffed field by field and DiffCount records (1, 1).
				foreach (var subGroup in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => (x.Left != null && x.Right != null)))
				{
					if (subGroup.Key)//Both not null
						subGroup.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
					else
						diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(subGroup.Count(m => m.Left != null), subGroup.Count(m => m.Right != null)));
				}
			}
			//Owner
			if ((x1.Owner != null && x2.Owner == null) || (x1.Owner == null && x2.Owner != null))
				diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
			else if (x1.Owner != null && x2.Owner != null && !x1.Owner.ID.Equals(x2.Owner.ID))
				diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			if (!(x1.Description == null ? x2.Description == null : x1.Description.Equals(x2.Description)))
				diff.Add(propertyNamePath + "Description", new PropertyValues<string>(x1.Description, x2.Description));
			//Tags
			if ((x1.Tags != null && x2.Tags == null) || (x1.Tags == null && x2.Tags != null))
				diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			if (x1.Tags != null && x2.Tags != null)
			{
				// The Where keeps only pairs that are missing one side, so tags present on both
				// sides add nothing. If any remain, one DiffCount entry holds the left-only and
				// right-only counts; x1 tags A and B against x2 tag B give (1, 0).
				var matchingTags = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
				if (matchingTags.Count > 0)
					diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(matchingTags.Count(m => m.Left != null), matchingTags.Count(m => m.Right != null)));
			}
			if (!(x1.Image == null ? x2.Image == null : x1.Image.Equals(x2.Image)))
				diff.Add(propertyNamePath + "Image", new PropertyValues<string>(x1.Image, x2.Image));
			return diff;
		}
	}
}
