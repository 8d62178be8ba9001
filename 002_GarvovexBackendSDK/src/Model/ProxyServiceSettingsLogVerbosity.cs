/*
 * Holds a proxy service's log-verbosity settings as a data-contract model, with each property
 * serialized under the camel-case key in its DataMember attribute. The full class carries the
 * repository bookkeeping fields plus seven verbosity levels: two of type
 * AuditActivityLogVerbosityEnum and five of ServiceLogVerbosityEnum. The condensed class carries
 * only ID. Each class pairs Equals and GetHashCode with a GetDiff that records which properties
 * differ between two instances. The public GetDiff starts a new ModelObjectDiff with no path
 * prefix and hands off to an internal overload, which callers already holding a diff can use to
 * append entries under their own prefix.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK.Model;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.Common.Types;


namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// DataContract makes serialization opt-in, so only members marked DataMember are written, and
    /// a new property added without that attribute is left out of the serialized form.
    /// </summary>
    [DataContract]
    public class ProxyServiceSettingsLogVerbosity : Model.Common.AbstractRepositoryObject
    {
        /// <summary>
        /// In Condensed Inclusion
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

        [DataMember(Name = "logVerbosityAuditActivity")]
        public AuditActivityLogVerbosityEnum LogVerbosityAuditActivity { get; set; }

        [DataMember(Name = "logVerbosityAuditSecurity")]
        public AuditActivityLogVerbosityEnum LogVerbosityAuditSecurity { get; set; }

        [DataMember(Name = "logVerbosityService")]
        public ServiceLogVerbosityEnum LogVerbosityService { get; set; }

        [DataMember(Name = "logVerbosityAudit")]
        public ServiceLogVerbosityEnum LogVerbosityAudit { get; set; }

        [DataMember(Name = "logVerbosityPerformance")]
        public ServiceLogVerbosityEnum LogVerbosityPerformance { get; set; }

        [DataMember(Name = "logVerbositySecurity")]
        public ServiceLogVerbosityEnum LogVerbositySecurity { get; set; }

        [DataMember(Name = "logVerbositySystem")]
        public ServiceLogVerbosityEnum LogVerbositySystem { get; set; }

        /// <summary>
        /// Every instance starts from a fixed state: both audit-activity levels are Basic, all five
        /// service levels are Info, both dates are DateTimeUtilities.SQLMinValue, and
        /// ModifiedByUserName is assigned a non-null string.
        /// </summary>
        public ProxyServiceSettingsLogVerbosity()
        {
            ID = new Guid();

            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
			
			LogVerbosityAuditActivity = AuditActivityLogVerbosityEnum.Basic;
			
			LogVerbosityAuditSecurity = AuditActivityLogVerbosityEnum.Basic;
			
			LogVerbosityService = ServiceLogVerbosityEnum.Info;
			
			LogVerbosityAudit = ServiceLogVerbosityEnum.Info;
			
			LogVerbosityPerformance = ServiceLogVerbosityEnum.Info;
			
			LogVerbositySecurity = ServiceLogVerbosityEnum.Info;
			
			LogVerbositySystem = ServiceLogVerbosityEnum.Info;
            
        }

        /// <summary>
        /// The as-cast yields null for any object that is not this type or derived from it, so such
        /// objects compare unequal. Otherwise equality needs base.Equals to accept the object and
        /// all seven verbosity levels to match. ID, the dates and the user name are left to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var x = obj as ProxyServiceSettingsLogVerbosity;
            return x != null
				 && base.Equals(x)
				 && LogVerbosityAuditActivity.Equals(x.LogVerbosityAuditActivity)
				 && LogVerbosityAuditSecurity.Equals(x.LogVerbosityAuditSecurity)
				 && LogVerbosityService.Equals(x.LogVerbosityService)
				 && LogVerbosityAudit.Equals(x.LogVerbosityAudit)
				 && LogVerbosityPerformance.Equals(x.LogVerbosityPerformance)
				 && LogVerbositySecurity.Equals(x.LogVerbositySecurity)
				 && LogVerbositySystem.Equals(x.LogVerbositySystem)
            ;
        }

        /// <summary>
        /// Because * binds tighter than ^, each level's hash is multiplied by 397 on its own before
        /// the XOR. For hash values a and b of the first two levels, the result begins base ^
        /// (a*397) ^ (b*397). Any field added to Equals needs a matching term here so that equal
        /// objects still hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return     base.GetHashCode() ^
					   LogVerbosityAuditActivity.GetHashCode() *397 
					   ^ LogVerbosityAuditSecurity.GetHashCode() *397 
					   ^ LogVerbosityService.GetHashCode() *397 
					   ^ LogVerbosityAudit.GetHashCode() *397 
					   ^ LogVerbosityPerformance.GetHashCode() *397 
					   ^ LogVerbositySecurity.GetHashCode() *397 
					   ^ LogVerbositySystem.GetHashCode() *397 
            ;
        }

		/// <summary>
		/// Both arguments must be non-null, since the internal overload reads their properties
		/// directly. No entry is added for a property whose two values match.
		/// </summary>
		public static ModelObjectDiff GetDiff(ProxyServiceSettingsLogVerbosity x1, ProxyServiceSettingsLogVerbosity x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends one entry per differing property to the supplied diff and returns that same
        /// object, so one diff can gather entries across nested objects. The key is
        /// propertyNamePath joined directly to the property name, so the caller supplies any
        /// separator: a path of "Proxy." gives the key "Proxy.ID". Each entry holds x1's value
        /// first and x2's second. Unlike Equals, this method compares ID, the dates and the user
        /// name itself.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyServiceSettingsLogVerbosity x1, ProxyServiceSettingsLogVerbosity x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID,x2.ID));

            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate,x2.CreatedDate));

            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate,x2.ModifiedDate));
            
            // Calling Equals on a null x1 value would throw, so nulls are checked first. Two nulls
            // count as equal, and a null on only one side is recorded as a difference.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName)))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName,x2.ModifiedByUserName));
			
            if (!x1.LogVerbosityAuditActivity.Equals(x2.LogVerbosityAuditActivity))
                diff.Add(propertyNamePath + "LogVerbosityAuditActivity", new PropertyValues<AuditActivityLogVerbosityEnum>(x1.LogVerbosityAuditActivity,x2.LogVerbosityAuditActivity));
			
            if (!x1.LogVerbosityAuditSecurity.Equals(x2.LogVerbosityAuditSecurity))
                diff.Add(propertyNamePath + "LogVerbosityAuditSecurity", new PropertyValues<AuditActivityLogVerbosityEnum>(x1.LogVerbosityAuditSecurity,x2.LogVerbosityAuditSecurity));
			
            if (!x1.LogVerbosityService.Equals(x2.LogVerbosityService))
                diff.Add(propertyNamePath + "LogVerbosityService", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityService,x2.LogVerbosityService));
			
            if (!x1.LogVerbosityAudit.Equals(x2.LogVerbosityAudit))
                diff.Add(propertyNamePath + "LogVerbosityAudit", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityAudit,x2.LogVerbosityAudit));
			
            if (!x1.LogVerbosityPerformance.Equals(x2.LogVerbosityPerformance))
                diff.Add(propertyNamePath + "LogVerbosityPerformance", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityPerformance,x2.LogVerbosityPerformance));
			
            if (!x1.LogVerbositySecurity.Equals(x2.LogVerbositySecurity))
                diff.Add(propertyNamePath + "LogVerbositySecurity", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbositySecurity,x2.LogVerbositySecurity));
			
            if (!x1.LogVerbositySystem.Equals(x2.LogVerbositySystem))
                diff.Add(propertyNamePath + "LogVerbositySystem", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbositySystem,x2.LogVerbositySystem));

            return diff;
        }
		
    }

    /// <summary>
    /// Condensed form carrying only ID, serialized under the same "id" key as the full class.
    /// </summary>
    [DataContract]
    public class ProxyServiceSettingsLogVerbosityCondensed : Model.Common.AbstractCondensedRepositoryObject
    {
        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        public ProxyServiceSettingsLogVerbosityCondensed()
        {
            ID = new Guid();
        }

        /// <summary>
        /// Uses the same type check as the full class. Beyond that check, equality rests entirely
        /// on base.Equals, since ID is the only property declared here.
        /// </summary>
        public override bool Equals(object obj)
        {
            var x = obj as ProxyServiceSettingsLogVerbosityCondensed;
            return x != null
				 && base.Equals(x)
            ;
        }

        public override int GetHashCode()
        {
            return     base.GetHashCode() 
            ;
        }

		public static ModelObjectDiff GetDiff(ProxyServiceSettingsLogVerbosityCondensed x1, ProxyServiceSettingsLogVerbosityCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Compares only ID, so two condensed instances with the same ID add nothing to the diff.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, ProxyServiceSettingsLogVerbosityCondensed x1, ProxyServiceSettingsLogVerbosityCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID,x2.ID));


            return diff;
        }
		
    }
}
