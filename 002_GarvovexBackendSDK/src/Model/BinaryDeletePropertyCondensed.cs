/*
 * Holds the condensed form of a binary delete property, carrying only its ID and Name for
 * serialization, equality, hashing and field-by-field diffing.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class BinaryDeletePropertyCondensed : AbstractCondensedRepositoryObject
	{
		
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }
		
		[DataMember(Name = "name")]
		public string Name { get; set; }

		/// <summary>
		/// Name starts non-null, so equality and hashing skip the null branch.
		/// </summary>
		public BinaryDeletePropertyCondensed()
		{
			ID = new Guid();
			Name = "";
		}

		public override bool Equals(object obj)
		{
			// The as-cast yields null for any other type, so such objects compare unequal instead
			// of throwing.
			if (obj == null)
				return false;
			var other = obj as BinaryDeletePropertyCondensed;
			return other != null && 
			       base.Equals(other) && 
			       (Name == null ? other.Name == null : Name.Equals(other.Name));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ (Name != null ? Name.GetHashCode() : 0) * 397;
		}

		public static ModelObjectDiff GetDiff(BinaryDeletePropertyCondensed x1, BinaryDeletePropertyCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Only ID and Name are diffed, mirroring the two serialized members. The public overload
		/// passes string.Empty, so keys are bare field names such as "Name".
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, BinaryDeletePropertyCondensed x1, BinaryDeletePropertyCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			if (!(x1.Name == null ? x2.Name == null : x1.Name.Equals(x2.Name)))
				diff.Add(propertyNamePath + "Name", new PropertyValues<string>(x1.Name, x2.Name));

			return diff;
		}
	}
}
