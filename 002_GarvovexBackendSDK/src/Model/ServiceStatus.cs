/*
 * Defines the serializable status record of a service and its condensed form, each with value
 * equality, a matching hash and a property diff. ServiceStatus links to a ServerNodeConfiguration
 * and holds the service type, state, a timestamp and a heartbeat. Equality, hashing and diffing
 * treat that link by its ID only, never by the configuration's other contents.
 * ServiceStatusCondensed carries only the ID and leaves equality and hashing to its base class. As
 * elsewhere in the model, the public GetDiff starts a fresh diff with an empty path, and the
 * internal overload appends to a caller's diff under a prefix.
 */
using System;
using System.Runtime.Serialization;

using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class ServiceStatus : AbstractRepositoryRootObject
    {
        /// <summary>
        /// All four dates, including Timestamp and Heartbeat, start at SQLMinValue, and
        /// ModifiedByUserName starts as an empty string. ServerNodeConfiguration stays null and
        /// both enums start at their zero value.
        /// </summary>
        public ServiceStatus()
        {
            ID = new Guid();
            CreatedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            Timestamp = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            Heartbeat = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
        }

        [DataMember(Name = "id")]
        [InCondensed]
        public override Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        /// <summary>
        /// Serialized as a nested object, but compared in Equals, GetHashCode and GetDiff only
        /// through its ID.
        /// </summary>
        [DataMember(Name = "serverNodeConfiguration")]
        public ServerNodeConfiguration ServerNodeConfiguration { get; set; }

        [DataMember(Name = "serviceType")]
        public ServiceTypeEnum ServiceType { get; set; }

        [DataMember(Name = "serviceState")]
        public ServiceStateEnum ServiceState { get; set; }

        [DataMember(Name = "timestamp")]
        public DateTime Timestamp { get; set; }

        [DataMember(Name = "heartbeat")]
        public DateTime Heartbeat { get; set; }

        /// <summary>
        /// After the type check and base.Equals, requires both configurations null, or both
        /// non-null with equal IDs, then equal ServiceType, ServiceState, Timestamp and Heartbeat
        /// in that order. Two configurations with the same ID but different contents still count as
        /// equal. A null configuration against a non-null one never does.
        /// </summary>
        public override bool Equals(object obj)
        {
            var result = false;
            var other = obj as ServiceStatus;
            if (other != null)
            {
                var baseEquals = base.Equals(other);
                if (baseEquals)
                {
                    var refEquals = (this.ServerNodeConfiguration == null && other.ServerNodeConfiguration == null) || 
                                    (this.ServerNodeConfiguration != null && other.ServerNodeConfiguration != null && this.ServerNodeConfiguration.ID.Equals(other.ServerNodeConfiguration.ID));
                    if (refEquals)
                    {
                        var intEquals = ServiceType.Equals(other.ServiceType);
                        if (intEquals)
                        {
                            intEquals = ServiceState.Equals(other.ServiceState);
                            if (intEquals)
                            {
                                var dateEquals = Timestamp.Equals(other.Timestamp);
                                if (dateEquals)
                                {
                                    result = Heartbeat.Equals(other.Heartbeat);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the configuration's ID hash (0 when null), which keeps the hash consistent with the
        /// ID-only comparison in Equals; the enums and dates add their own hashes times 397.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = base.GetHashCode();
                result = result ^ (this.ServerNodeConfiguration != null ? this.ServerNodeConfiguration.ID.GetHashCode() : 0)*397;
                result = result ^ ServiceType.GetHashCode()*397;
                result = result ^ ServiceState.GetHashCode()*397;
                result = result ^ Timestamp.GetHashCode()*397;
                result = result ^ Heartbeat.GetHashCode()*397;
                return result;
            }
        }

        public static ModelObjectDiff GetDiff(ServiceStatus x1, ServiceStatus x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Both arguments must be non-null. The audit fields are diffed first, then the
        /// configuration link, then type, state, timestamp and heartbeat.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ServiceStatus x1, ServiceStatus x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null && x2.ModifiedByUserName == null) && (!(x1.ModifiedByUserName != null && x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // A null mismatch is recorded under "ServerNodeConfiguration.IsNull" with one bool per
            // side, so x1 set and x2 null gives (false, true). "ServerNodeConfiguration.ID" is
            // recorded only when both are set and their IDs differ. Two nulls, or two equal IDs,
            // add nothing.
            if ((x1.ServerNodeConfiguration == null && x2.ServerNodeConfiguration != null) || (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration == null))
                diff.Add(propertyNamePath + "ServerNodeConfiguration.IsNull", new PropertyValues<bool>(x1.ServerNodeConfiguration == null, x2.ServerNodeConfiguration == null));
            else if (x1.ServerNodeConfiguration != null && x2.ServerNodeConfiguration != null && !x1.ServerNodeConfiguration.ID.Equals(x2.ServerNodeConfiguration.ID))
                diff.Add(propertyNamePath + "ServerNodeConfiguration.ID", new PropertyValues<Guid>(x1.ServerNodeConfiguration.ID, x2.ServerNodeConfiguration.ID));
            if (!x1.ServiceType.Equals(x2.ServiceType))
                diff.Add(propertyNamePath + "ServiceType", new PropertyValues<ServiceTypeEnum>(x1.ServiceType, x2.ServiceType));
            if (!x1.ServiceState.Equals(x2.ServiceState))
                diff.Add(propertyNamePath + "ServiceState", new PropertyValues<ServiceStateEnum>(x1.ServiceState, x2.ServiceState));
            if (!x1.Timestamp.Equals(x2.Timestamp))
                diff.Add(propertyNamePath + "Timestamp", new PropertyValues<DateTime>(x1.Timestamp, x2.Timestamp));
            if (!x1.Heartbeat.Equals(x2.Heartbeat))
                diff.Add(propertyNamePath + "Heartbeat", new PropertyValues<DateTime>(x1.Heartbeat, x2.Heartbeat));
            return diff;
        }
    }

    /// <summary>
    /// Condensed form carrying only the ID. Equals adds nothing beyond the type check and
    /// base.Equals, and GetHashCode is the base hash.
    /// </summary>
    [DataContract]
    public class ServiceStatusCondensed : AbstractCondensedRepositoryRootObject
    {
        public ServiceStatusCondensed()
        {
            ID = new Guid();
        }

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        public override bool Equals(object obj)
        {
            var result = false;
            var other = obj as ServiceStatusCondensed;
            if (other != null)
            {
                result = base.Equals(other);
            }
            return result;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static ModelObjectDiff GetDiff(ServiceStatusCondensed x1, ServiceStatusCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Only ID can differ here, so the diff gains at most one entry.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, 
                               ServiceStatusCondensed x1, 
                               ServiceStatusCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            return diff;
        }
    }
}
