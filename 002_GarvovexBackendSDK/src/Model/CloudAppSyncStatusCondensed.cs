/*
 * Carries the reduced view of an app's sync state: the ID, the status and the two sync timestamps,
 * under the same serialized names as the matching properties of CloudAppSyncStatus. Equality,
 * hashing and diffing follow the full class's pattern. They cover only these fields, plus whatever
 * base.Equals and base.GetHashCode contribute.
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
    public class CloudAppSyncStatusCondensed : AbstractCondensedRepositoryRootObject
    {
        #region Properties

		[DataMember(Name = "id")]
        public override Guid ID { get; set; }

		[DataMember(Name = "syncAppStatus")]
        public SyncAppStatusEnum SyncAppStatus { get; set; }

		[DataMember(Name = "syncLastStarted")]
        public DateTime SyncLastStarted { get; set; }

		[DataMember(Name = "syncLastSuccessfulEnded")]
        public DateTime SyncLastSuccessfulEnded { get; set; }

        #endregion

        #region Constructor

        public CloudAppSyncStatusCondensed()
        {
            // Defaults match CloudAppSyncStatus, so a fresh full object and a fresh condensed one
            // agree on every shared field.
            ID = new Guid();
            SyncAppStatus = SyncAppStatusEnum.NeverSynced;
            SyncLastStarted = DateTimeUtilities.SQLMinValue;
            SyncLastSuccessfulEnded = DateTimeUtilities.SQLMinValue;
        }

        #endregion

		#region Members

        public override Boolean Equals(Object obj)
        {
            var that = obj as CloudAppSyncStatusCondensed;

            // ID is not compared here directly, unlike in GetDiff below.
            return that != null && base.Equals(that)
                && SyncAppStatus.Equals(that.SyncAppStatus)
                && SyncLastStarted.Equals(that.SyncLastStarted)
                && SyncLastSuccessfulEnded.Equals(that.SyncLastSuccessfulEnded);
        }

        public override Int32 GetHashCode()
        {
            // Each term is scaled by 397 and XOR-combined, mirroring the fields Equals checks.
            return base.GetHashCode() ^
                    (SyncAppStatus.GetHashCode() * 397) ^
                    (SyncLastStarted.GetHashCode() * 397) ^
                    ((SyncLastSuccessfulEnded.GetHashCode() * 397));
        }

		public static ModelObjectDiff GetDiff(CloudAppSyncStatusCondensed x1, CloudAppSyncStatusCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the given diff with each name prefixed by propertyNamePath, and both
        /// instances must be non-null. Example: equal IDs and a status that moved away from
        /// NeverSynced yield a single SyncAppStatus entry holding the old and new values.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, CloudAppSyncStatusCondensed x1, CloudAppSyncStatusCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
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
