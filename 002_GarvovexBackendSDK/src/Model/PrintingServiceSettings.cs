/*
 * Models the settings nested in a printing service: audit fields, a WorkingSetSizeHiPct integer
 * and a nested log verbosity object. Equality and hashing combine the base class result with these
 * two values, comparing the log verbosity by content and handling null safely. GetDiff records
 * each changed scalar under the path prefix and recurses into PrintingServiceSettingsLogVerbosity
 * with a "LogVerbosity." prefix, so a PrintingService diff reaches it as
 * "Settings.LogVerbosity.<field>".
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
    public class PrintingServiceSettings : AbstractRepositoryObject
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

        [DataMember(Name="workingSetSizeHiPct")]
        public int WorkingSetSizeHiPct { get; set; }

        [DataMember(Name="logVerbosity")]
        public PrintingServiceSettingsLogVerbosity LogVerbosity { get; set; }

        /// <summary>
        /// By default WorkingSetSizeHiPct is 5 and LogVerbosity gets a fresh object, so a new
        /// instance has no null nested settings.
        /// </summary>
        public PrintingServiceSettings()
        {
            this.ID = default(Guid);
            this.CreatedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedDate = DateTimeUtilities.SQLMinValue;
            this.ModifiedByUserName = "";
            this.WorkingSetSizeHiPct = 5;
            this.LogVerbosity = new PrintingServiceSettingsLogVerbosity();
        }
        
        /// <summary>
        /// Two instances whose LogVerbosity is null are equal on that member; one null and one set
        /// are not.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as PrintingServiceSettings;
            return other != null && base.Equals(other) && WorkingSetSizeHiPct.Equals(other.WorkingSetSizeHiPct) &&
                   (LogVerbosity == null ? other.LogVerbosity == null : LogVerbosity.Equals(other.LogVerbosity));
        }

        /// <summary>
        /// Multiplication binds tighter than ^, so each member hash is scaled by 397 before being
        /// XORed into the base hash. A null LogVerbosity contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                   WorkingSetSizeHiPct.GetHashCode()*397 ^
                   (LogVerbosity != null ? LogVerbosity.GetHashCode() : 0)*397;
        }
        
        /// <summary>
        /// Neither argument may be null, because the internal overload dereferences both.
        /// </summary>
        public static ModelObjectDiff GetDiff(PrintingServiceSettings x1, PrintingServiceSettings x2)
        {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, PrintingServiceSettings x1,
                                                     PrintingServiceSettings x2)
        {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<String>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            if (!x1.WorkingSetSizeHiPct.Equals(x2.WorkingSetSizeHiPct)) diff.Add(propertyNamePath + "WorkingSetSizeHiPct", new PropertyValues<Int32>(x1.WorkingSetSizeHiPct, x2.WorkingSetSizeHiPct));
            // A null on exactly one side is recorded as "LogVerbosity.IsNull" with both null
            // flags, for example (false, true) when only the second is null, and the nested diff
            // is then skipped.
            if (((x1.LogVerbosity == null && x2.LogVerbosity != null) || (x1.LogVerbosity != null && x2.LogVerbosity == null))) diff.Add(propertyNamePath + "LogVerbosity.IsNull", new PropertyValues<Boolean>(x1.LogVerbosity == null, x2.LogVerbosity == null));
            if (x1.LogVerbosity != null && x2.LogVerbosity != null) PrintingServiceSettingsLogVerbosity.GetDiff(diff, propertyNamePath + "LogVerbosity.", x1.LogVerbosity, x2.LogVerbosity);
            return diff;
        }
    }
}
