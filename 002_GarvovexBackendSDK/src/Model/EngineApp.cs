/*
 * Maps an App to and from an engine-side data contract whose wire names are set by DataMember, and
 * gives that contract value equality, hashing and a field-by-field diff. To builds a new EngineApp
 * from an App, and From writes an EngineApp back into an App the caller supplies. Equals,
 * GetHashCode and GetDiff look at the same fields, and each compares the owner only by its ID.
 * Setting SerializationContext pushes the flags down to the Create entries and the Stream, so it
 * reaches them only if they are assigned first.
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Serialization;
using Garvovex.Sense.Common.Types;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
	public class EngineApp : IModelObject
	{
		/// <summary>
		/// Carries no DataMember, so it is not part of the data contract; it only holds the flags
		/// set through SerializationContext.
		/// </summary>
		[NonSerialized]
		private SerializationContextFlags _serializationContext;

		[DataMember(Name = "qID")]
		public Guid qID { get; set; }

		[DataMember(Name = "qName")]
		public string qName { get; set; }

		[DataMember(Name = "modifiedDate")]
		public DateTime modifiedDate { get; set; }

		[DataMember(Name = "published")]
		public bool published { get; set; }

		[DataMember(Name = "publishTime")]
		public DateTime publishTime { get; set; }

		[DataMember(Name = "privileges")]
		public string[] privileges { get; set; }

		[DataMember(Name = "description")]
		public string description { get; set; }

		[DataMember(Name = "qLastReloadTime")]
		public DateTime qLastReloadTime { get; set; }

		[DataMember(Name = "qFileSize")]
		public long qFileSize { get; set; }

		[DataMember(Name = "qThumbnail")]
		public string qThumbnail { get; set; }

		[DataMember(Name = "qOwner")]
		public virtual User qOwner { get; set; }

		[DataMember(Name = "qSavedInProductVersion")]
		public string qSavedInProductVersion { get; set; }

		[DataMember(Name = "qMigrationHash")]
		public string qMigrationHash { get; set; }

		[DataMember(Name = "dynamicColor")]
		public string dynamicColor { get; set; }

		[DataMember(Name = "create")]
		public virtual List<ResourcePrivilege> Create { get; set; }

		[DataMember(Name = "stream")]
		public virtual EngineDummyStream Stream { get; set; }

		[DataMember(Name = "canCreateDataConnections")]
		public bool CanCreateDataConnections { get; set; }

		/// <summary>
		/// The setter stores the flags and copies them to each Create entry and to Stream, skipping
		/// whichever is null; entries added later keep whatever flags they already had.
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
				if (Create != null) Create.ForEach(x => x.SerializationContext = value);
				if (Stream != null) Stream.SerializationContext = value;
			}
		}

		/// <summary>
		/// Builds a new EngineApp field by field. Create, Stream and CanCreateDataConnections are
		/// not set, so they stay null or false. The privileges array is the same instance src
		/// holds. A null src throws NullReferenceException.
		/// </summary>
		public static EngineApp To(App src)
		{
			var dst = new EngineApp();
			dst.qID = src.ID;
			dst.qName = src.Name;
			dst.modifiedDate = src.ModifiedDate;
			dst.published = src.Published;
			dst.publishTime = src.PublishTime;
			dst.privileges = src.Privileges;
			dst.description = src.Description;
			dst.qLastReloadTime = src.LastReloadTime;
			dst.qFileSize = src.FileSize;
			dst.qThumbnail = src.Thumbnail;
			dst.qOwner = src.Owner;
			dst.qSavedInProductVersion = src.SavedInProductVersion;
			dst.qMigrationHash = src.MigrationHash;
			dst.dynamicColor = src.DynamicColor;
			// Assigned last, but Create and Stream are still null at this point, so the setter
			// only records the flags.
			dst.SerializationContext = src.SerializationContext;
			return dst;
		}

		/// <summary>
		/// Copies into an existing App rather than creating one, so any App member not written here
		/// keeps its earlier value.
		/// </summary>
		public static void From(EngineApp src, App dst)
		{
			dst.ID = src.qID;
			dst.Name = src.qName;
			dst.Published = src.published;
			dst.PublishTime = src.publishTime;
			dst.Privileges = src.privileges;
			dst.Description = src.description;
			dst.LastReloadTime = src.qLastReloadTime;
			dst.FileSize = src.qFileSize;
			dst.Thumbnail = src.qThumbnail;
			// A null owner leaves dst.Owner as it was instead of clearing it.
			if (src.qOwner != null)
				dst.Owner = src.qOwner;
			dst.SavedInProductVersion = src.qSavedInProductVersion;
			dst.MigrationHash = src.qMigrationHash;
			dst.DynamicColor = src.dynamicColor;
		}

		/// <summary>
		/// Strings start empty and qFileSize at zero, so a fresh instance has no null strings; qID
		/// stays Guid.Empty, modifiedDate default(DateTime) and qOwner null.
		/// </summary>
		public EngineApp()
		{
			qName = "";
			published = false;
			// The literal is parsed with the invariant culture so the result does not depend on
			// the thread's culture, then its ticks are rewrapped so the value is marked as UTC.
			publishTime = new DateTime(((DateTime)TypeDescriptor.GetConverter(typeof(DateTime)).ConvertFromInvariantString("01/01/1753 00:00:00")).Ticks, DateTimeKind.Utc);
			description = "";
			qLastReloadTime = new DateTime(((DateTime)TypeDescriptor.GetConverter(typeof(DateTime)).ConvertFromInvariantString("01/01/1753 00:00:00")).Ticks, DateTimeKind.Utc);
			qFileSize = 0L;
			qThumbnail = "";
			qSavedInProductVersion = "";
			qMigrationHash = "";
			dynamicColor = "";
		}

		/// <summary>
		/// Strings compare by ordinal value, with null equal only to null, and owners match when
		/// both are null or both share an ID. privileges, qFileSize, Create, Stream and
		/// CanCreateDataConnections take no part.
		/// </summary>
		public override bool Equals(object obj)
		{
			EngineApp x = obj as EngineApp;
			return x != null
				&& qID.Equals(x.qID)
				&& (ReferenceEquals(qName, null) ? ReferenceEquals(x.qName, null) : qName.Equals(x.qName))
				&& modifiedDate.Equals(x.modifiedDate)
				&& published.Equals(x.published)
				&& publishTime.Equals(x.publishTime)
				&& (ReferenceEquals(description, null) ? ReferenceEquals(x.description, null) : description.Equals(x.description))
				&& qLastReloadTime.Equals(x.qLastReloadTime)
				&& (ReferenceEquals(qThumbnail, null) ? ReferenceEquals(x.qThumbnail, null) : qThumbnail.Equals(x.qThumbnail))
				&& (qOwner == null ? x.qOwner == null : x.qOwner != null && qOwner.ID.Equals(x.qOwner.ID))
				&& (ReferenceEquals(qSavedInProductVersion, null) ? ReferenceEquals(x.qSavedInProductVersion, null) : qSavedInProductVersion.Equals(x.qSavedInProductVersion))
				&& (ReferenceEquals(qMigrationHash, null) ? ReferenceEquals(x.qMigrationHash, null) : qMigrationHash.Equals(x.qMigrationHash))
				&& (ReferenceEquals(dynamicColor, null) ? ReferenceEquals(x.dynamicColor, null) : dynamicColor.Equals(x.dynamicColor));

		}

		/// <summary>
		/// Because * binds tighter than ^, each field's hash is multiplied by 397 on its own and
		/// the products are XORed, with unchecked letting them wrap. It hashes the same fields
		/// Equals compares, so equal instances get equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return qID.GetHashCode() * 397
					^ (!ReferenceEquals(qName, null) ? qName.GetHashCode() : 0) * 397
					^ modifiedDate.GetHashCode() * 397
					^ published.GetHashCode() * 397
					^ publishTime.GetHashCode() * 397
					^ (!ReferenceEquals(description, null) ? description.GetHashCode() : 0) * 397
					^ qLastReloadTime.GetHashCode() * 397
					^ (!ReferenceEquals(qThumbnail, null) ? qThumbnail.GetHashCode() : 0) * 397
					^ (qOwner != null ? qOwner.ID.GetHashCode() : 0) * 397
					^ (!ReferenceEquals(qSavedInProductVersion, null) ? qSavedInProductVersion.GetHashCode() : 0) * 397
					^ (!ReferenceEquals(qMigrationHash, null) ? qMigrationHash.GetHashCode() : 0) * 397
					^ (!ReferenceEquals(dynamicColor, null) ? dynamicColor.GetHashCode() : 0) * 397;
			}
		}

		/// <summary>
		/// Starts a fresh diff with no path prefix; x1 and x2 must both be non-null.
		/// </summary>
		public static ModelObjectDiff GetDiff(EngineApp x1, EngineApp x2)
		{
			return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
		}

		/// <summary>
		/// Adds one entry per differing field, keyed by propertyNamePath plus the field name, so a
		/// parent object can pass in its own diff and prefix to nest these changes.
		/// </summary>
		internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, EngineApp x1, EngineApp x2)
		{
			if (!x1.qID.Equals(x2.qID)) diff.Add(propertyNamePath + "qID", new PropertyValues<Guid>(x1.qID, x2.qID));
			if (!(ReferenceEquals(x1.qName, null) ? ReferenceEquals(x2.qName, null) : x1.qName.Equals(x2.qName))) diff.Add(propertyNamePath + "qName", new PropertyValues<string>(x1.qName, x2.qName));
			if (!x1.modifiedDate.Equals(x2.modifiedDate)) diff.Add(propertyNamePath + "modifiedDate", new PropertyValues<DateTime>(x1.modifiedDate, x2.modifiedDate));
			if (!x1.published.Equals(x2.published)) diff.Add(propertyNamePath + "published", new PropertyValues<bool>(x1.published, x2.published));
			if (!x1.publishTime.Equals(x2.publishTime)) diff.Add(propertyNamePath + "publishTime", new PropertyValues<DateTime>(x1.publishTime, x2.publishTime));
			if (!(ReferenceEquals(x1.description, null) ? ReferenceEquals(x2.description, null) : x1.description.Equals(x2.description))) diff.Add(propertyNamePath + "description", new PropertyValues<string>(x1.description, x2.description));
			if (!x1.qLastReloadTime.Equals(x2.qLastReloadTime)) diff.Add(propertyNamePath + "qLastReloadTime", new PropertyValues<DateTime>(x1.qLastReloadTime, x2.qLastReloadTime));
			if (!(ReferenceEquals(x1.qThumbnail, null) ? ReferenceEquals(x2.qThumbnail, null) : x1.qThumbnail.Equals(x2.qThumbnail))) diff.Add(propertyNamePath + "qThumbnail", new PropertyValues<string>(x1.qThumbnail, x2.qThumbnail));
			// A change in whether an owner exists is recorded as qOwner.IsNull with both null
			// flags; for example, x1 without an owner and x2 with one gives (true, false). Only
			// when both owners are present is a differing ID recorded as qOwner.ID.
			if (x1.qOwner != null && x2.qOwner == null || x1.qOwner == null && x2.qOwner != null) diff.Add(propertyNamePath + "qOwner.IsNull", new PropertyValues<bool>(x1.qOwner == null, x2.qOwner == null));
			else if (x1.qOwner != null && x2.qOwner != null && !x1.qOwner.ID.Equals(x2.qOwner.ID)) diff.Add(propertyNamePath + "qOwner.ID", new PropertyValues<Guid>(x1.qOwner.ID, x2.qOwner.ID));
			if (!(ReferenceEquals(x1.qSavedInProductVersion, null) ? ReferenceEquals(x2.qSavedInProductVersion, null) : x1.qSavedInProductVersion.Equals(x2.qSavedInProductVersion))) diff.Add(propertyNamePath + "qSavedInProductVersion", new PropertyValues<string>(x1.qSavedInProductVersion, x2.qSavedInProductVersion));
			if (!(ReferenceEquals(x1.qMigrationHash, null) ? ReferenceEquals(x2.qMigrationHash, null) : x1.qMigrationHash.Equals(x2.qMigrationHash))) diff.Add(propertyNamePath + "qMigrationHash", new PropertyValues<string>(x1.qMigrationHash, x2.qMigrationHash));
			if (!(ReferenceEquals(x1.dynamicColor, null) ? ReferenceEquals(x2.dynamicColor, null) : x1.dynamicColor.Equals(x2.dynamicColor))) diff.Add(propertyNamePath + "dynamicColor", new PropertyValues<string>(x1.dynamicColor, x2.dynamicColor));
			return diff;
		}
	}
}
