/*
 * Defines the full user record, which is serialized under camel-case data-member names, together
 * with value equality, a matching hash and a property-by-property diff. Equals, GetHashCode and
 * GetDiff treat CustomProperties, Attributes and Tags as unordered collections matched by ID, and
 * Roles as an unordered set of strings, so reordering a collection does not make two users differ.
 * The public GetDiff starts an empty ModelObjectDiff with an empty path. The internal overload
 * then adds one entry per changed property and recurses into matched custom properties and
 * attributes, prefixing their keys with the collection name and element ID.
 */
using Garvovex.Backend.SDK.Helpers;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Common;
using Garvovex.Logging;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvovex.Backend.SDK.Model
{
	[System.Runtime.Serialization.DataContract]
	public class User : AbstractRepositoryRootObject
	{

		#region Constructor

		/// <summary>
		/// Gives every string an empty value, every collection an empty instance and both dates
		/// DateTimeUtilities.SQLMinValue. A serializer that skips constructors, as
		/// DataContractSerializer does, leaves these members null, which is why the comparison
		/// methods below handle null on either side.
		/// </summary>
		public User()
		{
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";

			CustomProperties = new List<CustomPropertyValue>();
			UserId = "";
			UserDirectory = "";
			Name = "";
			Roles = new string[0];
			Attributes = new List<UserAttribute>();
			Inactive = false;

			RemovedExternally = false;
			Blacklisted = false;
			DeleteProhibited = false;
			Tags = new List<Tag>();
		}
		#endregion

		#region Properites

		/// <summary>
		/// GUID used as a unique identifier
		/// </summary>
		[InCondensed]
		[System.Runtime.Serialization.DataMember(Name = "id")]
		public override Guid ID { get; set; }
		/// <summary>
		/// Date when the object was created
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "createdDate")]
		public override DateTime CreatedDate { get; set; }
		/// <summary>
		/// Date when the object was modified
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "modifiedDate")]
		public override DateTime ModifiedDate { get; set; }
		/// <summary>
		/// User that modified the object
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "modifiedByUserName")]
		public override string ModifiedByUserName { get; set; }
		/// <summary>
		/// Custom properties for the object
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "customProperties")]
		public List<CustomPropertyValue> CustomProperties { get; set; }

		/// <summary>
		/// The ID of the User within the User Directory
		/// </summary>
		[InCondensed]
		[System.Runtime.Serialization.DataMember(Name = "userId")]
		public string UserId { get; set; }
		/// <summary>
		/// The User Directory that the User belongs to
		/// </summary>
		[InCondensed]
		[System.Runtime.Serialization.DataMember(Name = "userDirectory")]
		public string UserDirectory { get; set; }
		/// <summary>
		/// Friendly name of the User, often a concatenation of First and Last Name
		/// </summary>
		[InCondensed]
		[System.Runtime.Serialization.DataMember(Name = "name")]
		public string Name { get; set; }
		/// <summary>
		/// The roles that have been applied to the User
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "roles")]
		public string[] Roles { get; set; }
		/// <summary>
		/// Attributes are matched by ID in Equals and GetDiff, and each matched pair is compared
		/// with UserAttribute's own equality and diff, unlike Tags, whose contents are ignored.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "attributes")]
		public List<UserAttribute> Attributes { get; set; }

		/// <summary>
		/// Whether or not the User is inactive
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "inactive")]
		public bool Inactive { get; set; }
		/// <summary>
		/// Whether or not the User has been Removed from an external User Directory
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "removedExternally")]
		public bool RemovedExternally { get; set; }
		/// <summary>
		/// Whether or not the User has been black listed
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "blacklisted")]
		public bool Blacklisted { get; set; }
		/// <summary>
		/// Is deletion of the User prohibited
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "deleteProhibited")]
		public bool DeleteProhibited { get; set; }
		/// <summary>
		/// Tags associated with the object
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name = "tags")]
		public List<Tag> Tags { get; set; }
		#endregion



		#region Equality

		/// <summary>
		/// Equality requires obj to be a User, base.Equals to agree, and strings and flags to
		/// match, with ordinal string equality. CustomProperties and Attributes need equal counts,
		/// and every ID-joined pair must be present on both sides and be equal. Tags need only
		/// equal counts and matching IDs, since their contents are not compared. Roles are sorted
		/// on both sides before the sequence comparison, so {"b","a"} equals {"a","b"}.
		/// </summary>
		public override bool Equals(object obj)
		{
			// `as` yields null for null or any non-User obj, and the y != null check then makes
			// the result false.
			var y = obj as User;

			// When this side's collection is non-null but the other's is null, the comparison
			// returns false.
			return y != null &&
				   base.Equals(y) &&
				   (CustomProperties == null ? y.CustomProperties == null : y.CustomProperties != null && CustomProperties.Count == y.CustomProperties.Count &&
				   CustomProperties
				   .FullOuterJoin(y.CustomProperties, x => x.ID)
				   .All(x => x.Left != null && x.Right != null && x.Left.Equals(x.Right)))

				   && ((UserId == null) ? (y.UserId == null) : UserId.Equals(y.UserId))
				   && ((UserDirectory == null) ? (y.UserDirectory == null) : UserDirectory.Equals(y.UserDirectory))
				   && ((Name == null) ? (y.Name == null) : Name.Equals(y.Name))
				   && (Roles == null ? y.Roles == null : y.Roles != null && Roles.Length == y.Roles.Length && ((IEnumerable<string>)Roles).OrderBy(z => z).SequenceEqual(((IEnumerable<string>)y.Roles).OrderBy(z => z)))
				   && (Attributes == null ? y.Attributes == null : y.Attributes != null && Attributes.Count == y.Attributes.Count &&
				   Attributes
				   .FullOuterJoin(y.Attributes, x => x.ID)
				   .All(x => x.Left != null && x.Right != null && x.Left.Equals(x.Right)))

				   && Inactive.Equals(y.Inactive)
				   && RemovedExternally.Equals(y.RemovedExternally)
				   && Blacklisted.Equals(y.Blacklisted)
				   && DeleteProhibited.Equals(y.DeleteProhibited)

				   && (Tags == null ? y.Tags == null : y.Tags != null && Tags.Count == y.Tags.Count &&
				   Tags
				   .FullOuterJoin(y.Tags, x => x.ID)
				   .All(x => x.Left != null && x.Right != null))

				;
		}

		/// <summary>
		/// The hash stays consistent with Equals by using order-independent XOR folds. For example,
		/// Roles {"a","b"} folds to 0 ^ h("a")*397 ^ h("b")*397, which is the same value as for
		/// {"b","a"}.
		/// </summary>
		public override int GetHashCode()
		{
			// Multiplication binds tighter than XOR, so each term is its own hash times 397 before
			// it is XORed in, and a null member contributes 0. Tags hash only their IDs, because
			// Equals compares only tag IDs.
			return base.GetHashCode()
				   ^ (CustomProperties != null ? CustomProperties.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
				   ^ (UserId != null ? UserId.GetHashCode() : 0) * 397
				   ^ (UserDirectory != null ? UserDirectory.GetHashCode() : 0) * 397
				   ^ (Name != null ? Name.GetHashCode() : 0) * 397
				   ^ (Roles != null ? Roles.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
				   ^ (Attributes != null ? Attributes.Aggregate(0, (y, z) => y ^ z.GetHashCode() * 397) : 0)
				   ^ Inactive.GetHashCode() * 397
				   ^ RemovedExternally.GetHashCode() * 397
				   ^ Blacklisted.GetHashCode() * 397
				   ^ DeleteProhibited.GetHashCode() * 397
				   ^ (Tags != null ? Tags.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0)

				;
		}



		/// <summary>
		/// Compares two users with no key prefix, so keys come out as bare names such as "Name" or
		/// "Roles.DiffCount". Both arguments must be non-null, because the internal overload
		/// dereferences them.
		/// </summary>
		public static ModelObjectDiff GetDiff(User x1, User x2)
		{
			return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
		}
		/// <summary>
		/// Adds entries to the given diff and returns it. propertyNamePath is prepended to every
		/// key so that a parent object can nest this user's entries under its own path. Scalars are
		/// checked in declaration order and recorded as PropertyValues holding the x1 and x2
		/// values, and string checks treat two nulls as equal.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, User x1, User x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			// When exactly one side is null, only an IsNull entry holding (x1 is null, x2 is null)
			// is recorded, and the element comparison below is skipped. Roles, Attributes and Tags
			// follow the same pattern.
			if
			(
				(x1.CustomProperties != null && x2.CustomProperties == null)
				||
				(x1.CustomProperties == null && x2.CustomProperties != null)
			)
				diff.Add(propertyNamePath + "CustomProperties.IsNull", new PropertyValues<bool>(x1.CustomProperties == null, x2.CustomProperties == null));
			if (x1.CustomProperties != null && x2.CustomProperties != null)
			{
				// Pairs elements by ID and groups the pairs into matched and unmatched. Matched
				// pairs are diffed recursively under the prefix CustomProperties[<id>]. Unmatched
				// pairs produce one DiffCount entry with the counts found only in x1 and only in
				// x2. For example, x1 IDs {A,B} and x2 IDs {B,C} give a recursive diff for B and
				// DiffCount (1,1).
				foreach (var item in x1.CustomProperties.FullOuterJoin(x2.CustomProperties, x => x.ID)
						.GroupBy(x => x.Left != null && x.Right != null))
					if (item.Key) item.ToList().ForEach(match => CustomPropertyValue.GetDiff(diff, propertyNamePath + "CustomProperties[" + match.Left.ID + "]" + ".", match.Left, match.Right));
					else diff.Add(propertyNamePath + "CustomProperties.DiffCount", new PropertyValues<int>(item.Count(m => m.Left != null), item.Count(m => m.Right != null)));
			}
			if (!((x1.UserId == null) ? (x2.UserId == null) : x1.UserId.Equals(x2.UserId)))
				diff.Add(propertyNamePath + "UserId", new PropertyValues<string>(x1.UserId, x2.UserId));
			if (!((x1.UserDirectory == null) ? (x2.UserDirectory == null) : x1.UserDirectory.Equals(x2.UserDirectory)))
				diff.Add(propertyNamePath + "UserDirectory", new PropertyValues<string>(x1.UserDirectory, x2.UserDirectory));
			if (!((x1.Name == null) ? (x2.Name == null) : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));
			if
			(
				(x1.Roles != null && x2.Roles == null)
				||
				(x1.Roles == null && x2.Roles != null)
			)
				diff.Add(propertyNamePath + "Roles.IsNull", new PropertyValues<bool>(x1.Roles == null, x2.Roles == null));
			if (x1.Roles != null && x2.Roles != null)
			{
				// Roles are joined on the string itself, and only pairs missing one side are kept.
				// For x1 {"a","b"} and x2 {"b","c"} this gives Roles.DiffCount (1,1), and no entry
				// is written when both sets match.
				var stringpair = x1.Roles.FullOuterJoin(x2.Roles, x => x)
					.Where(x => x.Left == null || x.Right == null).ToList();

				if (stringpair.Count > 0)
					diff.Add(propertyNamePath + "Roles.DiffCount", new PropertyValues<int>(stringpair.Count(m => m.Left != null), stringpair.Count(m => m.Right != null)));
			}
			if
			(
				(x1.Attributes != null && x2.Attributes == null)
				||
				(x1.Attributes == null && x2.Attributes != null)
			)
				diff.Add(propertyNamePath + "Attributes.IsNull", new PropertyValues<bool>(x1.Attributes == null, x2.Attributes == null));
			// Uses the same matched/unmatched split as CustomProperties, recursing into
			// UserAttribute.GetDiff with the prefix Attributes[<id>].
			if (x1.Attributes != null && x2.Attributes != null)
			{
				foreach (var item in x1.Attributes.FullOuterJoin(x2.Attributes, x => x.ID)
						.GroupBy(x => x.Left != null && x.Right != null))
					if (item.Key) item.ToList().ForEach(match => UserAttribute.GetDiff(diff, propertyNamePath + "Attributes[" + match.Left.ID + "]" + ".", match.Left, match.Right));
					else diff.Add(propertyNamePath + "Attributes.DiffCount", new PropertyValues<int>(item.Count(m => m.Left != null), item.Count(m => m.Right != null)));
			}
			if (!x1.Inactive.Equals(x2.Inactive))
				diff.Add(propertyNamePath + "Inactive", new PropertyValues<bool>(x1.Inactive, x2.Inactive));
			if (!x1.RemovedExternally.Equals(x2.RemovedExternally))
				diff.Add(propertyNamePath + "RemovedExternally", new PropertyValues<bool>(x1.RemovedExternally, x2.RemovedExternally));
			if (!x1.Blacklisted.Equals(x2.Blacklisted))
				diff.Add(propertyNamePath + "Blacklisted", new PropertyValues<bool>(x1.Blacklisted, x2.Blacklisted));
			if (!x1.DeleteProhibited.Equals(x2.DeleteProhibited))
				diff.Add(propertyNamePath + "DeleteProhibited", new PropertyValues<bool>(x1.DeleteProhibited, x2.DeleteProhibited));
			if
			(
				(x1.Tags != null && x2.Tags == null)
				||
				(x1.Tags == null && x2.Tags != null)
			)
				diff.Add(propertyNamePath + "Tags.IsNull", new PropertyValues<bool>(x1.Tags == null, x2.Tags == null));
			// Like Roles, Tags only report how many IDs exist on one side. A tag whose ID appears
			// on both sides is not diffed further, matching Equals, which ignores tag contents.
			if (x1.Tags != null && x2.Tags != null)
			{
				var tagpair = x1.Tags.FullOuterJoin(x2.Tags, x => x.ID)
					.Where(x => x.Left == null || x.Right == null).ToList();

				if (tagpair.Count > 0)
					diff.Add(propertyNamePath + "Tags.DiffCount", new PropertyValues<int>(tagpair.Count(m => m.Left != null), tagpair.Count(m => m.Right != null)));
			}


			// Returns the same instance that was passed in, so nested calls accumulate into one
			// result.
			return diff;
		}
		#endregion
	}
}
