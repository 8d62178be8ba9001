/*
 * Defines the full and condensed data-contract records for one license user-access usage entry:
 * session, access type, start and latest-activity times, host, and server node configuration. Both
 * classes extend repository root base types. Their constructors give every string an empty default
 * and every date the SQLMinValue constant. Each class overrides equality and hashing on top of the
 * base type's own checks. The static GetDiff pairs compare two instances field by field and
 * collect each mismatch into a ModelObjectDiff under a property-path key. The condensed twin
 * carries only the ID, the one property marked InCondensed on the full class.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Serialized through DataContract, so only properties with DataMember take part, each under
    /// the camelCase Name in its attribute rather than the C# name; renaming a property leaves the
    /// wire format unchanged as long as that Name stays.
    /// </summary>
    [DataContract]
    public class LicenseUserAccessUsage
        :
        AbstractRepositoryRootObject,
        ILicenseAccessUsage
    {
        /// <summary>
        /// ID is the only property marked InCondensed here, which matches
        /// LicenseUserAccessUsageCondensed carrying just the ID.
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
        [DataMember(Name = "sessionID")]
        public string SessionID { get; set; }
        /// <summary>
        /// UserAccessType refers to another model object. Equals, GetHashCode and GetDiff look only
        /// at its ID, so two access types with the same ID but other differing fields count as
        /// equal here.
        /// </summary>
        [DataMember(Name = "userAccessType")]
        public LicenseUserAccessType UserAccessType { get; set; }
        [DataMember(Name = "useStartTime")]
        public DateTime UseStartTime { get; set; }
        [DataMember(Name = "latestActivity")]
        public DateTime LatestActivity { get; set; }
        [DataMember(Name = "hostName")]
        public string HostName { get; set; }
        [DataMember(Name = "serverNodeConfigurationId")]
        public string ServerNodeConfigurationId { get; set; }


		/// <summary>
		/// Starts with Guid.Empty, the SQLMinValue constant for each date and empty strings, so a
		/// fresh instance has no null strings; UserAccessType is not set and stays null until
		/// assigned.
		/// </summary>
		public LicenseUserAccessUsage()
		{
					this.ID = Guid.Empty;
					this.CreatedDate = DateTimeUtilities.SQLMinValue;
					this.ModifiedDate = DateTimeUtilities.SQLMinValue;
					this.ModifiedByUserName = "";
					this.SessionID = "";
					this.UseStartTime = DateTimeUtilities.SQLMinValue;
					this.LatestActivity = DateTimeUtilities.SQLMinValue;
					this.HostName = "";
					this.ServerNodeConfigurationId = "";
					
		}

        /// <summary>
        /// The as cast yields null for null or for an unrelated type, giving false; after that the
        /// base type's equality must hold. Strings are then compared ordinally and
        /// case-sensitively, dates by ticks (DateTime.Equals ignores Kind), and the access type by
        /// ID only. For example, HostName "NodeA" against "nodea" makes two instances unequal.
        /// </summary>
        override public System.Boolean Equals(System.Object obj)
        {
            var o = obj as LicenseUserAccessUsage;
            return o != null && base.Equals(o)
            && (this.SessionID == null ? o.SessionID == null : this.SessionID.Equals(o.SessionID))
            && (this.UserAccessType == null ? o.UserAccessType == null : o.UserAccessType != null && this.UserAccessType.ID.Equals(o.UserAccessType.ID))
            && this.UseStartTime.Equals(o.UseStartTime)
            && this.LatestActivity.Equals(o.LatestActivity)
            && (this.HostName == null ? o.HostName == null : this.HostName.Equals(o.HostName))
            && (this.ServerNodeConfigurationId == null ? o.ServerNodeConfigurationId == null : this.ServerNodeConfigurationId.Equals(o.ServerNodeConfigurationId))
			&& this.UseStartTime.Equals(o.UseStartTime)
			&& this.LatestActivity.Equals(o.LatestActivity)
			&& (this.HostName == null ? o.HostName == null : this.HostName.Equals(o.HostName))
			&& (this.ServerNodeConfigurationId == null ? o.ServerNodeConfigurationId == null : this.ServerNodeConfigurationId.Equals(o.ServerNodeConfigurationId));
		}

		/// <summary>
		/// XORs the base hash with each field's hash times 397. Null strings and a null
		/// UserAccessType contribute 0, and the access type contributes only its ID hash, matching
		/// how Equals compares it. In the default unchecked context the multiplication wraps on
		/// overflow instead of throwing.
		/// </summary>
		override public System.Int32 GetHashCode()
		{
			return base.GetHashCode()
						 ^ ((this.SessionID != null ? this.SessionID.GetHashCode() : 0) * 397)
						 ^ ((this.UserAccessType != null ? this.UserAccessType.ID.GetHashCode() : 0) * 397)
						 ^ (this.UseStartTime.GetHashCode() * 397)
						 ^ (this.LatestActivity.GetHashCode() * 397)
						 ^ ((this.HostName != null ? this.HostName.GetHashCode() : 0) * 397)
						 ^ ((this.ServerNodeConfigurationId != null ? this.ServerNodeConfigurationId.GetHashCode() : 0) * 397)
						 ^ (this.UseStartTime.GetHashCode() * 397)
						 ^ (this.LatestActivity.GetHashCode() * 397)
						 ^ ((this.HostName != null ? this.HostName.GetHashCode() : 0) * 397)
						 ^ ((this.ServerNodeConfigurationId != null ? this.ServerNodeConfigurationId.GetHashCode() : 0) * 397)
						 ;
		}

        /// <summary>
        /// Entry point for a top-level comparison: starts an empty ModelObjectDiff with no path
        /// prefix, so keys come out as bare names such as "HostName".
        /// </summary>
        public static ModelObjectDiff GetDiff(LicenseUserAccessUsage x1, LicenseUserAccessUsage x2)
        {
            return LicenseUserAccessUsage.GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
            
        /// <summary>
        /// Appends to the given diff and returns that same instance, so callers can nest
        /// comparisons. propertyNamePath is prepended verbatim: a caller passing "Usage." gets keys
        /// like "Usage.SessionID" and must supply its own separator. Each entry is a PropertyValues
        /// pair with the x1 value first and the x2 value second. Both arguments must be non-null,
        /// since the first check dereferences x1 and x2.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseUserAccessUsage x1, LicenseUserAccessUsage x2)
        {
        if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

        if (!x1.CreatedDate.Equals(x2.CreatedDate))
			    diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));

        if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			    diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));

        // Null-safe string check: both null counts as equal, exactly one null as different,
        // otherwise ordinal Equals decides.
        if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			    diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));

        if (!(x1.SessionID == null ? x2.SessionID == null : x1.SessionID.Equals(x2.SessionID)))
			    diff.Add(propertyNamePath + "SessionID", new PropertyValues<System.String>(x1.SessionID, x2.SessionID));

        // If exactly one side is null, a boolean IsNull entry is recorded, for example (true,
        // false) when only x2 has an access type. IDs are compared only when both sides are set,
        // and nothing is recorded when both are null.
        if (x1.UserAccessType == null && x2.UserAccessType != null
			|| x1.UserAccessType != null && x2.UserAccessType == null)
			diff.Add(propertyNamePath + "UserAccessType.IsNull", new PropertyValues<bool>(x1.UserAccessType == null, x2.UserAccessType == null));
		else
			if (x1.UserAccessType != null && x2.UserAccessType != null && !x1.UserAccessType.ID.Equals(x2.UserAccessType.ID))
				diff.Add(propertyNamePath + "UserAccessType.ID", new PropertyValues<System.Guid>(x1.UserAccessType.ID, x2.UserAccessType.ID));

        // DateTime.Equals compares ticks, so a local and a UTC value with the same ticks are not
        // reported as a difference.
        if (!x1.UseStartTime.Equals(x2.UseStartTime))
			    diff.Add(propertyNamePath + "UseStartTime", new PropertyValues<System.DateTime>(x1.UseStartTime, x2.UseStartTime));

        if (!x1.LatestActivity.Equals(x2.LatestActivity))
			    diff.Add(propertyNamePath + "LatestActivity", new PropertyValues<System.DateTime>(x1.LatestActivity, x2.LatestActivity));

        if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
			    diff.Add(propertyNamePath + "HostName", new PropertyValues<System.String>(x1.HostName, x2.HostName));

        if (!(x1.ServerNodeConfigurationId == null ? x2.ServerNodeConfigurationId == null : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId)))
			    diff.Add(propertyNamePath + "ServerNodeConfigurationId", new PropertyValues<System.String>(x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));

        if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

        if (!x1.CreatedDate.Equals(x2.CreatedDate))
			    diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<System.DateTime>(x1.CreatedDate, x2.CreatedDate));

        if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
			    diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<System.DateTime>(x1.ModifiedDate, x2.ModifiedDate));

        if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
			    diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<System.String>(x1.ModifiedByUserName, x2.ModifiedByUserName));

        if (!x1.UseStartTime.Equals(x2.UseStartTime))
			    diff.Add(propertyNamePath + "UseStartTime", new PropertyValues<System.DateTime>(x1.UseStartTime, x2.UseStartTime));

        if (!x1.LatestActivity.Equals(x2.LatestActivity))
			    diff.Add(propertyNamePath + "LatestActivity", new PropertyValues<System.DateTime>(x1.LatestActivity, x2.LatestActivity));

        if (!(x1.HostName == null ? x2.HostName == null : x1.HostName.Equals(x2.HostName)))
			    diff.Add(propertyNamePath + "HostName", new PropertyValues<System.String>(x1.HostName, x2.HostName));

        if (!(x1.ServerNodeConfigurationId == null ? x2.ServerNodeConfigurationId == null : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId)))
			    diff.Add(propertyNamePath + "ServerNodeConfigurationId", new PropertyValues<System.String>(x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));

		return diff;
		}
      
    
	}

    /// <summary>
    /// Condensed form of LicenseUserAccessUsage that holds only its ID.
    /// </summary>
    [DataContract]
    public class LicenseUserAccessUsageCondensed
        :
        AbstractCondensedRepositoryRootObject,
        ILicenseAccessUsageCondensed
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

		public LicenseUserAccessUsageCondensed()
		{
					this.ID = Guid.Empty;
					
		}

        /// <summary>
        /// Checks only the type and then defers to the base type's equality; no property, ID
        /// included, is compared directly here.
        /// </summary>
        override public System.Boolean Equals(System.Object obj)
        {
            var o = obj as LicenseUserAccessUsageCondensed;
            return o != null && base.Equals(o)
			;
		}

		/// <summary>
		/// Returns the base hash unchanged, consistent with Equals adding no fields of its own.
		/// </summary>
		override public System.Int32 GetHashCode()
		{
			return base.GetHashCode()
						 ;
		}

        public static ModelObjectDiff GetDiff(LicenseUserAccessUsageCondensed x1, LicenseUserAccessUsageCondensed x2)
        {
            return LicenseUserAccessUsageCondensed.GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }
        
            
        /// <summary>
        /// ID is the only property diffed, recorded under propertyNamePath + "ID"; as with the full
        /// class, both arguments must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, LicenseUserAccessUsageCondensed x1, LicenseUserAccessUsageCondensed x2)
        {
        if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

    if (!x1.ID.Equals(x2.ID))
			    diff.Add(propertyNamePath + "ID", new PropertyValues<System.Guid>(x1.ID, x2.ID));

		return diff;
		}
      
    
	}
}
