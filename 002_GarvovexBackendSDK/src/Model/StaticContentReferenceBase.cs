/*
 * Declares a serializable static content record with the same data-contract members as
 * StaticContentReference minus CreationType, StaticContentSecurityType and Files. It declares no
 * Equals, GetHashCode or GetDiff of its own, so comparison falls to whatever the base type
 * provides.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class StaticContentReferenceBase : AbstractRepositoryRootObject, IStaticContentReferenceBase
	{
		#region Constructors
		/// <summary>
		/// Assigns nothing, so unlike StaticContentReference its strings start null and Size starts
		/// at 0, not -1.
		/// </summary>
		public StaticContentReferenceBase()
		{
		}
		#endregion

		#region Properties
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

	}
}
