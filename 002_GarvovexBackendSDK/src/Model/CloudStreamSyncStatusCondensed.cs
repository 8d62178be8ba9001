/*
 * Carries the ID and three sync fields that CloudStreamSyncStatus marks InCondensed, as a smaller
 * data-contract object with the same JSON names. Equality, hashing and diffing follow the full
 * class's pattern but cover only these fields. The public GetDiff starts an empty ModelObjectDiff
 * with an empty path, and the internal overload adds a keyed old/new entry for each field that
 * differs.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.SDK.Model.Schemas;
using Garvovex.Communication.JsonSerializer;
using Garvovex.Sense.Common.RepositoryBase.Schemas;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class CloudStreamSyncStatusCondensed : AbstractCondensedRepositoryRootObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "syncStreamStatus")]
        public SyncStreamStatusEnum SyncStreamStatus { get; set; }

        [DataMember(Name = "syncLastStarted")]
        public DateTime SyncLastStarted { get; set; }

        [DataMember(Name = "syncLastSuccessfulEnded")]
        public DateTime SyncLastSuccessfulEnded { get; set; }

        /// <summary>
        /// The defaults match the full class's constructor for these four properties, so a new
        /// condensed object and a new full object report the same values.
        /// </summary>
        public CloudStreamSyncStatusCondensed()
            : base()
        {
            ID = Guid.Empty;
            SyncStreamStatus = SyncStreamStatusEnum.NeverSynced;
            SyncLastStarted = DateTimeUtilities.SQLMinValue;
            SyncLastSuccessfulEnded = DateTimeUtilities.SQLMinValue;
        }

        /// <summary>
        /// ID is not compared here, and this override adds only the three sync fields to whatever
        /// base.Equals checks.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as CloudStreamSyncStatusCondensed;
            return o != null
                   && base.Equals(o)
                   && SyncStreamStatus.Equals(o.SyncStreamStatus)
                   && SyncLastStarted.Equals(o.SyncLastStarted)
                   && SyncLastSuccessfulEnded.Equals(o.SyncLastSuccessfulEnded);
        }

        public override int GetHashCode()
        {
            // Each sync term is multiplied by 397 before the XOR, because multiplication binds
            // first, and ID enters only through base.GetHashCode.
            return base.GetHashCode()
                   ^ SyncStreamStatus.GetHashCode() * 397
                   ^ SyncLastStarted.GetHashCode() * 397
                   ^ SyncLastSuccessfulEnded.GetHashCode() * 397;
        }

        public static ModelObjectDiff GetDiff(CloudStreamSyncStatusCondensed x1, CloudStreamSyncStatusCondensed x2)
        {
            // An empty path gives bare keys such as "SyncStreamStatus".
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both instances must be non-null because they are dereferenced immediately.
        /// propertyNamePath is prepended unchanged. Unlike Equals, this diff checks ID itself, so a
        /// changed ID is always reported.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CloudStreamSyncStatusCondensed x1,
            CloudStreamSyncStatusCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.SyncStreamStatus.Equals(x2.SyncStreamStatus))
                diff.Add(propertyNamePath + "SyncStreamStatus", new PropertyValues<SyncStreamStatusEnum>(x1.SyncStreamStatus, x2.SyncStreamStatus));
            if (!x1.SyncLastStarted.Equals(x2.SyncLastStarted))
                diff.Add(propertyNamePath + "SyncLastStarted", new PropertyValues<DateTime>(x1.SyncLastStarted, x2.SyncLastStarted));
            if (!x1.SyncLastSuccessfulEnded.Equals(x2.SyncLastSuccessfulEnded))
                diff.Add(propertyNamePath + "SyncLastSuccessfulEnded", new PropertyValues<DateTime>(x1.SyncLastSuccessfulEnded, x2.SyncLastSuccessfulEnded));
            return diff;
        }
    }
}
