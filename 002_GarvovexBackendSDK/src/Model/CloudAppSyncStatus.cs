/*
 * Holds the sync state of one app against one set of cloud credentials as a data-contract object,
 * with value equality, a matching hash and a field-by-field diff. The public GetDiff starts an
 * empty ModelObjectDiff with no path prefix and hands off to the internal overload. That overload
 * compares each property in a fixed order and adds one entry per difference. The related
 * CloudCredentials and App objects count only through whether they are null and through their ID,
 * so changes inside them never register in Equals, GetHashCode or GetDiff.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
	[DataContract]
    public class CloudAppSyncStatus : AbstractRepositoryRootObject
    {
        #region Properties

		/// <summary>
		/// The properties tagged InCondensed here (ID, SyncAppStatus, SyncLastStarted and
		/// SyncLastSuccessfulEnded) are exactly the ones CloudAppSyncStatusCondensed carries, under
		/// the same serialized names.
		/// </summary>
		[InCondensed]
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

		[DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

		[DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

		[DataMember(Name = "modifiedByUserName")]
        public override String ModifiedByUserName { get; set; }

		[DataMember(Name = "cloudCredentials")]
        public CloudCredentials CloudCredentials { get; set; }

		[DataMember(Name="app")]
        public App App { get; set; }

		[InCondensed]
		[DataMember(Name = "syncAppStatus")]
        public SyncAppStatusEnum SyncAppStatus { get; set; }

		[InCondensed]
		[DataMember(Name = "syncLastStarted")]
        public DateTime SyncLastStarted { get; set; }

		[InCondensed]
		[DataMember(Name = "syncLastSuccessfulEnded")]
        public DateTime SyncLastSuccessfulEnded { get; set; }

        #endregion

        #region Constructor

        public CloudAppSyncStatus()
        {
            // new Guid() yields Guid.Empty rather than a generated value, so every instance built
            // here starts with the same ID.
            ID = new Guid();
            // Dates start at DateTimeUtilities.SQLMinValue instead of DateTime's default, while
            // CloudCredentials and App stay null until set.
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            SyncAppStatus = SyncAppStatusEnum.NeverSynced;
            SyncLastStarted = DateTimeUtilities.SQLMinValue;
            SyncLastSuccessfulEnded = DateTimeUtilities.SQLMinValue;
        }

        #endregion

		#region Members

        public override Boolean Equals(Object obj)
        {
            // The as cast gives null for a null argument or another type, which makes Equals
            // false; the && chain stops at the first mismatch, so base.Equals runs before any
            // property here.
            var that = obj as CloudAppSyncStatus;

            // A related object matches when both sides are null or both have equal IDs; a null on
            // one side only is a mismatch.
            return that != null && base.Equals(that)
                && (CloudCredentials == null ? that.CloudCredentials == null : that.CloudCredentials != null && CloudCredentials.ID.Equals(that.CloudCredentials.ID))
                && (App == null ? that.App == null : that.App != null && App.ID.Equals(that.App.ID))
                && SyncAppStatus.Equals(that.SyncAppStatus)
                && SyncLastStarted.Equals(that.SyncLastStarted)
                && SyncLastSuccessfulEnded.Equals(that.SyncLastSuccessfulEnded);
        }

        public override Int32 GetHashCode()
        {
            // Each term mirrors one Equals check (related objects by ID, null as 0), scaled by 397
            // and combined with XOR.
            return base.GetHashCode() ^
                    ((CloudCredentials != null ? CloudCredentials.ID.GetHashCode() : 0) * 397) ^
                    ((App != null ? App.ID.GetHashCode() : 0) * 397) ^
                    (SyncAppStatus.GetHashCode() * 397) ^
                    (SyncLastStarted.GetHashCode() * 397) ^
                    ((SyncLastSuccessfulEnded.GetHashCode() * 397));
        }

		public static ModelObjectDiff GetDiff(CloudAppSyncStatus x1, CloudAppSyncStatus x2)
        {
            // Example: for two instances that differ only in App, where x1.App is null and x2.App
            // is set, this returns one entry, App.IsNull, holding true then false.
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// propertyNamePath is prefixed verbatim, so a caller nesting this diff must supply its own
        /// separator: a path of Parent. gives Parent.ID. Both instances must be non-null, since
        /// x1.ID and x2.ID are read without a check. Entries go into the passed diff, which is also
        /// returned.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, CloudAppSyncStatus x1, CloudAppSyncStatus x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // A null name and an empty one count as different; non-null strings compare with
            // String.Equals, which is ordinal and case-sensitive.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : (x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // At most one entry is added per related object. IsNull is added when exactly one side
            // is null, and ID when both are present and the IDs differ; both null adds nothing.
            if ((x1.CloudCredentials == null && x2.CloudCredentials != null) || (x1.CloudCredentials != null && x2.CloudCredentials == null))
                diff.Add(propertyNamePath + "CloudCredentials.IsNull", new PropertyValues<Boolean>(x1.CloudCredentials == null, x2.CloudCredentials == null));
            else if (x1.CloudCredentials != null && x2.CloudCredentials != null && !x1.CloudCredentials.ID.Equals(x2.CloudCredentials.ID))
                diff.Add(propertyNamePath + "CloudCredentials.ID", new PropertyValues<Guid>(x1.CloudCredentials.ID, x2.CloudCredentials.ID));
            if ((x1.App == null && x2.App != null) || (x1.App != null && x2.App == null))
                diff.Add(propertyNamePath + "App.IsNull", new PropertyValues<Boolean>(x1.App == null, x2.App == null));
            else if (x1.App != null && x2.App != null && !x1.App.ID.Equals(x2.App.ID))
                diff.Add(propertyNamePath + "App.ID", new PropertyValues<Guid>(x1.App.ID, x2.App.ID));
            if (!x1.SyncAppStatus.Equals(x2.SyncAppStatus))
                diff.Add(propertyNamePath + "SyncAppStatus", new PropertyValues<SyncAppStatusEnum>(x1.SyncAppStatus, x2.SyncAppStatus));
            if (!x1.SyncLastStarted.Equals(x2.SyncLastStarted))
                diff.Add(propertyNamePath + "SyncLastStarted", new PropertyValues<DateTime>(x1.SyncLastStarted, x2.SyncLastStarted));
            if (!x1.SyncLastSuccessfulEnded.Equals(x2.SyncLastSuccessfulEnded))
                diff.Add(propertyNamePath + "SyncLastSuccessfulEnded", new PropertyValues<DateTime>(x1.SyncLastSuccessfulEnded, x2.SyncLastSuccessfulEnded));
            return diff;
        }

        #endregion
    }
}
