/*
 * Holds the sync state of one stream under one set of cloud credentials as a data-contract object,
 * with each value serialized under the camelCase name given in its DataMember attribute. The
 * constructor fills every scalar with a default. Equals, GetHashCode and GetDiff treat the two
 * referenced objects by their ID alone, so other fields of the credentials or stream never count
 * as a difference. The public GetDiff starts an empty ModelObjectDiff with an empty path and hands
 * off to the internal overload. That overload adds one keyed old/new entry for each property that
 * differs.
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.SDK.Model.Schemas;
using Garvovex.Communication.JsonSerializer;
using Garvovex.Sense.Common.RepositoryBase.Schemas;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class CloudStreamSyncStatus : AbstractRepositoryRootObject
    {
        /// <summary>
        /// ID, SyncStreamStatus, SyncLastStarted and SyncLastSuccessfulEnded carry InCondensed, and
        /// they are the same four values that CloudStreamSyncStatusCondensed holds.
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

        /// <summary>
        /// Only the ID of this object and of Stream below is used when comparing, hashing or
        /// diffing.
        /// </summary>
        [DataMember(Name = "cloudCredentials")]
        public CloudCredentials CloudCredentials { get; set; }

        [DataMember(Name = "stream")]
        public Stream Stream { get; set; }

        [InCondensed]
        [DataMember(Name = "syncStreamStatus")]
        public SyncStreamStatusEnum SyncStreamStatus { get; set; }

        [InCondensed]
        [DataMember(Name = "syncLastStarted")]
        public DateTime SyncLastStarted { get; set; }

        [InCondensed]
        [DataMember(Name = "syncLastSuccessfulEnded")]
        public DateTime SyncLastSuccessfulEnded { get; set; }

        /// <summary>
        /// Dates start at DateTimeUtilities.SQLMinValue, the status at NeverSynced and the user
        /// name at an empty string, while CloudCredentials and Stream are left null.
        /// </summary>
        public CloudStreamSyncStatus()
            : base()
        {
            ID = Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            SyncStreamStatus = SyncStreamStatusEnum.NeverSynced;
            SyncLastStarted = DateTimeUtilities.SQLMinValue;
            SyncLastSuccessfulEnded = DateTimeUtilities.SQLMinValue;
        }

        /// <summary>
        /// Besides base.Equals, this override checks the two references by ID, where null matches
        /// only null, and the three sync fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            var o = obj as CloudStreamSyncStatus;
            return o != null
                   && base.Equals(o)
                   && (CloudCredentials == null ? o.CloudCredentials == null : o.CloudCredentials != null && CloudCredentials.ID.Equals(o.CloudCredentials.ID))
                   && (Stream == null ? o.Stream == null : o.Stream != null && Stream.ID.Equals(o.Stream.ID))
                   && SyncStreamStatus.Equals(o.SyncStreamStatus)
                   && SyncLastStarted.Equals(o.SyncLastStarted)
                   && SyncLastSuccessfulEnded.Equals(o.SyncLastSuccessfulEnded);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so each term is multiplied by 397 before it
            // is XORed in. A null reference adds 0, which keeps two objects that Equals accepts
            // with both references null on the same hash.
            return base.GetHashCode()
                   ^ (CloudCredentials != null ? CloudCredentials.ID.GetHashCode() : 0)*397
                   ^ (Stream != null ? Stream.ID.GetHashCode() : 0)*397
                   ^ SyncStreamStatus.GetHashCode()*397
                   ^ SyncLastStarted.GetHashCode()*397
                   ^ SyncLastSuccessfulEnded.GetHashCode()*397;
        }

        public static ModelObjectDiff GetDiff(CloudStreamSyncStatus x1, CloudStreamSyncStatus x2)
        {
            // An empty path gives bare keys such as "SyncLastStarted" or "Stream.ID".
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// x1 and x2 are dereferenced at once, so both must be non-null. propertyNamePath is
        /// prepended verbatim, so a caller nesting this object must put its own separator at the
        /// end of the prefix. Entries go into the given diff, which is also returned.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, CloudStreamSyncStatus x1,
            CloudStreamSyncStatus x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // Two null names match, and a null on only one side counts as a change.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // A null on exactly one side is recorded as "CloudCredentials.IsNull" with both flags,
            // for example (false, true) when x2 has no credentials. The IDs are compared only when
            // both sides are set, and two nulls add nothing.
            if ((x1.CloudCredentials != null && x2.CloudCredentials == null) || (x1.CloudCredentials == null && x2.CloudCredentials != null))
                diff.Add(propertyNamePath + "CloudCredentials.IsNull", new PropertyValues<bool>(x1.CloudCredentials == null, x2.CloudCredentials == null));
            else if (x1.CloudCredentials != null && x2.CloudCredentials != null && (!x1.CloudCredentials.ID.Equals(x2.CloudCredentials.ID)))
                diff.Add(propertyNamePath + "CloudCredentials.ID", new PropertyValues<Guid>(x1.CloudCredentials.ID, x2.CloudCredentials.ID));
            // Stream follows the same null-then-ID rule, under the keys "Stream.IsNull" and
            // "Stream.ID".
            if ((x1.Stream != null && x2.Stream == null) || (x1.Stream == null && x2.Stream != null))
                diff.Add(propertyNamePath + "Stream.IsNull", new PropertyValues<bool>(x1.Stream == null, x2.Stream == null));
            else if (x1.Stream != null && x2.Stream != null && (!x1.Stream.ID.Equals(x2.Stream.ID)))
                diff.Add(propertyNamePath + "Stream.ID", new PropertyValues<Guid>(x1.Stream.ID, x2.Stream.ID));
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
