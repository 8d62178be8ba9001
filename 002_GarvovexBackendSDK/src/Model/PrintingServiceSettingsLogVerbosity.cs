/*
 * Models the two log verbosity levels of a printing service's settings, one for audit activity and
 * one for the service, alongside the usual audit fields. Both levels are ServiceLogVerbosityEnum
 * values that Equals compares directly, that are folded into the hash with the base class result,
 * and that GetDiff reports separately. PrintingServiceSettings reaches this type through its
 * LogVerbosity member, and its GetDiff passes a "LogVerbosity." prefix here.
 */
using Garvovex.Backend.SDK.Model.Common;
using System;
using System.Runtime.Serialization;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;

namespace Garvovex.Backend.SDK.Model
{
    [DataContract]
    public class PrintingServiceSettingsLogVerbosity : AbstractRepositoryObject
    {
        [InCondensed]
        [DataMember(Name="id")]
        public override Guid ID { get; set; }

        [DataMember(Name="createdDate")]
        public override DateTime CreatedDate { get; set; }

        [DataMember(Name="modifiedDate")]
        public override DateTime ModifiedDate { get; set; }

        [DataMember(Name="modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }

        [DataMember(Name="logVerbosityAuditActivity")]
        public ServiceLogVerbosityEnum LogVerbosityAuditActivity { get; set; }

        [DataMember(Name="logVerbosityService")]
        public ServiceLogVerbosityEnum LogVerbosityService { get; set; }

        /// <summary>
        /// Both levels default to Info. As enum values they cannot be null, so Equals and GetDiff
        /// need no null checks for them.
        /// </summary>
        public PrintingServiceSettingsLogVerbosity()
        {
            this.ID = default(Guid);
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.LogVerbosityAuditActivity = ServiceLogVerbosityEnum.Info;
            this.LogVerbosityService = ServiceLogVerbosityEnum.Info;
        }
        
        public override bool Equals(object obj)
        {
            var other = obj as PrintingServiceSettingsLogVerbosity;
            return other != null && base.Equals(other) && LogVerbosityAuditActivity.Equals(other.LogVerbosityAuditActivity) &&
                   LogVerbosityService.Equals(other.LogVerbosityService);
        }

        /// <summary>
        /// Each enum hash is multiplied by 397 before the XOR, because * binds tighter than ^.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   LogVerbosityAuditActivity.GetHashCode()*397 ^
                   LogVerbosityService.GetHashCode()*397;
        }
        
        /// <summary>
        /// Neither argument may be null; the internal overload dereferences both.
        /// </summary>
        public static ModelObjectDiff GetDiff(PrintingServiceSettingsLogVerbosity x1, PrintingServiceSettingsLogVerbosity x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// Under a PrintingService diff, a changed service level ends up keyed
        /// "Settings.LogVerbosity.LogVerbosityService".
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, PrintingServiceSettingsLogVerbosity x1,
                                                     PrintingServiceSettingsLogVerbosity x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            // Two null user names count as equal, while null against "" is a change.
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // Each change is stored as a PropertyValues pair, with the first argument's value
            // ahead of the second's.
            if (!x1.LogVerbosityAuditActivity.Equals(x2.LogVerbosityAuditActivity)) diff.Add(propertyNamePath + "LogVerbosityAuditActivity", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityAuditActivity, x2.LogVerbosityAuditActivity));
            if (!x1.LogVerbosityService.Equals(x2.LogVerbosityService)) diff.Add(propertyNamePath + "LogVerbosityService", new PropertyValues<ServiceLogVerbosityEnum>(x1.LogVerbosityService, x2.LogVerbosityService));
            return diff;
        }
    }
}
