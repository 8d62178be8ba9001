/*
 * Describes one sync session as a repository root object. It records the server node configuration
 * used, the start, end and threshold times, the state, a transaction count, a negotiation result,
 * and a transaction log file and position. The data contract fixes the serialized member names.
 * Equals, GetHashCode and GetDiff judge the referenced ServerNodeConfiguration by its ID alone, so
 * two sessions holding different configuration objects with the same ID compare equal. The public
 * GetDiff starts an empty diff with no prefix and delegates to the internal overload, which adds
 * the entries.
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
    public class SyncSession : AbstractRepositoryRootObject
    {
        #region General

        [InCondensed]
        [DataMember(Name = "id")] public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")] public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")] public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")] public override string ModifiedByUserName { get; set; }

        #endregion

        /// <summary>
        /// Held as a reference to another model object; only its ID takes part in equality, hashing
        /// and diffing here.
        /// </summary>
        [DataMember(Name = "serverNodeConfiguration")] public ServerNodeConfiguration ServerNodeConfiguration { get; set; }
        [DataMember(Name = "startTime")] public DateTime StartTime { get; set; }
        [DataMember(Name = "endTime")] public DateTime EndTime { get; set; }
        [DataMember(Name = "syncThreshold")] public DateTime SyncThreshold { get; set; }
        [DataMember(Name = "syncState")] public SyncStateEnum SyncState { get; set; }
        [DataMember(Name = "syncedTransactions")] public int SyncedTransactions { get; set; }
        [DataMember(Name = "negotiationResult")] public string NegotiationResult { get; set; }
        [DataMember(Name = "transactionLogPosition")] public long TransactionLogPosition { get; set; }
        [DataMember(Name = "transactionLogFile")] public string TransactionLogFile { get; set; }


        /// <summary>
        /// Only the times and strings get explicit defaults here, with all three times starting at
        /// DateTimeUtilities.SQLMinValue. ServerNodeConfiguration stays null, and SyncState,
        /// SyncedTransactions and TransactionLogPosition stay at zero.
        /// </summary>
        public SyncSession()
        {
            ID = Guid.Empty;
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            StartTime = DateTimeUtilities.SQLMinValue;
            EndTime = DateTimeUtilities.SQLMinValue;
            SyncThreshold = DateTimeUtilities.SQLMinValue;
            NegotiationResult = "";
            TransactionLogFile = "";
        }

        #region Equals and GetHashCode implementation

        /// <summary>
        /// The configuration check has three outcomes: both null is equal, one null is unequal, and
        /// both set is equal only when the IDs match. The extra other.ServerNodeConfiguration !=
        /// null test keeps the ID read from throwing when only this side is set.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as SyncSession;
            return other != null && base.Equals(other) &&
                   (ServerNodeConfiguration == null
                       ? other.ServerNodeConfiguration == null
                       : other.ServerNodeConfiguration != null &&
                         ServerNodeConfiguration.ID.Equals(other.ServerNodeConfiguration.ID)) &&
                   StartTime.Equals(other.StartTime) &&
                   EndTime.Equals(other.EndTime) && SyncThreshold.Equals(other.SyncThreshold) &&
                   SyncState.Equals(other.SyncState) && SyncedTransactions.Equals(other.SyncedTransactions) &&
                   (NegotiationResult == null ? other.NegotiationResult == null : NegotiationResult.Equals(other.NegotiationResult)) &&
                   TransactionLogPosition.Equals(other.TransactionLogPosition) &&
                   (TransactionLogFile == null
                       ? other.TransactionLogFile == null
                       : TransactionLogFile.Equals(other.TransactionLogFile));
        }

        public override int GetHashCode()
        {
             // A null configuration adds 0, and a set one adds its ID hash times 397, in line with
             // Equals, which also looks only at the ID. Every other field follows the same
             // multiply by 397 then XOR pattern, with products wrapping in an unchecked context.
             return base.GetHashCode() ^ (ServerNodeConfiguration != null ? ServerNodeConfiguration.ID.GetHashCode () : 0) * 397 ^
                    StartTime.GetHashCode() * 397 ^
                   EndTime.GetHashCode() * 397 ^ SyncThreshold.GetHashCode() * 397 ^ SyncState.GetHashCode() * 397 ^
                   SyncedTransactions.GetHashCode() * 397 ^ (NegotiationResult != null ? NegotiationResult.GetHashCode() : 0) * 397 ^
                   TransactionLogPosition.GetHashCode() * 397 ^ (TransactionLogFile != null ? TransactionLogFile.GetHashCode() : 0) * 397;
        }

        #endregion

        public static ModelObjectDiff GetDiff(SyncSession x1, SyncSession x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// x1 and x2 must be non-null, but their ServerNodeConfiguration may be null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath,
            SyncSession x1, SyncSession x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // When exactly one side has no configuration, the entry is
            // ServerNodeConfiguration.IsNull with a bool pair instead of an ID, because the
            // missing side has no ID to read. For example, x1 null and x2 set gives (true, false).
            // Both null adds nothing, and both set adds ServerNodeConfiguration.ID only if the IDs
            // differ.
            if ((x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null) ||
                (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration == null))
                diff.Add(propertyNamePath + "ServerNodeConfiguration.IsNull",
                    new PropertyValues<bool>(x1.ServerNodeConfiguration == null, x2.ServerNodeConfiguration == null));
            else if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null &&
                     !x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID))
                diff.Add(propertyNamePath + "ServerNodeConfiguration.ID",
                    new PropertyValues<Guid>(x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID));
            if (!x1.StartTime.Equals(x2.StartTime))
                diff.Add(propertyNamePath + "StartTime", new PropertyValues<DateTime>(x1.StartTime, x2.StartTime));
            if (!x1.EndTime.Equals(x2.EndTime))
                diff.Add(propertyNamePath + "EndTime", new PropertyValues<DateTime>(x1.EndTime, x2.EndTime));
            if (!x1.SyncThreshold.Equals(x2.SyncThreshold))
                diff.Add(propertyNamePath + "SyncThreshold", new PropertyValues<DateTime>(x1.SyncThreshold, x2.SyncThreshold));
            // SyncState is compared as an enum value, so any change of state yields one entry
            // holding both values.
            if (!x1.SyncState.Equals(x2.SyncState))
                diff.Add(propertyNamePath + "SyncState", new PropertyValues<SyncStateEnum>(x1.SyncState, x2.SyncState));
            if (!x1.SyncedTransactions.Equals(x2.SyncedTransactions))
                diff.Add(propertyNamePath + "SyncedTransactions", new PropertyValues<int>(x1.SyncedTransactions, x2.SyncedTransactions));
            if (!(x1.NegotiationResult == null ? x2.NegotiationResult == null : x1.NegotiationResult.Equals(x2.NegotiationResult)))
                diff.Add(propertyNamePath + "NegotiationResult", new PropertyValues<string>(x1.NegotiationResult, x2.NegotiationResult));
            if (!x1.TransactionLogPosition.Equals(x2.TransactionLogPosition))
                diff.Add(propertyNamePath + "TransactionLogPosition", new PropertyValues<long>(x1.TransactionLogPosition, x2.TransactionLogPosition));
            if (!(x1.TransactionLogFile == null ? x2.TransactionLogFile == null : x1.TransactionLogFile.Equals(x2.TransactionLogFile)))
                diff.Add(propertyNamePath + "TransactionLogFile", new PropertyValues<string>(x1.TransactionLogFile, x2.TransactionLogFile));
            return diff;
        }
    }
}
