/*
 * Models a named stream with an owner, tags and custom property values as a data-contract object
 * built on the common repository fields. Equals and GetHashCode treat the list fields as unordered
 * collections keyed by ID. Custom properties are compared item by item, but Owner and Tags only by
 * ID. GetDiff follows the same rules field by field and fills one ModelObjectDiff under dotted
 * keys. Matched custom properties are handed to CustomPropertyValue.GetDiff.
 */
namespace Garvovex.Backend.SDK.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Garvovex.Backend.SDK.Model.Common;
    using Garvovex.Backend.SDK.Model.Common.Interface;
    using Garvovex.Sense.ExtendedFramework;
    using Garvovex.Sense.ExtendedFramework.Attributes;
    using Garvovex.Sense.ExtendedFramework.Extensions;
    using Garvovex.Sense.Common.Types;
    using System.Runtime.Serialization;
    using Garvovex.Sense.Logging;

    [DataContract]
    public class Stream : AbstractRepositoryRootObject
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

		[DataMember(Name = "tags")]
        public List<Tag> Tags { get; set; }

        #region Constructor(s)

        /// <summary>
        /// The strings start empty and both lists start empty, so callers can add tags or custom
        /// properties at once.
        /// </summary>
        public Stream()
        {
            ID = default(Guid);
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = string.Empty;
            CustomProperties = new List<CustomPropertyValue>();
            Name = string.Empty;
            Tags = new List<Tag>();
        }

        #endregion

        #region Method(s)

        public override bool Equals(System.Object obj)
        {
            // Owner counts as equal when both are null or both share an ID, and its other fields
            // are ignored. Tags need the same count and every ID paired, but paired tags are not
            // compared further.
            var x = obj as Stream;
            // If this list is non-null and the other's is null, the result is false.
            return
               x != null &&
               base.Equals(x) &&
               (this.CustomProperties == null ? x.CustomProperties == null : x.CustomProperties != null && this.CustomProperties.Count == x.CustomProperties.Count && (this.CustomProperties.FullOuterJoin(x.CustomProperties,y=>y.ID)).All(y => (y.Left != null && y.Right != null && y.Left.Equals(y.Right)))) &&
                (this.Owner == null ? x.Owner == null : x.Owner != null && this.Owner.ID.Equals(x.Owner.ID)) &&
                (this.Name == null ? x.Name == null : this.Name.Equals(x.Name)) &&
                (this.Tags != null ? (x.Tags != null && this.Tags.Count == x.Tags.Count && (this.Tags.FullOuterJoin(x.Tags, y => y.ID)).All(y => (y.Left != null && y.Right != null))) : x.Tags == null);
        }

        public override int GetHashCode()
        {
            // Mirrors Equals: Owner and Tags contribute only ID hashes, and both lists are
            // XOR-folded so their order does not change the result.
            return base.GetHashCode() ^ (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ (z.GetHashCode() * 397)) : 0) ^
                (Owner != null ? Owner.ID.GetHashCode() : 0) * 397 ^
                (Name != null ? Name.GetHashCode() : 0) * 397 ^
                (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ (z.ID.GetHashCode() * 397)) : 0);
        }

        /// <summary>
        /// Starts an empty diff with no path prefix, so top-level keys come out as plain names such
        /// as "Name".
        /// </summary>
        public static Sense.Common.Types.ModelObjectDiff GetDiff(Stream x1, Stream x2)
		{
			var m = GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);

			return m;
		}

		/// <summary>
		/// Both objects are read without a null check, so neither may be null. Each differing
		/// scalar adds one entry keyed by propertyNamePath plus the field name.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, Stream x1, Stream x2)
	    {
		 	if (!x1.ID.Equals(x2.ID))
		    {
			    diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
		    }

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
		    {
			    diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
		    }

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
		    {
			    diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
		    }

			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
		    {
			    diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
		    }

			// When exactly one list is null, only an IsNull entry such as (false, true) is
			// recorded, and the item comparison is skipped.
			if ( (x1.CustomProperties == null && x2.CustomProperties != null) || 
				(x1.CustomProperties != null && x2.CustomProperties == null))
			{
				diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
			}

			if (x1.CustomProperties != null && x2.CustomProperties != null)
			{
					// Pairs custom properties by ID and splits them into at most two groups:
					// matched pairs and items present on one side only.
					foreach (var m in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID).GroupBy(x => (x.Left != null && x.Right != null)))
					{
						if (m.Key)
						{
							// Matched items recurse with the prefix "CustomProperties[" + ID +
							// "].", so nested changes land in this diff.
							m.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "].", match.Left, match.Right));
						}
						else
						{
							// All unmatched items give one DiffCount entry; for example, IDs A,B
							// against B,C record (1, 1).
							diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(m.Count(x => x.Left != null), m.Count(x => x.Right != null)));
						}
					}
			}


			// A null on one side records only Owner.IsNull, and the ID comparison runs only when
			// both owners exist.
			if ( (x1.Owner == null && x2.Owner != null) ||
					(x1.Owner != null && x2.Owner == null))
			{
				diff.Add(propertyNamePath + "Owner.IsNull", new PropertyValues<bool>(x1.Owner == null, x2.Owner == null));
			}
			else if (x1.Owner != null && x2.Owner != null)
			{
				if (!x1.Owner.ID.Equals(x2.Owner.ID))
				{
					diff.Add(propertyNamePath + "Owner.ID", new PropertyValues<Guid>(x1.Owner.ID, x2.Owner.ID));
				}
			}
				
			
			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
		    {
			    diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
		    }

			// Tags are checked for presence by ID only; a tag with a changed name but the same ID
			// adds nothing.
			if ((x1.Tags == null && x2.Tags != null) || 
				(x1.Tags != null && x2.Tags == null))
			{
				diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			}


			if (x1.Tags != null && x2.Tags != null)
			{
				// Keeps only the unpaired tags, so an empty result means both lists hold the same
				// IDs.
				var checkResult = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();

				if (checkResult.Count > 0)
				{
					// For example, IDs A,B against A gives (1, 0).
					diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(checkResult.Count(m => m.Left != null), checkResult.Count(m => m.Right != null)));
				}
			}

	       return diff;
	    }

        #endregion
    }
}
