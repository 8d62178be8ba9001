/*
 * Models the settings of a repository service as a data contract: certificate, synchronization,
 * cleaning-agent and log-verbosity sub-objects, plus an import folder and a rule-trace flag.
 * Equals, GetHashCode and GetDiff walk the same members in the same order. Sub-objects are
 * compared with their own Equals and diffed through their own GetDiff under a dotted prefix. When
 * reached from RepositoryService, a change deep inside therefore appears under a key such as
 * Settings.CleaningAgent. followed by the member name. A null member is guarded before use in each
 * of the three methods.
 */
using System;
using System.Runtime.Serialization;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Model;
using Garvovex.Sense.ExtendedFramework;
using Garvovex.Sense.ExtendedFramework.Attributes;
using Garvovex.Sense.ExtendedFramework.Extensions;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;
using Garvovex.Backend.SDK.Model.Common;
 
namespace Garvovex.Backend.SDK.Model {
    [DataContract]
    public class RepositoryServiceSettings : AbstractRepositoryObject {

        #region Properties

        /// <summary>
        /// The only member marked for the condensed form, matching
        /// RepositoryServiceSettingsCondensed, which holds just ID.
        /// </summary>
        [DataMember(Name = "id")]
        [InCondensedAttribute]
        public override Guid ID { get; set; }
        [DataMember(Name = "createdDate")]
        public override DateTime CreatedDate { get; set; }
        [DataMember(Name = "modifiedDate")]
        public override DateTime ModifiedDate { get; set; }
        [DataMember(Name = "modifiedByUserName")]
        public override string ModifiedByUserName { get; set; }
        [DataMember(Name = "externalCertificate")]
        public RepositoryServiceSettingsExternalCert ExternalCertificate { get; set; }
        [DataMember(Name = "synchronization")]
        public RepositoryServiceSettingsSynchronization Synchronization { get; set; }
        [DataMember(Name = "cleaningAgent")]
        public RepositoryServiceSettingsCleaningAgent CleaningAgent { get; set; }
        [DataMember(Name = "appImportFolder")]
        public string AppImportFolder { get; set; }
        [DataMember(Name = "logVerbosity")]
        public RepositoryServiceSettingsLogVerbosity LogVerbosity { get; set; }
        [DataMember(Name = "useRuleTrace")]
        public bool UseRuleTrace { get; set; }

        #endregion



        #region Constructors

        /// <summary>
        /// Every sub-object and string starts non-null. Two freshly built instances therefore
        /// produce no IsNull entries in GetDiff unless a member is later set to null.
        /// </summary>
        public RepositoryServiceSettings ( ) {
            ID = default( Guid );
            CreatedDate = DateTimeUtilities.SQLMinValue;
            ModifiedDate = DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            ExternalCertificate = new RepositoryServiceSettingsExternalCert();
            Synchronization = new RepositoryServiceSettingsSynchronization();
            CleaningAgent = new RepositoryServiceSettingsCleaningAgent();
            AppImportFolder = "";
            LogVerbosity = new RepositoryServiceSettingsLogVerbosity();
            UseRuleTrace = false;
        }
        
        #endregion



        #region Equals & GetHashCode
        /// <summary>
        /// Strings compare ordinally and case-sensitively through string.Equals, so an
        /// AppImportFolder that differs only in letter case makes the objects unequal. UseRuleTrace
        /// is a value type and needs no null guard.
        /// </summary>
        public override bool Equals(object obj) {
            var that = obj as RepositoryServiceSettings;

            return that != null &&
                   base.Equals(that) &&
                   (ExternalCertificate == null ? that.ExternalCertificate == null : ExternalCertificate.Equals( that.ExternalCertificate )) &&
                   (Synchronization == null ? that.Synchronization == null : Synchronization.Equals( that.Synchronization )) &&
                   (CleaningAgent == null ? that.CleaningAgent == null : CleaningAgent.Equals( that.CleaningAgent )) &&
                   (AppImportFolder == null ? that.AppImportFolder == null : AppImportFolder.Equals( that.AppImportFolder )) &&
                   (LogVerbosity == null ? that.LogVerbosity == null : LogVerbosity.Equals( that.LogVerbosity )) &&
                   UseRuleTrace.Equals( that.UseRuleTrace ) &&

                    true;
        }


        /// <summary>
        /// Each member hash is multiplied by 397 before the XOR, because * binds tighter than ^,
        /// and a null member contributes 0. A bool hashes to 1 for true and 0 for false, so
        /// UseRuleTrace adds either 397 or nothing.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode()
                    ^
                   (ExternalCertificate == null ? 0 : ExternalCertificate.GetHashCode()) * 397 ^
                   (Synchronization == null ? 0 : Synchronization.GetHashCode()) * 397 ^
                   (CleaningAgent == null ? 0 : CleaningAgent.GetHashCode()) * 397 ^
                   (AppImportFolder == null ? 0 : AppImportFolder.GetHashCode()) * 397 ^
                   (LogVerbosity == null ? 0 : LogVerbosity.GetHashCode()) * 397 ^
                   (UseRuleTrace.GetHashCode()) * 397 ^

                    0;
        }
        #endregion


        #region GetDiff
        /// <summary>
        /// Starts a fresh diff with an empty prefix, so keys read ExternalCertificate.IsNull or
        /// UseRuleTrace rather than carrying a Settings. prefix.
        /// </summary>
        public static ModelObjectDiff GetDiff(RepositoryServiceSettings x1, RepositoryServiceSettings x2) {
            return GetDiff(new ModelObjectDiff(), String.Empty, x1, x2);
        }

        /// <summary>
        /// RepositoryService.GetDiff calls this with the Settings. prefix and passes its own diff
        /// to fill. Both arguments must be non-null. For each sub-object, a null on exactly one
        /// side adds an IsNull entry holding (x1 is null, x2 is null), for example (false, true)
        /// when only x2 lacks it.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, RepositoryServiceSettings x1, RepositoryServiceSettings x2) {
            if (!x1.ID.Equals(x2.ID)) diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>( x1.ID, x2.ID ));
            if (!x1.CreatedDate.Equals(x2.CreatedDate)) diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>( x1.CreatedDate, x2.CreatedDate ));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate)) diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>( x1.ModifiedDate, x2.ModifiedDate ));
            if (!(x1.ModifiedByUserName == null ? x2.ModifiedByUserName == null : x1.ModifiedByUserName.Equals( x2.ModifiedByUserName ))) diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>( x1.ModifiedByUserName, x2.ModifiedByUserName ));
            if (x1.ExternalCertificate != null && x2.ExternalCertificate == null || x1.ExternalCertificate == null && x2.ExternalCertificate != null) diff.Add(propertyNamePath + "ExternalCertificate.IsNull", new PropertyValues<bool>(x1.ExternalCertificate == null, x2.ExternalCertificate == null));
            // The nested GetDiff runs only when both sides are present.
            if (x1.ExternalCertificate != null && x2.ExternalCertificate != null) RepositoryServiceSettingsExternalCert.GetDiff(diff, propertyNamePath + "ExternalCertificate.", x1.ExternalCertificate, x2.ExternalCertificate);
            if (x1.Synchronization != null && x2.Synchronization == null || x1.Synchronization == null && x2.Synchronization != null) diff.Add(propertyNamePath + "Synchronization.IsNull", new PropertyValues<bool>(x1.Synchronization == null, x2.Synchronization == null));
            if (x1.Synchronization != null && x2.Synchronization != null) RepositoryServiceSettingsSynchronization.GetDiff(diff, propertyNamePath + "Synchronization.", x1.Synchronization, x2.Synchronization);
            if (x1.CleaningAgent != null && x2.CleaningAgent == null || x1.CleaningAgent == null && x2.CleaningAgent != null) diff.Add(propertyNamePath + "CleaningAgent.IsNull", new PropertyValues<bool>(x1.CleaningAgent == null, x2.CleaningAgent == null));
            if (x1.CleaningAgent != null && x2.CleaningAgent != null) RepositoryServiceSettingsCleaningAgent.GetDiff(diff, propertyNamePath + "CleaningAgent.", x1.CleaningAgent, x2.CleaningAgent);
            // A null x1 value is compared by nullness, so no exception occurs. When x1 has a value
            // and x2 is null, Equals returns false and the entry is added.
            if (!(x1.AppImportFolder == null ? x2.AppImportFolder == null : x1.AppImportFolder.Equals( x2.AppImportFolder ))) diff.Add(propertyNamePath + "AppImportFolder", new PropertyValues<string>( x1.AppImportFolder, x2.AppImportFolder ));
            if (x1.LogVerbosity != null && x2.LogVerbosity == null || x1.LogVerbosity == null && x2.LogVerbosity != null) diff.Add(propertyNamePath + "LogVerbosity.IsNull", new PropertyValues<bool>(x1.LogVerbosity == null, x2.LogVerbosity == null));
            if (x1.LogVerbosity != null && x2.LogVerbosity != null) RepositoryServiceSettingsLogVerbosity.GetDiff(diff, propertyNamePath + "LogVerbosity.", x1.LogVerbosity, x2.LogVerbosity);
            if (!x1.UseRuleTrace.Equals(x2.UseRuleTrace)) diff.Add(propertyNamePath + "UseRuleTrace", new PropertyValues<bool>( x1.UseRuleTrace, x2.UseRuleTrace ));

            return diff;
        }
        #endregion


    }
}
