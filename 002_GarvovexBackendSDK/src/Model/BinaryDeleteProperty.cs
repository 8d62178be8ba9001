/*
 * Models a name/value property of a binary delete record, with creation and modification audit
 * fields, for data-contract serialization. Equals checks Name and Value itself and leaves ID, the
 * dates and the user name to base.Equals. GetDiff compares all six fields directly and reports
 * each difference as a pair of old and new values.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class BinaryDeleteProperty : AbstractRepositoryObject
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

		[InCondensed]
		[DataMember(Name = "name")]
		public string Name { get; set; }

		[DataMember(Name = "value")]
		public string Value { get; set; }

		/// <summary>
		/// Every string starts non-null, so the comparison and hash code take their non-null
		/// branches on a default instance.
		/// </summary>
		public BinaryDeleteProperty()
		{
			ID = new Guid();
			CreatedDate = DateTimeUtilities.SQLMinValue;
			ModifiedDate = DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			Name = "";
			Value = "";
		}

		/// <summary>
		/// A null string counts as equal only to null. string.Equals here is ordinal and
		/// case-sensitive.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is BinaryDeleteProperty other && 
			       base.Equals(other) && 
			       (Name == null ? other.Name == null : Name.Equals(other.Name)) && 
			       (Value == null ? other.Value == null : Value.Equals(other.Value));
		}

		public override int GetHashCode()
		{
			// Hashes Name and Value, the same own fields Equals compares, so equal objects hash
			// alike. A null string contributes 0.
			return base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397 ^ (Value != null ? Value.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(BinaryDeleteProperty x1, BinaryDeleteProperty x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Checks the six fields in declaration order and adds a pair holding x1's value and then
		/// x2's value under propertyNamePath plus the field name. A caller can nest entries by
		/// passing a prefix ending in a dot.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, BinaryDeleteProperty x1, BinaryDeleteProperty x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			if (!x1.CreatedDate.Equals(x2.CreatedDate))
				diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));

			if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
				diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));

			// Strings use the same null-aware test as Equals: two nulls match, and null against
			// non-null counts as a difference.
			if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
				diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));

			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

			if (!(x1.Value == null ? x2.Value == null : x1.Value.Equals(x2.Value)))
				diff.Add(propertyNamePath + "Value", new PropertyValues<string>(x1.Value, x2.Value));

			return diff;
		}
	}
}
