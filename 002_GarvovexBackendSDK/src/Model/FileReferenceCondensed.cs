/*
 * Serializable file reference holding a location, a byte size, a hash and a file type, keyed by a
 * Guid, with value equality and a property-by-property diff. Equals and GetHashCode combine the
 * base class comparison with the four own fields. GetDiff compares ID directly along with those
 * fields and records each mismatch in a ModelObjectDiff as an old/new pair keyed by property path.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.SDK.Util;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Util;
using System;
using System.Runtime.Serialization;
namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class FileReferenceCondensed : AbstractCondensedRepositoryRootObject
	{

		[DataMember(Name = "id")]
		public override System.Guid ID { get; set; }

		[DataMember(Name = "location")]
		public string Location { get; set; }

		[DataMember(Name = "size")]
		public Int64 Size { get; set; }

		[DataMember(Name = "hash")]
		public string Hash { get; set; }

		[DataMember(Name = "fileType")]
		public FileTypeEnum FileType { get; set; }


		/// <summary>
		/// new System.Guid() yields Guid.Empty, not a generated identifier, and FileType keeps the
		/// enum's default. Size starts at -1 rather than 0, so a fresh instance and a reference to
		/// a zero-length file differ in Size and compare unequal.
		/// </summary>
		public FileReferenceCondensed()
		{
			ID = new System.Guid();
			Location = "";
			Size = -1;
			Hash = "";
		}
		#region Equals and hashcode
		public override bool Equals(Object obj)
		{
			FileReferenceCondensed objCondensed = obj as FileReferenceCondensed;
			// Returns false for null or for an object that is not a FileReferenceCondensed.
			// Location and Hash match only when both are null or when both are equal under
			// ordinal, case-sensitive string comparison.
			return objCondensed != null && base.Equals(objCondensed) &&
			(Location == null ? objCondensed.Location == null : Location.Equals(objCondensed.Location)) &&
			Size.Equals(objCondensed.Size) &&
			(Hash == null ? objCondensed.Hash == null : Hash.Equals(objCondensed.Hash)) &&
			FileType.Equals(objCondensed.FileType);
		}

		public override int GetHashCode()
		{
			// Each field hash is multiplied by 397 before it is XORed in, and a null string
			// contributes 0. Because every term gets the same factor, swapping the Location and
			// Hash values gives the same hash, though Equals still tells the two apart.
			return base.GetHashCode()
			^ ((Location != null) ? Location.GetHashCode() : 0) * 397
			^ Size.GetHashCode() * 397 ^ ((Hash != null) ? Hash.GetHashCode() : 0) * 397 ^ FileType.GetHashCode() * 397;
		}
		#endregion

		#region Diff
		/// <summary>
		/// Starts a fresh ModelObjectDiff with an empty prefix, so keys are bare property names
		/// such as "Size".
		/// </summary>
		public static ModelObjectDiff GetDiff(FileReferenceCondensed x1, FileReferenceCondensed x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// x1 and x2 must be non-null, because their members are read without checks.
		/// propertyNamePath is prepended exactly as given, so a caller passing "File." gets keys
		/// like "File.Size". Only properties that differ are added.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, FileReferenceCondensed x1, FileReferenceCondensed x2)
		{
			
			if (!x1.ID.Equals(x2.ID))
				diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));
			if (!(x1.Location == null ? x2.Location == null : x1.Location.Equals(x2.Location)))
				diff.Add(propertyNamePath + "Location", new PropertyValues<string>(x1.Location, x2.Location));
			if (!x1.Size.Equals(x2.Size))
				diff.Add(propertyNamePath + "Size", new PropertyValues<Int64>(x1.Size, x2.Size));
			if (!(x1.Hash == null ? x2.Hash == null : x1.Hash.Equals(x2.Hash)))
				diff.Add(propertyNamePath + "Hash", new PropertyValues<string>(x1.Hash, x2.Hash));
			if (!x1.FileType.Equals(x2.FileType))
				diff.Add(propertyNamePath + "FileType", new PropertyValues<FileTypeEnum>(x1.FileType, x2.FileType));
			return diff;
		}
		#endregion

	}
}
