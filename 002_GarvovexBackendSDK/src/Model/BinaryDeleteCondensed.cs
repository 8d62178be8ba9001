/*
 * Holds the condensed, serializable form of a binary delete record: its ID, the entity it belongs
 * to, a hash and a file type. Equals defers to the base class and then checks EntityID, Hash and
 * BinaryType, while GetDiff compares all four fields directly. A field added here must be added to
 * Equals, GetHashCode and GetDiff together.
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
	public class BinaryDeleteCondensed : AbstractCondensedRepositoryRootObject
	{
		[DataMember(Name = "id")]
		public override Guid ID { get; set; }

		[DataMember(Name = "entityID")]
		public Guid EntityID { get; set; }

		[DataMember(Name = "hash")]
		public string Hash { get; set; }

		[DataMember(Name = "binaryType")]
		public FileTypeEnum BinaryType { get; set; }

		/// <summary>
		/// Hash starts non-null, so Equals and GetHashCode take their non-null string branches for
		/// a fresh instance.
		/// </summary>
		public BinaryDeleteCondensed()
		{
			ID = new Guid();
			Hash = "";
		}

		public override bool Equals(object obj)
		{
			return obj is BinaryDeleteCondensed other && 
			       base.Equals(other) && 
			       EntityID.Equals(other.EntityID) && 
			       (Hash == null ? other.Hash == null : Hash.Equals(other.Hash)) && 
			       BinaryType.Equals(other.BinaryType);
		}

		public override int GetHashCode()
		{
			// Multiplication binds before XOR, so each field's hash is multiplied by 397 and then
			// XORed in. A null Hash contributes 0.
			return base.GetHashCode() ^ EntityID.GetHashCode() * 397 ^ (Hash != null ? Hash.GetHashCode() : 0) * 397 ^ BinaryType.GetHashCode() * 397;
		}

		public static ModelObjectDiff GetDiff(BinaryDeleteCondensed x1, BinaryDeleteCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Appends one entry per differing field, keyed by propertyNamePath plus the field name, to
		/// the caller's diff and returns that same object. Both objects must be non-null.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, BinaryDeleteCondensed x1, BinaryDeleteCondensed x2)
		{
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));

			if (!x1.EntityID.Equals(x2.EntityID))
				diff.Add(propertyNamePath + "EntityID", new PropertyValues<Guid>(x1.EntityID, x2.EntityID));

			if (!(x1.Hash == null ? x2.Hash == null : x1.Hash.Equals(x2.Hash)))
				diff.Add(propertyNamePath + "Hash", new PropertyValues<string>(x1.Hash, x2.Hash));

			if (!x1.BinaryType.Equals(x2.BinaryType))
				diff.Add(propertyNamePath + "BinaryType", new PropertyValues<FileTypeEnum>(x1.BinaryType, x2.BinaryType));

			return diff;
		}
	}
}
