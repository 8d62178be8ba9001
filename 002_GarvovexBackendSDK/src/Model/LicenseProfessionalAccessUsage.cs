/*
 * Records one use of a professional access type: the session, the host and server node
 * configuration it ran on, when use started and its latest activity. It serializes as a repository
 * root object and implements ILicenseAccessUsage. Equals, GetHashCode and GetDiff compare the
 * linked access type by ID only, so changes inside that type never show up here. GetDiff covers
 * the audit fields first and then the usage fields, adding an entry for each differing property to
 * the diff passed in.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common;
using Garvovex.Sense.Common.Types;


namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class LicenseProfessionalAccessUsage : AbstractRepositoryRootObject, ILicenseAccessUsage
    {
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
        /// SessionID, HostName and ServerNodeConfigurationId are plain strings, compared ordinally
        /// and case-sensitively wherever equality or diffs are computed.
        /// </summary>
        [DataMember(Name = "sessionID")]
        public String SessionID { get; set; }
        
        /// <summary>
        /// Held as a full object reference, but only its ID counts for equality, hashing and diffs
        /// in this class.
        /// </summary>
        [DataMember(Name = "professionalAccessType")]
        public LicenseProfessionalAccessType ProfessionalAccessType { get; set; }
        
        [DataMember(Name = "useStartTime")]
        public DateTime UseStartTime { get; set; }
        
        [DataMember(Name = "latestActivity")]
        public DateTime LatestActivity { get; set; }
        
        [DataMember(Name = "hostName")]
        public String HostName { get; set; }
        
        [DataMember(Name = "serverNodeConfigurationId")]
        public String ServerNodeConfigurationId { get; set; }
        
        /// <summary>
        /// ProfessionalAccessType is not set and starts null. Every string starts empty and each
        /// timestamp starts at DateTimeUtilities.SQLMinValue, so a new instance has no null
        /// strings.
        /// </summary>
        public LicenseProfessionalAccessUsage()
        {
            ID = new Guid();
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            SessionID = "";
            UseStartTime = DateTimeUtilities.SQLMinValue;
            LatestActivity = DateTimeUtilities.SQLMinValue;
            HostName = "";
            ServerNodeConfigurationId = "";
        }
        
        public override bool Equals(object obj) {
        var x = obj as LicenseProfessionalAccessUsage;
        // The usage fields are compared after base.Equals. ProfessionalAccessType matches when
        // both are null, or when both are set and have the same ID; a null against a set reference
        // fails without reading an ID.
        return x != null && base.Equals(x) && ((SessionID == null) ? x.SessionID == null : SessionID.Equals(x.SessionID)) && ((ProfessionalAccessType == null) ? x.ProfessionalAccessType == null : x.ProfessionalAccessType != null && ProfessionalAccessType.ID.Equals(x.ProfessionalAccessType.ID)) && UseStartTime.Equals(x.UseStartTime) && LatestActivity.Equals(x.LatestActivity) && ((HostName == null) ? x.HostName == null : HostName.Equals(x.HostName)) && ((ServerNodeConfigurationId == null) ? x.ServerNodeConfigurationId == null : ServerNodeConfigurationId.Equals(x.ServerNodeConfigurationId)) && UseStartTime.Equals(x.UseStartTime) && LatestActivity.Equals(x.LatestActivity) && ((HostName == null) ? x.HostName == null : HostName.Equals(x.HostName)) && ((ServerNodeConfigurationId == null) ? x.ServerNodeConfigurationId == null : ServerNodeConfigurationId.Equals(x.ServerNodeConfigurationId));
        }

        public override int GetHashCode()
        {
        // A null string or a null ProfessionalAccessType contributes 0. Each other term is a hash
        // multiplied by 397 and folded in by XOR, and it wraps on overflow in the default
        // unchecked context.
        return base.GetHashCode() ^ (SessionID != null ? SessionID.GetHashCode() : 0) * 397 ^ (ProfessionalAccessType != null ? ProfessionalAccessType.ID.GetHashCode() : 0) * 397 ^ UseStartTime.GetHashCode()*397 ^ LatestActivity.GetHashCode()*397 ^ (HostName != null ? HostName.GetHashCode() : 0) * 397 ^ (ServerNodeConfigurationId != null ? ServerNodeConfigurationId.GetHashCode() : 0) * 397^ UseStartTime.GetHashCode()*397 ^ LatestActivity.GetHashCode()*397 ^ (HostName != null ? HostName.GetHashCode() : 0) * 397 ^ (ServerNodeConfigurationId != null ? ServerNodeConfigurationId.GetHashCode() : 0) * 397;
        }
        
        public static ModelObjectDiff GetDiff(LicenseProfessionalAccessUsage x1, LicenseProfessionalAccessUsage x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }
        
        /// <summary>
        /// Neither argument may be null, because both are dereferenced directly. Each key is
        /// propertyNamePath followed by the property name, so an empty prefix and a changed host
        /// give "HostName" with (x1.HostName, x2.HostName).
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, String propertyNamePath, LicenseProfessionalAccessUsage x1, LicenseProfessionalAccessUsage x2)
        {
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 
            if(!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(String.Concat(propertyNamePath, "CreatedDate"), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); 
            if(!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(String.Concat(propertyNamePath, "ModifiedDate"), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); 
            if(!((x1.ModifiedByUserName == null) ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(String.Concat(propertyNamePath, "ModifiedByUserName"), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); 
            
            if(!((x1.SessionID == null) ? x2.SessionID == null : x1.SessionID.Equals(x2.SessionID))) diff.Add(String.Concat(propertyNamePath, "SessionID"), new PropertyValues<String>(x1.SessionID, x2.SessionID));
            // Follows the same pattern as the User check in the access type. If exactly one
            // reference is null, it records "ProfessionalAccessType.IsNull" with the two null
            // flags, for example (false, true) when x2 has none. With both present, differing IDs
            // record "ProfessionalAccessType.ID", and equal IDs record nothing even if the linked
            // objects differ elsewhere.
            if((x1.ProfessionalAccessType == null && x2.ProfessionalAccessType != null) || (x1.ProfessionalAccessType != null && x2.ProfessionalAccessType == null)) diff.Add(string.Concat(propertyNamePath, "ProfessionalAccessType.IsNull"), new PropertyValues<Boolean>(x1.ProfessionalAccessType == null, x2.ProfessionalAccessType == null)); else if(x1.ProfessionalAccessType != null && x2.ProfessionalAccessType != null && !x1.ProfessionalAccessType.ID.Equals(x2.ProfessionalAccessType.ID)) diff.Add(String.Concat(propertyNamePath, "ProfessionalAccessType.ID"), new PropertyValues<Guid>(x1.ProfessionalAccessType.ID, x2.ProfessionalAccessType.ID));
            
            // Timestamps are compared with DateTime.Equals, which checks ticks only, so two values
            // that differ only in Kind count as equal.
            if(!x1.UseStartTime.Equals(x2.UseStartTime)) diff.Add(String.Concat(propertyNamePath, "UseStartTime"), new PropertyValues<DateTime>(x1.UseStartTime, x2.UseStartTime)); 
            if(!x1.LatestActivity.Equals(x2.LatestActivity)) diff.Add(String.Concat(propertyNamePath, "LatestActivity"), new PropertyValues<DateTime>(x1.LatestActivity, x2.LatestActivity)); 
            
            if(!((x1.HostName == null) ? x2.HostName == null : x1.HostName.Equals(x2.HostName))) diff.Add(String.Concat(propertyNamePath, "HostName"), new PropertyValues<String>(x1.HostName, x2.HostName));
            if(!((x1.ServerNodeConfigurationId == null) ? x2.ServerNodeConfigurationId == null : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId))) diff.Add(String.Concat(propertyNamePath, "ServerNodeConfigurationId"), new PropertyValues<String>(x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));
            
            if(!x1.ID.Equals(x2.ID)) diff.Add(String.Concat(propertyNamePath, "ID"), new PropertyValues<Guid>(x1.ID, x2.ID)); 
            if(!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(String.Concat(propertyNamePath, "CreatedDate"), new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate)); 
            if(!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(String.Concat(propertyNamePath, "ModifiedDate"), new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate)); 
            if(!((x1.ModifiedByUserName == null) ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(String.Concat(propertyNamePath, "ModifiedByUserName"), new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName)); 
            
            if(!x1.UseStartTime.Equals(x2.UseStartTime)) diff.Add(String.Concat(propertyNamePath, "UseStartTime"), new PropertyValues<DateTime>(x1.UseStartTime, x2.UseStartTime)); 
            if(!x1.LatestActivity.Equals(x2.LatestActivity)) diff.Add(String.Concat(propertyNamePath, "LatestActivity"), new PropertyValues<DateTime>(x1.LatestActivity, x2.LatestActivity)); 
            
            if(!((x1.HostName == null) ? x2.HostName == null : x1.HostName.Equals(x2.HostName))) diff.Add(String.Concat(propertyNamePath, "HostName"), new PropertyValues<String>(x1.HostName, x2.HostName));
            if(!((x1.ServerNodeConfigurationId == null) ? x2.ServerNodeConfigurationId == null : x1.ServerNodeConfigurationId.Equals(x2.ServerNodeConfigurationId))) diff.Add(String.Concat(propertyNamePath, "ServerNodeConfigurationId"), new PropertyValues<String>(x1.ServerNodeConfigurationId, x2.ServerNodeConfigurationId));
            // The diff instance that came in is returned, so a caller can pass one diff through
            // several objects and read all the entries at the end.
            return diff;
        }

    }
}
