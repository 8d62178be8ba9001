/*
 * Describes one static content item: where it is stored, its blob, size, file name, paths, cache
 * policy and serve options, and adds value equality and a property-by-property diff. The
 * data-contract names on each property set the keys used when it is serialized. Equals,
 * GetHashCode and GetDiff each go through the fields by hand. A property added to the class must
 * be added to all three, or equality, hashing and diffs will disagree. The properties marked
 * InCondensed are the same five that the condensed types carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
	/// <summary>
	/// Only members marked DataMember are serialized, under the Name given. Renaming a C# property
	/// keeps the wire format, but changing a Name value breaks existing payloads.
	/// </summary>
	[DataContract]
	public class StaticContentReference : AbstractRepositoryRootObject, IStaticContentReferenceBase
	{
		#region Constructors
		/// <summary>
		/// Sets every string to empty rather than null and Files to an empty list, so a fresh
		/// instance holds no null strings or list. StaticContentSecurityType, BlobId and
		/// CachePolicy are not assigned and keep their type defaults. A serializer that skips
		/// constructors, as DataContractSerializer does, leaves members missing from the payload
		/// null or zero instead.
		/// </summary>
		public StaticContentReference()
		{
			// Initialize default values first
			ID = default(Guid);
			// Both dates start from the same framework constant, so two fresh instances show no
			// date difference in Equals or GetDiff.
			CreatedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			ModifiedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
			ModifiedByUserName = "";
			CreationType = CreationTypeEnum.Added;
			// Files starts empty, not null; Equals treats an empty list and a null list as
			// different.
			Files = new List<FileReference>();
			DataLocation = "";
			// Size starts at -1 rather than 0, so a record whose size was never set differs from
			// one holding an empty file of size 0.
			Size = -1L;
			FileName = "";
			StaticContentDataType = StaticContentDataTypeEnum.File;
			LogicalPath = "";
			ExternalPath = "";
			ServeOptions = default(Int64);
		}
		#endregion

		#region Properties
		/// <summary>
		/// InCondensed marks ID, DataLocation, LogicalPath, ExternalPath and ServeOptions, the same
		/// members the condensed types declare.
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

		[DataMember(Name = "creationType")]
		public CreationTypeEnum CreationType { get; set; }

		[DataMember(Name = "staticContentSecurityType")]
		public StaticContentSecurityTypeEnum StaticContentSecurityType { get; set; }

		/// <summary>
		/// Equals and GetDiff compare this list only by its count and by each entry's ID, never by
		/// other file fields or by order.
		/// </summary>
		[DataMember(Name = "files")]
		public List<FileReference> Files { get; set; }

		[InCondensed]
		[DataMember(Name = "dataLocation")]
		public string DataLocation { get; set; }

		[DataMember(Name = "blobId")]
		public Guid BlobId { get; set; }

		[DataMember(Name = "size")]
		public Int64 Size { get; set; }

		[DataMember(Name = "fileName")]
		public string FileName { get; set; }

		[DataMember(Name = "staticContentDataType")]
		public StaticContentDataTypeEnum StaticContentDataType { get; set; }

		[InCondensed]
		[DataMember(Name = "logicalPath")]
		public string LogicalPath { get; set; }

		[InCondensed]
		[DataMember(Name = "externalPath")]
		public string ExternalPath { get; set; }

		[DataMember(Name = "cachePolicy")]
		public CachePolicyEnum CachePolicy { get; set; }

		[InCondensed]
		[DataMember(Name = "serveOptions")]
		public Int64 ServeOptions { get; set; }

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Returns false for null or any object that is not a StaticContentReference (a subclass
		/// instance passes the cast). It then checks base fields and each property here in turn,
		/// stopping at the first mismatch.
		/// </summary>
		public override bool Equals(Object obj)
		{
			var dataObject = obj as StaticContentReference;
			if (dataObject == null)
				return false;
			// Shared root fields are left to the base comparison; the checks after it cover only
			// the properties declared in this class.
			if (!base.Equals(dataObject)) return false;
			if (!CreationType.Equals(dataObject.CreationType)) return false;
			if (!StaticContentSecurityType.Equals(dataObject.StaticContentSecurityType)) return false;
			// Files match when both are null, or when both are non-null with equal counts and
			// every row of the ID join has both a Left and a Right. Element order is ignored and
			// only IDs count. The count check comes first, so the join is skipped for lists of
			// different length.
			if (Files == null ? dataObject.Files != null : dataObject.Files == null || Files.Count != dataObject.Files.Count || !Files.FullOuterJoin(dataObject.Files, y => y.ID).All(y => y.Left != null && y.Right != null)) return false;
			// String.Equals is ordinal and case-sensitive; the ternary counts two nulls as equal
			// and null versus empty as different.
			if (!(DataLocation != null ? DataLocation.Equals(dataObject.DataLocation) : dataObject.DataLocation == null)) return false;
			if (!BlobId.Equals(dataObject.BlobId)) return false;
			if (!Size.Equals(dataObject.Size)) return false;
			if (!(FileName != null ? FileName.Equals(dataObject.FileName) : dataObject.FileName == null)) return false;
			if (!StaticContentDataType.Equals(dataObject.StaticContentDataType)) return false;
			if (!(LogicalPath != null ? LogicalPath.Equals(dataObject.LogicalPath) : dataObject.LogicalPath == null)) return false;
			if (!(ExternalPath != null ? ExternalPath.Equals(dataObject.ExternalPath) : dataObject.ExternalPath == null)) return false;
			if (!CachePolicy.Equals(dataObject.CachePolicy)) return false;
			if (!ServeOptions.Equals(dataObject.ServeOptions)) return false;
			if (!(DataLocation != null ? DataLocation.Equals(dataObject.DataLocation) : dataObject.DataLocation == null)) return false;
			if (!BlobId.Equals(dataObject.BlobId)) return false;
			if (!Size.Equals(dataObject.Size)) return false;
			if (!(FileName != null ? FileName.Equals(dataObject.FileName) : dataObject.FileName == null)) return false;
			if (!StaticContentDataType.Equals(dataObject.StaticContentDataType)) return false;
			if (!(LogicalPath != null ? LogicalPath.Equals(dataObject.LogicalPath) : dataObject.LogicalPath == null)) return false;
			if (!(ExternalPath != null ? ExternalPath.Equals(dataObject.ExternalPath) : dataObject.ExternalPath == null)) return false;
			if (!CachePolicy.Equals(dataObject.CachePolicy)) return false;
			if (!ServeOptions.Equals(dataObject.ServeOptions)) return false;
			return true;
		}

		/// <summary>
		/// Combines the fields by XOR, each scaled by 397. Multiplication binds before ^, and
		/// overflow wraps in the default unchecked context.
		/// </summary>
		public override int GetHashCode()
		{
			// The Files term XORs each file ID hash times 397 into a seed of 0, so order does not
			// matter, as in Equals. A null list and an empty list both give 0, which only means
			// they share a hash.
			return base.GetHashCode() ^
				CreationType.GetHashCode() * 397 ^
				StaticContentSecurityType.GetHashCode() * 397 ^
				(Files != null ? Files.Aggregate(0, (y, z) => y ^ z.ID.GetHashCode() * 397) : 0) ^
				(DataLocation != null ? DataLocation.GetHashCode() : 0) * 397 ^
				BlobId.GetHashCode() * 397 ^
				Size.GetHashCode() * 397 ^
				(FileName != null ? FileName.GetHashCode() : 0) * 397 ^
				StaticContentDataType.GetHashCode() * 397 ^
				(LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397 ^
				(ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397 ^
				CachePolicy.GetHashCode() * 397 ^
				ServeOptions.GetHashCode() * 397 ^
				(DataLocation != null ? DataLocation.GetHashCode() : 0) * 397 ^
				BlobId.GetHashCode() * 397 ^
				Size.GetHashCode() * 397 ^
				(FileName != null ? FileName.GetHashCode() : 0) * 397 ^
				StaticContentDataType.GetHashCode() * 397 ^
				(LogicalPath != null ? LogicalPath.GetHashCode() : 0) * 397 ^
				(ExternalPath != null ? ExternalPath.GetHashCode() : 0) * 397 ^
				CachePolicy.GetHashCode() * 397 ^
				ServeOptions.GetHashCode() * 397;
		}

		/// <summary>
		/// Starts an empty diff with no prefix and returns it with one entry for each differing
		/// property.
		/// </summary>
		public static ModelObjectDiff GetDiff(StaticContentReference x1, StaticContentReference x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Appends entries to the given diff under propertyNamePath plus the property name, so a
		/// caller can nest these changes under a prefix. Both objects must be non-null, since they
		/// are dereferenced without checks. Each entry holds the first object's value, then the
		/// second's.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, StaticContentReference x1, StaticContentReference x2)
		{
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			// String fields use ==, which compares by value and treats null and empty as
			// different.
			if (x1.ModifiedByUserName != x2.ModifiedByUserName) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			if (!x1.CreationType.Equals(x2.CreationType)) diff.Add(propertyNamePath + "CreationType", new PropertyValues<CreationTypeEnum>(x1.CreationType, x2.CreationType));
			if (!x1.StaticContentSecurityType.Equals(x2.StaticContentSecurityType)) diff.Add(propertyNamePath + "StaticContentSecurityType", new PropertyValues<StaticContentSecurityTypeEnum>(x1.StaticContentSecurityType, x2.StaticContentSecurityType));
			// When exactly one Files list is null, only the null state of each side is recorded,
			// not counts.
			if (x1.Files == null && x2.Files != null || x1.Files != null && x2.Files == null) diff.Add(propertyNamePath + "Files.IsNull", new PropertyValues<bool>(x1.Files == null, x2.Files == null));
			if (x1.Files != null && x2.Files != null)
			{
				// Keeps only join rows missing one side, that is, file IDs found in just one of
				// the lists.
				var joinList = x1.Files.FullOuterJoin(x2.Files, x => x.ID).Where(x => x.Left == null || x.Right == null).ToList();
				// Records how many unmatched rows came from the first list and how many from the
				// second. For IDs {A,B} against {B,C,D}, rows A, C and D give the pair (1, 2).
				// Files matched by ID but changed in other fields add nothing.
				if (joinList.Count > 0) diff.Add(propertyNamePath + "Files.DiffCount", new PropertyValues<int>(joinList.Count(m => m.Left != null), joinList.Count(m => m.Right != null)));
			}
			if (x1.DataLocation != x2.DataLocation) diff.Add(propertyNamePath + "DataLocation", new PropertyValues<string>(x1.DataLocation, x2.DataLocation));
			if (!x1.BlobId.Equals(x2.BlobId)) diff.Add(propertyNamePath + "BlobId", new PropertyValues<Guid>(x1.BlobId, x2.BlobId));
			if (!x1.Size.Equals(x2.Size)) diff.Add(propertyNamePath + "Size", new PropertyValues<Int64>(x1.Size, x2.Size));
			if (x1.FileName != x2.FileName) diff.Add(propertyNamePath + "FileName", new PropertyValues<string>(x1.FileName, x2.FileName));
			if (!x1.StaticContentDataType.Equals(x2.StaticContentDataType)) diff.Add(propertyNamePath + "StaticContentDataType", new PropertyValues<StaticContentDataTypeEnum>(x1.StaticContentDataType, x2.StaticContentDataType));
			if (x1.LogicalPath != x2.LogicalPath) diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<string>(x1.LogicalPath, x2.LogicalPath));
			if (x1.ExternalPath != x2.ExternalPath) diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<string>(x1.ExternalPath, x2.ExternalPath));
			if (!x1.CachePolicy.Equals(x2.CachePolicy)) diff.Add(propertyNamePath + "CachePolicy", new PropertyValues<CachePolicyEnum>(x1.CachePolicy, x2.CachePolicy));
			if (!x1.ServeOptions.Equals(x2.ServeOptions)) diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<Int64>(x1.ServeOptions, x2.ServeOptions));
			if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
			if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
			if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
			if (x1.ModifiedByUserName != x2.ModifiedByUserName) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
			if (x1.DataLocation != x2.DataLocation) diff.Add(propertyNamePath + "DataLocation", new PropertyValues<string>(x1.DataLocation, x2.DataLocation));
			if (!x1.BlobId.Equals(x2.BlobId)) diff.Add(propertyNamePath + "BlobId", new PropertyValues<Guid>(x1.BlobId, x2.BlobId));
			if (!x1.Size.Equals(x2.Size)) diff.Add(propertyNamePath + "Size", new PropertyValues<Int64>(x1.Size, x2.Size));
			if (x1.FileName != x2.FileName) diff.Add(propertyNamePath + "FileName", new PropertyValues<string>(x1.FileName, x2.FileName));
			if (!x1.StaticContentDataType.Equals(x2.StaticContentDataType)) diff.Add(propertyNamePath + "StaticContentDataType", new PropertyValues<StaticContentDataTypeEnum>(x1.StaticContentDataType, x2.StaticContentDataType));
			if (x1.LogicalPath != x2.LogicalPath) diff.Add(propertyNamePath + "LogicalPath", new PropertyValues<string>(x1.LogicalPath, x2.LogicalPath));
			if (x1.ExternalPath != x2.ExternalPath) diff.Add(propertyNamePath + "ExternalPath", new PropertyValues<string>(x1.ExternalPath, x2.ExternalPath));
			if (!x1.CachePolicy.Equals(x2.CachePolicy)) diff.Add(propertyNamePath + "CachePolicy", new PropertyValues<CachePolicyEnum>(x1.CachePolicy, x2.CachePolicy));
			if (!x1.ServeOptions.Equals(x2.ServeOptions)) diff.Add(propertyNamePath + "ServeOptions", new PropertyValues<Int64>(x1.ServeOptions, x2.ServeOptions));
			// Returns the same diff instance that was passed in, now extended.
			return diff;
		}
		#endregion Public Methods
	}
}
