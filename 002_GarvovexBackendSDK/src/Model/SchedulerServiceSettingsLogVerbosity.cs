/*
 * Holds the scheduler service's log verbosity settings as a data-contract model. It carries two
 * audit-activity levels, seven service log levels and the base repository fields. The constructor
 * sets every level to Basic or Info. Equals and GetHashCode both build on the base class's results
 * and then add all nine levels. GetDiff walks every property, the base ones included, and records
 * each one that differs under a name-path key.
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
    /// Serialization uses the camelCase names in each DataMember attribute, not the C# property
    /// names. Renaming a property is therefore safe for the wire format, but changing a Name value
    /// is not.
    /// </summary>
    [DataContract]
    public class SchedulerServiceSettingsLogVerbosity : AbstractRepositoryObject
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
        [DataMember(Name="logVerbosityAuditActivity")]
        public AuditActivityLogVerbosityEnum LogVerbosityAuditActivity { get; set; }
        [DataMember(Name="logVerbosityAuditSecurity")]
        public AuditActivityLogVerbosityEnum LogVerbosityAuditSecurity { get; set; }
        [DataMember(Name="logVerbosityService")]
        public ServiceLogVerbosityEnum LogVerbosityService { get; set; }
        [DataMember(Name="logVerbosityApplication")]
        public ServiceLogVerbosityEnum LogVerbosityApplication { get; set; }
        [DataMember(Name="logVerbosityAudit")]
        public ServiceLogVerbosityEnum LogVerbosityAudit { get; set; }
        [DataMember(Name="logVerbosityPerformance")]
        public ServiceLogVerbosityEnum LogVerbosityPerformance { get; set; }
        [DataMember(Name="logVerbositySecurity")]
        public ServiceLogVerbosityEnum LogVerbositySecurity { get; set; }
        [DataMember(Name="logVerbositySystem")]
        public ServiceLogVerbosityEnum LogVerbositySystem { get; set; }
        [DataMember(Name="logVerbosityTaskExecution")]
        public ServiceLogVerbosityEnum LogVerbosityTaskExecution { get; set; }

        /// <summary>
        /// After construction, no string property is null and every date holds
        /// DateTimeUtilities.SQLMinValue rather than DateTime.MinValue. The two audit-activity
        /// levels start at Basic, and the seven service levels start at Info.
        /// </summary>
        public SchedulerServiceSettingsLogVerbosity()
        {
            this.ID = default(Guid);
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            // The empty string keeps ModifiedByUserName non-null. The null branch in GetDiff only
            // matters when a caller later assigns null.
            this.ModifiedByUserName = "";
            this.LogVerbosityAuditActivity = AuditActivityLogVerbosityEnum.Basic;
            this.LogVerbosityAuditSecurity = AuditActivityLogVerbosityEnum.Basic;
            this.LogVerbosityService = ServiceLogVerbosityEnum.Info;
            this.LogVerbosityApplication = ServiceLogVerbosityEnum.Info;
            this.LogVerbosityAudit = ServiceLogVerbosityEnum.Info;
            this.LogVerbosityPerformance = ServiceLogVerbosityEnum.Info;
            this.LogVerbositySecurity = ServiceLogVerbosityEnum.Info;
            this.LogVerbositySystem = ServiceLogVerbosityEnum.Info;
            this.LogVerbosityTaskExecution = ServiceLogVerbosityEnum.Info;
        }

        /// <summary>
        /// Returns false for null or any other type, because the as-cast then yields null. ID,
        /// dates and user name are left to base.Equals, and then all nine verbosity levels must
        /// match. The grouping parentheses do not change the result, since every term is joined by
        /// &amp;&amp;.
        /// </summary>
        public override bool Equals(object obj)
        {
            SchedulerServiceSettingsLogVerbosity objA;
            return (objA = obj as SchedulerServiceSettingsLogVerbosity) != null && base.Equals(objA) && (this.LogVerbosityAuditActivity.Equals(objA.LogVerbosityAuditActivity) && this.LogVerbosityAuditSecurity.Equals(objA.LogVerbosityAuditSecurity)) && (this.LogVerbosityService.Equals(objA.LogVerbosityService) && this.LogVerbosityApplication.Equals(objA.LogVerbosityApplication) && (this.LogVerbosityAudit.Equals(objA.LogVerbosityAudit) && this.LogVerbosityPerformance.Equals(objA.LogVerbosityPerformance)) && (this.LogVerbositySecurity.Equals(objA.LogVerbositySecurity) && this.LogVerbositySystem.Equals(objA.LogVerbositySystem) && this.LogVerbosityTaskExecution.Equals(objA.LogVerbosityTaskExecution)));
        }

        /// <summary>
        /// Multiplication binds tighter than ^, so each level's hash is multiplied by 397 and then
        /// XORed into the base hash. For example, a level whose hash is 3 contributes 1191. Any
        /// property added to Equals should also be added here, so that equal objects keep equal
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^ this.LogVerbosityAuditActivity.GetHashCode() * 397 ^ this.LogVerbosityAuditSecurity.GetHashCode() * 397 ^ this.LogVerbosityService.GetHashCode() * 397 ^ this.LogVerbosityApplication.GetHashCode() * 397 ^ this.LogVerbosityAudit.GetHashCode() * 397 ^ this.LogVerbosityPerformance.GetHashCode() * 397 ^ this.LogVerbositySecurity.GetHashCode() * 397 ^ this.LogVerbositySystem.GetHashCode() * 397 ^ this.LogVerbosityTaskExecution.GetHashCode() * 397;
        }

        /// <summary>
        /// The public entry point starts an empty diff with an empty prefix, so the keys are bare
        /// property names such as "LogVerbosityService".
        /// </summary>
        public static ModelObjectDiff GetDiff(SchedulerServiceSettingsLogVerbosity x1, SchedulerServiceSettingsLogVerbosity x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Appends to the given diff instead of creating one, so a parent object can pass its own
        /// diff and a path prefix. The prefix is joined directly to each property name with no
        /// separator. Neither x1 nor x2 may be null, since both are dereferenced at once. Entries
        /// are added in property order, and each one holds the x1 value first, then x2.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, SchedulerServiceSettingsLogVerbosity x1, SchedulerServiceSettingsLogVerbosity x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // Two null names count as equal. When only x1's name is null, the pair counts as
            // different, and x1.Equals is never called on null.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // Unlike Equals, this method compares ID, the dates and the user name directly, so two
            // objects can differ in the diff on fields that base.Equals may treat differently.
            if (!x1.LogVerbosityAuditActivity.Equals(x2.LogVerbosityAuditActivity)) diff.Add(propertyNamePath + "LogVerbosityAuditActivity", new PropertyValues<AuditActivityLogVerbosityEnum>(x1.LogVerbosityAuditActivity, x2.LogVerbosityAuditActivity));
            if (!x1.LogVerbosityAuditSecurity.Equals(x2.LogVerbosityAuditSecurity)) diff.Add(propertyNamePath + "LogVerbosityAuditSecurity", new PropertyValues<AuditActivityLogVerbosityEnum>(x1.LogVerbosityAuditSecurity, x2.LogVerbosityAuditSecurity));
            if (!x1.LogVerbosityService.Equals(x2.LogVerbosityService)) diff.Add(propertyNamePath + "LogVerbosityService", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityService, x2.LogVerbosityService));
            if (!x1.LogVerbosityApplication.Equals(x2.LogVerbosityApplication)) diff.Add(propertyNamePath + "LogVerbosityApplication", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityApplication, x2.LogVerbosityApplication));
            if (!x1.LogVerbosityAudit.Equals(x2.LogVerbosityAudit)) diff.Add(propertyNamePath + "LogVerbosityAudit", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityAudit, x2.LogVerbosityAudit));
            if (!x1.LogVerbosityPerformance.Equals(x2.LogVerbosityPerformance)) diff.Add(propertyNamePath + "LogVerbosityPerformance", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityPerformance, x2.LogVerbosityPerformance));
            if (!x1.LogVerbositySecurity.Equals(x2.LogVerbositySecurity)) diff.Add(propertyNamePath + "LogVerbositySecurity", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbositySecurity, x2.LogVerbositySecurity));
            if (!x1.LogVerbositySystem.Equals(x2.LogVerbositySystem)) diff.Add(propertyNamePath + "LogVerbositySystem", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbositySystem, x2.LogVerbositySystem));
            if (!x1.LogVerbosityTaskExecution.Equals(x2.LogVerbosityTaskExecution)) diff.Add(propertyNamePath + "LogVerbosityTaskExecution", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityTaskExecution, x2.LogVerbosityTaskExecution));
            return diff;
        }
    }
}
