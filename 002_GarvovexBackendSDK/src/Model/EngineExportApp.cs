/*
 * Carries an app's export metadata, including its owner, in data-contract form and maps it to and
 * from App. To copies every App field plus the serialization context into a new instance. From
 * writes them back onto an existing App, replacing Owner only when one is present. Equality,
 * hashing and GetDiff compare the owner by ID alone and leave qFileSize out, so two exports that
 * differ only in size, or in owner details other than ID, count as equal.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineExportApp: Common.IModelObject
	{
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qID")]
		public System.Guid qID { get; set; }

		[DataMember(Name = "qName")]
		public string qName { get; set; }

		[DataMember(Name = "description")]
		public string description { get; set; }

		[DataMember(Name = "qLastReloadTime")]
		public System.DateTime qLastReloadTime { get; set; }

		[DataMember(Name = "qFileSize")]
		public long qFileSize { get; set; }

		[DataMember(Name = "qThumbnail")]
		public string qThumbnail { get; set; }

		/// <summary>
		/// Held as a whole User, but equality, hashing and diffing read only its ID.
		/// </summary>
		[DataMember(Name = "qOwner")]
		public virtual User qOwner { get; set; }

		[DataMember(Name = "qSavedInProductVersion")]
		public string qSavedInProductVersion { get; set; }

		[DataMember(Name = "dynamicColor")]
		public string dynamicColor { get; set; }

		public SerializationContextFlags SerializationContext
		{
			get { return _serializationContext; }
			set { _serializationContext = value; }
		}

		public static EngineExportApp To(App src)
		{
			var dst = new EngineExportApp();

			dst.qID = src.ID;
			dst.qName = src.Name;
			dst.description = src.Description;
			dst.qLastReloadTime = src.LastReloadTime;
			dst.qFileSize = src.FileSize;
			dst.qThumbnail = src.Thumbnail;
			dst.qOwner = src.Owner;
			dst.qSavedInProductVersion = src.SavedInProductVersion;
			dst.dynamicColor = src.DynamicColor;

			dst.SerializationContext = src.SerializationContext;
			return dst;
		}

		public static void From(EngineExportApp src, App dst)
		{
			dst.ID = src.qID;
			dst.Name = src.qName;
			dst.Description = src.description;
			dst.LastReloadTime = src.qLastReloadTime;
			dst.FileSize = src.qFileSize;
			dst.Thumbnail = src.qThumbnail;
			// A null qOwner leaves dst.Owner as it was rather than clearing it, so From never
			// removes an owner.
			if (src.qOwner != null) dst.Owner = src.qOwner;
			dst.SavedInProductVersion = src.qSavedInProductVersion;
			dst.DynamicColor = src.dynamicColor;
		}

		public EngineExportApp() : base()
		{
			qName = "";
			description = "";
			// The default reload time parses "01/01/1753 00:00:00" with the invariant culture,
			// month first, so 1 January 1753. It then rebuilds that value from its ticks with Kind
			// set to Utc, which leaves the clock time unchanged and sets only the Kind.
			qLastReloadTime = new DateTime(((DateTime)System.ComponentModel.TypeDescriptor.GetConverter(typeof(DateTime)).ConvertFromInvariantString("01/01/1753 00:00:00")).Ticks, DateTimeKind.Utc);
			qFileSize = 0;
			qThumbnail = "";
			qSavedInProductVersion = "";
			dynamicColor = "";
		}

		public override bool Equals(object obj)
		{
			var cast = obj as EngineExportApp;
			// qOwner matches when both are null or both have equal IDs; the cast.qOwner != null
			// test keeps a null on the other side from being dereferenced.
			return cast != null &&
				qID.Equals(cast.qID) &&
				(qName == null ? cast.qName == null : qName.Equals(cast.qName)) &&
				(description == null ? cast.description == null : description.Equals(cast.description)) &&
				qLastReloadTime.Equals(cast.qLastReloadTime) &&
				(qThumbnail == null ? cast.qThumbnail == null : qThumbnail.Equals(cast.qThumbnail)) &&
				(qOwner == null ? cast.qOwner == null : cast.qOwner != null && qOwner.ID.Equals(cast.qOwner.ID)) &&
				(qSavedInProductVersion == null ? cast.qSavedInProductVersion == null : qSavedInProductVersion.Equals(cast.qSavedInProductVersion)) &&
				(dynamicColor == null ? cast.dynamicColor == null : dynamicColor.Equals(cast.dynamicColor));
		}

		public override int GetHashCode()
		{
			unchecked // Overflow is fine, just wrap
			{
				// qFileSize is left out here as in Equals, and qOwner adds only its ID hash, or 0
				// when absent; this keeps instances that Equals treats as equal hashing alike.
				var result = qID.GetHashCode() * 397;
				result = result ^ ((qName != null ? qName.GetHashCode() : 0) * 397);
				result = result ^ ((description != null ? description.GetHashCode() : 0) * 397);
				result = result ^ (qLastReloadTime.GetHashCode() * 397);
				result = result ^ ((qThumbnail != null ? qThumbnail.GetHashCode() : 0) * 397);
				result = result ^ ((qOwner != null ? qOwner.ID.GetHashCode() : 0) * 397);
				result = result ^ ((qSavedInProductVersion != null ? qSavedInProductVersion.GetHashCode() : 0) * 397);
				result = result ^ ((dynamicColor != null ? dynamicColor.GetHashCode() : 0) * 397);
				return result;
			}
		}
		public static ModelObjectDiff GetDiff(EngineExportApp x1, EngineExportApp x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}
		/// <summary>
		/// Uses propertyNamePath as a plain prefix, like the other model types, and skips qFileSize
		/// just as Equals does.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineExportApp x1, EngineExportApp x2)
		{
			if (!x1.qID.Equals(x2.qID))
				diff.Add(propertyNamePath + "qID", new PropertyValues<System.Guid>(x1.qID, x2.qID));
			if (!(x1.qName == null ? x2.qName == null : x1.qName.Equals(x2.qName)))
				diff.Add(propertyNamePath + "qName", new PropertyValues<string>(x1.qName, x2.qName));
			if (!(x1.description == null ? x2.description == null : x1.description.Equals(x2.description)))
				diff.Add(propertyNamePath + "description", new PropertyValues<string>(x1.description, x2.description));
			if (!x1.qLastReloadTime.Equals(x2.qLastReloadTime))
				diff.Add(propertyNamePath + "qLastReloadTime", new PropertyValues<System.DateTime>(x1.qLastReloadTime, x2.qLastReloadTime));
			if (!(x1.qThumbnail == null ? x2.qThumbnail == null : x1.qThumbnail.Equals(x2.qThumbnail)))
				diff.Add(propertyNamePath + "qThumbnail", new PropertyValues<string>(x1.qThumbnail, x2.qThumbnail));
			// An owner present on one side only is recorded as qOwner.IsNull with each side's
			// null-ness, for example (true, false) when only x2 has one. When both exist, only a
			// differing ID is recorded, under qOwner.ID, and two nulls record nothing.
			if ((x1.qOwner == null && x2.qOwner != null) || (x1.qOwner != null && x2.qOwner == null))
				diff.Add(propertyNamePath + "qOwner.IsNull", new PropertyValues<bool>(x1.qOwner == null, x2.qOwner == null));
			else if (x1.qOwner != null && x2.qOwner != null && !x1.qOwner.ID.Equals(x2.qOwner.ID))
				diff.Add(propertyNamePath + "qOwner.ID", new PropertyValues<System.Guid>(x1.qOwner.ID, x2.qOwner.ID));
			if (!(x1.qSavedInProductVersion == null ? x2.qSavedInProductVersion == null : x1.qSavedInProductVersion.Equals(x2.qSavedInProductVersion)))
				diff.Add(propertyNamePath + "qSavedInProductVersion", new PropertyValues<string>(x1.qSavedInProductVersion, x2.qSavedInProductVersion));
			if (!(x1.dynamicColor == null ? x2.dynamicColor == null : x1.dynamicColor.Equals(x2.dynamicColor)))
				diff.Add(propertyNamePath + "dynamicColor", new PropertyValues<string>(x1.dynamicColor, x2.dynamicColor));
			return diff;
		}
	}
}
