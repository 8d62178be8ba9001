/*
 * Models one session inside a login-access usage, with a session identifier, latest activity time
 * and server node value, as a data contract, plus a condensed form carrying only the ID. Equals
 * and GetHashCode combine the base comparison with the three session-specific fields, and the
 * usage class relies on both when comparing and hashing its session lists. GetDiff records each
 * differing field, including the four base fields, under a caller-supplied path prefix, which is
 * how the usage diff nests entries under Sessions[<id>].
 */
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using System;
using System.Runtime.Serialization;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseLoginAccessUsageSession : AbstractRepositoryObject
    {
        /// <summary>
        /// Only member marked InCondensed; it is also the key the owning usage uses to pair
        /// sessions in Equals and GetDiff.
        /// </summary>
        [Garvovex.Sense.ExtendedFramework.Attributes.InCondensed]
        [DataMember(Name = "id")]
        public override System.Guid ID { get; set; }

        [DataMember(Name = "createdDate")]
        public override System.DateTime CreatedDate { get; set; }

        [DataMember(Name = "modifiedDate")]
        public override System.DateTime ModifiedDate { get; set; }

        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        
        [DataMember(Name = "sessionID")]
        public string SessionID { get; set; }
        
        [DataMember(Name = "latestActivity")]
        public System.DateTime LatestActivity { get; set; }
        
        [DataMember(Name = "serverNodeConfigurationId")]
        public string ServerNodeConfigurationId { get; set; }
        
        public LicenseLoginAccessUsageSession()
        {
            // new Guid() is the empty Guid, so every new session shares that ID until one is set,
            // which matters because the owning usage pairs sessions by ID.
            ID = new System.Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            // Strings start empty rather than null, so the null branches below apply only once
            // null is assigned.
            ModifiedByUserName = "";
            SessionID = "";
            LatestActivity = DateTimeUtilities.SQLMinValue;
            ServerNodeConfigurationId = "";
        }

        public override bool Equals(object obj)
        {
            var x = obj as LicenseLoginAccessUsageSession;
            // ID, CreatedDate, ModifiedDate and ModifiedByUserName are not compared here directly;
            // whether they count depends on base.Equals.
            return x != null && base.Equals(x)
              && ((SessionID == null) ? (x.SessionID == null) : SessionID.Equals(x.SessionID))
              && LatestActivity.Equals(x.LatestActivity)
              && ((ServerNodeConfigurationId == null) ? (x.ServerNodeConfigurationId == null) : ServerNodeConfigurationId.Equals(x.ServerNodeConfigurationId));
        }

        /// <summary>
        /// Uses the same fields as Equals, each multiplied by 397 before the XOR since * binds
        /// tighter than ^; the owning usage XORs these values together for its session list.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode()
            ^ ((SessionID != null) ? SessionID.GetHashCode() : 0) * 397
            ^ LatestActivity.GetHashCode() * 397
            ^ ((ServerNodeConfigurationId != null) ? ServerNodeConfigurationId.GetHashCode() : 0) * 397
            ;
        }
        
        /// <summary>
        /// Starts a fresh diff with an empty prefix; both arguments must be non-null, since their
        /// members are read without a check.
        /// </summary>
        public static ModelObjectDiff GetDiff(LicenseLoginAccessUsageSession x1, LicenseLoginAccessUsageSession x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
        /// <summary>
        /// Unlike Equals, this also compares the four base fields explicitly; each difference is
        /// added under propertyNamePath plus the property name, with values in x1, x2 order.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseLoginAccessUsageSession x1, LicenseLoginAccessUsageSession x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid> (x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime> (x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime> (x1.ModifiedDate, x2.ModifiedDate));
            if (!((x1.ModifiedByUserName == null) ? (x2.ModifiedByUserName == null) : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String> (x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!((x1.SessionID == null) ? (x2.SessionID == null) : x1.SessionID.Equals(x2.SessionID)))
                diff.Add(propertyNamePath + "SessionID", new PropertyValues<System.String> (x1.SessionID, x2.SessionID));
            if (!x1.LatestActivity.Equals(x2.LatestActivity))
                diff.Add(propertyNamePath + "LatestActivity", new PropertyValues<System.DateTime> (x1.LatestActivity, x2.LatestActivity));
            if (!((x1.ServerNodeConfigurationId == null) ? (x2.ServerNodeConfigurationId == null) : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId)))
                diff.Add(propertyNamePath + "ServerNodeConfigurationId", new PropertyValues<System.String> (x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));

            // Returns the same diff instance it was given, so the usage diff keeps collecting into
            // it.
            return diff;
        }
    }

    /// <summary>
    /// Condensed form holding only ID; Equals and GetHashCode defer to the base class, and GetDiff
    /// can report only an ID change.
    /// </summary>
    [DataContract]
    public class LicenseLoginAccessUsageSessionCondensed : AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override System.Guid ID { get; set; }

        public LicenseLoginAccessUsageSessionCondensed()
        {
            ID = new System.Guid();
        }

        public override bool Equals(object obj)
        {
            var x = obj as LicenseLoginAccessUsageSessionCondensed;
            return x != null && base.Equals(x);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        public static ModelObjectDiff GetDiff(LicenseLoginAccessUsageSessionCondensed x1, LicenseLoginAccessUsageSessionCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseLoginAccessUsageSessionCondensed x1, LicenseLoginAccessUsageSessionCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid> (x1.ID, x2.ID));

            return diff;
        }
    }
}
