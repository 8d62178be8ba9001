/*
 * Maps an AppDataSegment to and from an engine-side data contract and gives it value equality,
 * hashing and a field-by-field diff. To leaves the parent app out of the contract, while From
 * rebuilds a fresh App from the contract's qApp when one is present. Equals, GetHashCode and
 * GetDiff cover the same fields, and each compares the parent app only by its qID.
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineAppDataSegment : IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qID")]
		public Guid qID { get; set; }

		[DataMember(Name = "qEngineObjectID")]
		public string qEngineObjectID { get; set; }

		[DataMember(Name = "qContentHash")]
		public string qContentHash { get; set; }

		[DataMember(Name = "qMetaDataObject")]
		public string qMetaDataObject { get; set; }

		[DataMember(Name = "title")]
		public string title { get; set; }

		[DataMember(Name = "qApp")]
		public EngineApp qApp { get; set; }

		[DataMember(Name = "privileges")]
		public string[] privileges { get; set; }

		[DataMember(Name = "modifiedDate")]
		public DateTime modifiedDate { get; set; }

		[DataMember(Name = "qSize")]
		public long qSize { get; set; }

		[DataMember(Name = "qAppDataSegmentBlobId")]
		public string qAppDataSegmentBlobId { get; set; }

		/// <summary>
		/// Only stores the flags; unlike EngineApp's setter, it does not pass them on to qApp.
		/// </summary>
		public SerializationContextFlags SerializationContext
		{
			get
			{
				return _serializationContext;
			}
			set
			{
				_serializationContext = value;
			}
		}

		/// <summary>
		/// Copies src into a new contract. A null src throws NullReferenceException, and the
		/// privileges array is shared with src, not copied.
		/// </summary>
		public static EngineAppDataSegment To(AppDataSegment src)
		{
			var dst = new EngineAppDataSegment();
			dst.qID = src.ID;
			dst.qEngineObjectID = src.EngineObjectId;
			dst.qContentHash = src.ContentHash;
			dst.qMetaDataObject = src.MetaDataObject;
			dst.title = src.Name;
			// The parent app is never carried over here, so a segment built by To has no qApp, and
			// diffing it against one that has an app yields a qApp.IsNull entry.
			dst.qApp = null;
			dst.privileges = src.Privileges;
			dst.modifiedDate = src.ModifiedDate;
			dst.qSize = src.Size;
			dst.qAppDataSegmentBlobId = src.AppDataSegmentBlobId;
			dst.SerializationContext = src.SerializationContext;
			return dst;
		}

		/// <summary>
		/// Writes into an existing AppDataSegment, so members not assigned here keep their prior
		/// values.
		/// </summary>
		public static void From(EngineAppDataSegment src, AppDataSegment dst)
		{
			dst.ID = src.qID;
			dst.EngineObjectId = src.qEngineObjectID;
			dst.ContentHash = src.qContentHash;
			dst.MetaDataObject = src.qMetaDataObject;
			dst.Name = src.title;
			// A present qApp becomes a new App filled by EngineApp.From, so dst never shares an
			// App instance with the contract; a missing qApp clears dst.App.
			if (src.qApp != null)
			{
				dst.App = new App();
				EngineApp.From(src.qApp, dst.App);
			}
			else dst.App = null;
			dst.Privileges = src.privileges;
			dst.Size = src.qSize;
			dst.AppDataSegmentBlobId = src.qAppDataSegmentBlobId;
		}

		/// <summary>
		/// qSize starts at -1 rather than 0 and the strings start empty; qID stays Guid.Empty,
		/// modifiedDate default(DateTime) and qApp null.
		/// </summary>
		public EngineAppDataSegment()
		{
			qEngineObjectID = "";
			qContentHash = "";
			qMetaDataObject = "";
			title = "";
			qSize = -1L;
			qAppDataSegmentBlobId = "";
		}

		/// <summary>
		/// Strings compare by ordinal value with null equal only to null. Parent apps match when
		/// both are null or both share a qID, whatever their other fields hold. privileges takes no
		/// part.
		/// </summary>
		public override bool Equals(object obj)
		{
			EngineAppDataSegment x = obj as EngineAppDataSegment;
			return x != null
				&& qID.Equals(x.qID)
				&& (ReferenceEquals(qEngineObjectID, null) ? ReferenceEquals(x.qEngineObjectID, null) : qEngineObjectID.Equals(x.qEngineObjectID))
				&& (ReferenceEquals(qContentHash, null) ? ReferenceEquals(x.qContentHash, null) : qContentHash.Equals(x.qContentHash))
				&& (ReferenceEquals(qMetaDataObject, null) ? ReferenceEquals(x.qMetaDataObject, null) : qMetaDataObject.Equals(x.qMetaDataObject))
				&& (ReferenceEquals(title, null) ? ReferenceEquals(x.title, null) : title.Equals(x.title))
				&& (qApp == null ? x.qApp == null : x.qApp != null && qApp.qID.Equals(x.qApp.qID))
				&& modifiedDate.Equals(x.modifiedDate)
				&& qSize.Equals(x.qSize)
				&& (ReferenceEquals(qAppDataSegmentBlobId, null) ? ReferenceEquals(x.qAppDataSegmentBlobId, null) : qAppDataSegmentBlobId.Equals(x.qAppDataSegmentBlobId));

		}

		/// <summary>
		/// Each field's hash is multiplied by 397 separately before the products are XORed, over
		/// exactly the fields Equals uses, so equal segments hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return qID.GetHashCode() * 397
					^ (!ReferenceEquals(qEngineObjectID, null) ? qEngineObjectID.GetHashCode() : 0) * 397
					^ (!ReferenceEquals(qContentHash, null) ? qContentHash.GetHashCode() : 0) * 397
					^ (!ReferenceEquals(qMetaDataObject, null) ? qMetaDataObject.GetHashCode() : 0) * 397
					^ (!ReferenceEquals(title, null) ? title.GetHashCode() : 0) * 397
					^ (qApp != null ? qApp.qID.GetHashCode() : 0) * 397
					^ modifiedDate.GetHashCode() * 397
					^ qSize.GetHashCode() * 397
					^ (!ReferenceEquals(qAppDataSegmentBlobId, null) ? qAppDataSegmentBlobId.GetHashCode() : 0) * 397;
			}
		}

		/// <summary>
		/// Starts a fresh diff with an empty prefix; both arguments must be non-null or a
		/// NullReferenceException follows.
		/// </summary>
		public static ModelObjectDiff GetDiff(EngineAppDataSegment x1, EngineAppDataSegment x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Records each differing field under propertyNamePath plus its name, so a parent can nest
		/// these entries in its own diff.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineAppDataSegment x1, EngineAppDataSegment x2)
		{
			if (!x1.qID.Equals(x2.qID)) diff.Add(propertyNamePath + "qID", new PropertyValues<Guid>(x1.qID, x2.qID));
			if (!(ReferenceEquals(x1.qEngineObjectID, null) ? ReferenceEquals(x2.qEngineObjectID, null) : x1.qEngineObjectID.Equals(x2.qEngineObjectID))) diff.Add(propertyNamePath + "qEngineObjectID", new PropertyValues<string>(x1.qEngineObjectID, x2.qEngineObjectID));
			if (!(ReferenceEquals(x1.qContentHash, null) ? ReferenceEquals(x2.qContentHash, null) : x1.qContentHash.Equals(x2.qContentHash))) diff.Add(propertyNamePath + "qContentHash", new PropertyValues<string>(x1.qContentHash, x2.qContentHash));
			if (!(ReferenceEquals(x1.qMetaDataObject, null) ? ReferenceEquals(x2.qMetaDataObject, null) : x1.qMetaDataObject.Equals(x2.qMetaDataObject))) diff.Add(propertyNamePath + "qMetaDataObject", new PropertyValues<string>(x1.qMetaDataObject, x2.qMetaDataObject));
			if (!(ReferenceEquals(x1.title, null) ? ReferenceEquals(x2.title, null) : x1.title.Equals(x2.title))) diff.Add(propertyNamePath + "title", new PropertyValues<string>(x1.title, x2.title));
			// A null qApp on just one side yields qApp.IsNull with both null flags. When both are
			// set, a differing qID yields qApp.qID; for example, ids A and B give the entry (A,
			// B).
			if (x1.qApp != null && x2.qApp == null || x1.qApp == null && x2.qApp != null) diff.Add(propertyNamePath + "qApp.IsNull", new PropertyValues<bool>(x1.qApp == null, x2.qApp == null));
			else if (x1.qApp != null && x2.qApp != null && !x1.qApp.qID.Equals(x2.qApp.qID)) diff.Add(propertyNamePath + "qApp.qID", new PropertyValues<Guid>(x1.qApp.qID, x2.qApp.qID));
			if (!x1.modifiedDate.Equals(x2.modifiedDate)) diff.Add(propertyNamePath + "modifiedDate", new PropertyValues<DateTime>(x1.modifiedDate, x2.modifiedDate));
			if (!x1.qSize.Equals(x2.qSize)) diff.Add(propertyNamePath + "qSize", new PropertyValues<long>(x1.qSize, x2.qSize));
			if (!(ReferenceEquals(x1.qAppDataSegmentBlobId, null) ? ReferenceEquals(x2.qAppDataSegmentBlobId, null) : x1.qAppDataSegmentBlobId.Equals(x2.qAppDataSegmentBlobId))) diff.Add(propertyNamePath + "qAppDataSegmentBlobId", new PropertyValues<string>(x1.qAppDataSegmentBlobId, x2.qAppDataSegmentBlobId));
			return diff;
		}
	}
}
