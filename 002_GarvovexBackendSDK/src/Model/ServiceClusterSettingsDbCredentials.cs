/*
 * Defines three serializable model classes for a service cluster's database credentials and shared
 * persistence settings. Each class has value equality, a matching hash and a field-by-field diff.
 * ServiceClusterSettingsSharedPersistenceProperties is the full record. The members it marks
 * [InCondensed] are exactly the members ServiceClusterSettingsSharedPersistencePropertiesCondensed
 * carries, while DatabasePort, SSLPort and the audit fields appear only in the full class. In
 * every class, Equals first defers to base.Equals and then compares its own fields in declaration
 * order, GetHashCode folds the same fields into the base hash, and GetDiff writes each differing
 * property into a ModelObjectDiff under a name path.
 */
using System;
using System.Runtime.Serialization;

using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Sense.Common.Types;
using Garvovex.Sense.ExtendedFramework.Attributes;

namespace Garvovex.Backend.SDK.Model
{
    /// <summary>
    /// Condensed credentials holding an ID, a user name and a password; only these three are
    /// serialized, under the lower-camel names given in each DataMember.
    /// </summary>
    [DataContract]
    public class ServiceClusterSettingsDbCredentialsCondensed : AbstractCondensedRepositoryObject
    {
        /// <summary>
        /// UserName starts as an empty string but Password is left unset, so a fresh instance has a
        /// null Password; Equals, GetHashCode and GetDiff all accept null strings.
        /// </summary>
        public ServiceClusterSettingsDbCredentialsCondensed()
        {
            ID = new Guid();
            UserName = "";
        }

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "userName")]
        public string UserName { get; set; }

        [DataMember(Name = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Returns false for null or any object the as-cast rejects, then requires base.Equals and
        /// ordinal, case-sensitive equality of UserName and Password. Two nulls count as equal, but
        /// null and the empty string do not, so a fresh instance (UserName "") differs from one
        /// whose UserName was set to null.
        /// </summary>
        public override bool Equals(object obj)
        {
            var result = false;
            var other = obj as ServiceClusterSettingsDbCredentialsCondensed;
            if (other != null)
            {
                var baseEquals = base.Equals(other);
                if (baseEquals)
                {
                    // The null test on the left keeps UserName.Equals from running on null;
                    // string.Equals(null) returns false, so a non-null value never matches a null
                    // one.
                    var stringEquals = (UserName == null && other.UserName == null) || 
                                       (UserName != null && UserName.Equals(other.UserName));
                    if (stringEquals)
                    {
                        result = (Password == null && other.Password == null) ||
                                 (Password != null && Password.Equals(other.Password));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Starts from the base hash and XORs in each string's hash times 397, with 0 for null,
        /// covering the fields Equals compares so that equal objects hash alike. The multiplication
        /// wraps on overflow inside unchecked instead of throwing. Every term shares the multiplier
        /// and XOR ignores order, so swapping the UserName and Password values gives the same hash,
        /// while Equals still tells such objects apart.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = base.GetHashCode();
                result = result ^ (UserName != null ? UserName.GetHashCode() : 0)*397;
                result = result ^ (Password != null ? Password.GetHashCode() : 0)*397;
                return result;
            }
        }

        /// <summary>
        /// Compares x1 to x2 into a new ModelObjectDiff with no path prefix, so keys are bare
        /// property names such as "UserName".
        /// </summary>
        public static ModelObjectDiff GetDiff(ServiceClusterSettingsDbCredentialsCondensed x1, 
                               ServiceClusterSettingsDbCredentialsCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Adds one entry per differing property, keyed by propertyNamePath plus the property name,
        /// with x1's value first and x2's second. Nothing is inserted between prefix and name, so a
        /// prefix of "Db." yields "Db.Password". Both objects must be non-null, since their members
        /// are read without a check. Returns the diff it was given, so a caller can pass one diff
        /// through several calls for nested objects.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, 
                               ServiceClusterSettingsDbCredentialsCondensed x1, 
                               ServiceClusterSettingsDbCredentialsCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            // Records a change unless both are null or x1's value equals x2's. Tracing x1 null and
            // x2 "a": they are not both null and x1 is null, so the entry is added. The same holds
            // for "" against null, so an empty string and null are reported as different.
            if (!(x1.UserName == null && x2.UserName == null) && (!(x1.UserName != null && x1.UserName.Equals(x2.UserName))))
                diff.Add(propertyNamePath + "UserName", new PropertyValues<string>(x1.UserName, x2.UserName));
            // Password is diffed the same way, and the PropertyValues entry holds both password
            // strings as they are.
            if (!(x1.Password == null && x2.Password == null) && (!(x1.Password != null && x1.Password.Equals(x2.Password))))
                diff.Add(propertyNamePath + "Password", new PropertyValues<string>(x1.Password, x2.Password));
            return diff;
        }
    }

    /// <summary>
    /// Full persistence settings record with audit fields (created, modified, modified-by), folder
    /// paths, database host, ports and failover timeout.
    /// </summary>
    [DataContract]
    public class ServiceClusterSettingsSharedPersistenceProperties : AbstractRepositoryObject
    {
        /// <summary>
        /// All string members start as empty strings and FailoverTimeout starts at 10. DatabasePort
        /// and SSLPort are not set, so they start at 0, and both dates start at SQLMinValue.
        /// </summary>
        public ServiceClusterSettingsSharedPersistenceProperties()
        {
            ID = new Guid();
            CreatedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedDate = Sense.ExtendedFramework.DateTimeUtilities.SQLMinValue;
            ModifiedByUserName = "";
            RootFolder = "";
            AppFolder = "";
            StaticContentRootFolder = "";
            Connector32RootFolder = "";
            Connector64RootFolder = "";
            ArchivedLogsRootFolder = "";
            DatabaseHost = "";
            FailoverTimeout = 10;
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

        [DataMember(Name = "rootFolder")]
        [InCondensed]
        public string RootFolder { get; set; }

        [DataMember(Name = "appFolder")]
        [InCondensed]
        public string AppFolder { get; set; }

        [DataMember(Name = "staticContentRootFolder")]
        [InCondensed]
        public string StaticContentRootFolder { get; set; }

        [DataMember(Name = "connector32RootFolder")]
        [InCondensed]
        public string Connector32RootFolder { get; set; }

        [DataMember(Name = "connector64RootFolder")]
        [InCondensed]
        public string Connector64RootFolder { get; set; }

        [DataMember(Name = "archivedLogsRootFolder")]
        [InCondensed]
        public string ArchivedLogsRootFolder { get; set; }

        [DataMember(Name = "databaseHost")]
        [InCondensed]
        public string DatabaseHost { get; set; }

        /// <summary>
        /// DatabasePort and SSLPort carry no [InCondensed], and neither appears in the condensed
        /// class.
        /// </summary>
        [DataMember(Name = "databasePort")]
        public int DatabasePort { get; set; }

        [DataMember(Name = "sSLPort")]
        public int SSLPort { get; set; }

        [DataMember(Name = "failoverTimeout")]
        [InCondensed]
        public int FailoverTimeout { get; set; }

        /// <summary>
        /// Passes only if the other object is this type, base.Equals holds, and each of the seven
        /// folder and host strings matches, followed by DatabasePort, SSLPort and FailoverTimeout
        /// in that order. The nesting stops at the first mismatch and leaves result false.
        /// CreatedDate, ModifiedDate and ModifiedByUserName are not compared here, so whether they
        /// affect equality rests on base.Equals, while GetDiff does report them.
        /// </summary>
        public override bool Equals(object obj)
        {
            var result = false;
            var other = obj as ServiceClusterSettingsSharedPersistenceProperties;
            if (other != null)
            {
                var baseEquals = base.Equals(other);
                if (baseEquals)
                {
                    // Each string check treats two nulls as equal and null versus the empty string
                    // as unequal, using ordinal, case-sensitive comparison.
                    var stringEquals = (RootFolder == null && other.RootFolder == null) || 
                                       (RootFolder != null && RootFolder.Equals(other.RootFolder));
                    if (stringEquals)
                    {
                        stringEquals = (AppFolder == null && other.AppFolder == null) || 
                                       (AppFolder != null && AppFolder.Equals(other.AppFolder));
                        if (stringEquals)
                        {
                            stringEquals = (StaticContentRootFolder == null && other.StaticContentRootFolder == null) || 
                                           (StaticContentRootFolder != null && StaticContentRootFolder.Equals(other.StaticContentRootFolder));
                            if (stringEquals)
                            {
                                stringEquals = (Connector32RootFolder == null && other.Connector32RootFolder == null) || 
                                               (Connector32RootFolder != null && Connector32RootFolder.Equals(other.Connector32RootFolder));
                                if (stringEquals)
                                {
                                    stringEquals = (Connector64RootFolder == null && other.Connector64RootFolder == null) || 
                                                   (Connector64RootFolder != null && Connector64RootFolder.Equals(other.Connector64RootFolder));
                                    if (stringEquals)
                                    {
                                        stringEquals = (ArchivedLogsRootFolder == null && other.ArchivedLogsRootFolder == null) || 
                                                       (ArchivedLogsRootFolder != null && ArchivedLogsRootFolder.Equals(other.ArchivedLogsRootFolder));
                                        if (stringEquals)
                                        {
                                            stringEquals = (DatabaseHost == null && other.DatabaseHost == null) || 
                                                           (DatabaseHost != null && DatabaseHost.Equals(other.DatabaseHost));
                                            if (stringEquals)
                                            {
                                                // Ports and timeout are value types, so no null
                                                // handling is needed from here on.
                                                var intEquals = DatabasePort.Equals(other.DatabasePort);
                                                if (intEquals)
                                                {
                                                    intEquals = SSLPort.Equals(other.SSLPort);
                                                    if (intEquals)
                                                    {
                                                        result = FailoverTimeout.Equals(other.FailoverTimeout);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors Equals field for field. Each string adds its hash (0 for null) times 397, each
        /// int adds its own hash times 397, and all are XORed into the base hash, with overflow
        /// allowed by unchecked. An int's GetHashCode is its value, so DatabasePort 5432
        /// contributes 5432*397 = 2156504 before the XOR.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = base.GetHashCode();
                result = result ^ (RootFolder != null ? RootFolder.GetHashCode() : 0)*397;
                result = result ^ (AppFolder != null ? AppFolder.GetHashCode() : 0)*397;
                result = result ^ (StaticContentRootFolder != null ? StaticContentRootFolder.GetHashCode() : 0)*397;
                result = result ^ (Connector32RootFolder != null ? Connector32RootFolder.GetHashCode() : 0)*397;
                result = result ^ (Connector64RootFolder != null ? Connector64RootFolder.GetHashCode() : 0)*397;
                result = result ^ (ArchivedLogsRootFolder != null ? ArchivedLogsRootFolder.GetHashCode() : 0)*397;
                result = result ^ (DatabaseHost != null ? DatabaseHost.GetHashCode() : 0)*397;
                result = result ^ DatabasePort.GetHashCode()*397;
                result = result ^ SSLPort.GetHashCode()*397;
                result = result ^ FailoverTimeout.GetHashCode()*397;
                return result;
            }
        }

        /// <summary>
        /// Starts a fresh diff with an empty path.
        /// </summary>
        public static ModelObjectDiff GetDiff(ServiceClusterSettingsSharedPersistenceProperties x1, 
                               ServiceClusterSettingsSharedPersistenceProperties x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Unlike the checks in Equals, this compares ID, CreatedDate, ModifiedDate and
        /// ModifiedByUserName directly, then every remaining member in declaration order. Each
        /// difference becomes one entry keyed by propertyNamePath plus the member name. Both
        /// arguments must be non-null.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, 
                               ServiceClusterSettingsSharedPersistenceProperties x1, 
                               ServiceClusterSettingsSharedPersistenceProperties x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            // DateTime.Equals compares ticks only, so two dates with the same ticks but a
            // different Kind produce no entry.
            if (!x1.CreatedDate.Equals(x2.CreatedDate))
                diff.Add(propertyNamePath + "CreatedDate", new PropertyValues<DateTime>(x1.CreatedDate, x2.CreatedDate));
            if (!x1.ModifiedDate.Equals(x2.ModifiedDate))
                diff.Add(propertyNamePath + "ModifiedDate", new PropertyValues<DateTime>(x1.ModifiedDate, x2.ModifiedDate));
            if (!(x1.ModifiedByUserName == null && x2.ModifiedByUserName == null) && (!(x1.ModifiedByUserName != null && x1.ModifiedByUserName.Equals(x2.ModifiedByUserName))))
                diff.Add(propertyNamePath + "ModifiedByUserName", new PropertyValues<string>(x1.ModifiedByUserName, x2.ModifiedByUserName));
            // String members use the same null-aware test as Equals, so a null on one side and ""
            // on the other still produces an entry.
            if (!(x1.RootFolder == null && x2.RootFolder == null) && (!(x1.RootFolder != null && x1.RootFolder.Equals(x2.RootFolder))))
                diff.Add(propertyNamePath + "RootFolder", new PropertyValues<string>(x1.RootFolder, x2.RootFolder));
            if (!(x1.AppFolder == null && x2.AppFolder == null) && (!(x1.AppFolder != null && x1.AppFolder.Equals(x2.AppFolder))))
                diff.Add(propertyNamePath + "AppFolder", new PropertyValues<string>(x1.AppFolder, x2.AppFolder));
            if (!(x1.StaticContentRootFolder == null && x2.StaticContentRootFolder == null) && (!(x1.StaticContentRootFolder != null && x1.StaticContentRootFolder.Equals(x2.StaticContentRootFolder))))
                diff.Add(propertyNamePath + "StaticContentRootFolder", new PropertyValues<string>(x1.StaticContentRootFolder, x2.StaticContentRootFolder));
            if (!(x1.Connector32RootFolder == null && x2.Connector32RootFolder == null) && (!(x1.Connector32RootFolder != null && x1.Connector32RootFolder.Equals(x2.Connector32RootFolder))))
                diff.Add(propertyNamePath + "Connector32RootFolder", new PropertyValues<string>(x1.Connector32RootFolder, x2.Connector32RootFolder));
            if (!(x1.Connector64RootFolder == null && x2.Connector64RootFolder == null) && (!(x1.Connector64RootFolder != null && x1.Connector64RootFolder.Equals(x2.Connector64RootFolder))))
                diff.Add(propertyNamePath + "Connector64RootFolder", new PropertyValues<string>(x1.Connector64RootFolder, x2.Connector64RootFolder));
            if (!(x1.ArchivedLogsRootFolder == null && x2.ArchivedLogsRootFolder == null) && (!(x1.ArchivedLogsRootFolder != null && x1.ArchivedLogsRootFolder.Equals(x2.ArchivedLogsRootFolder))))
                diff.Add(propertyNamePath + "ArchivedLogsRootFolder", new PropertyValues<string>(x1.ArchivedLogsRootFolder, x2.ArchivedLogsRootFolder));
            if (!(x1.DatabaseHost == null && x2.DatabaseHost == null) && (!(x1.DatabaseHost != null && x1.DatabaseHost.Equals(x2.DatabaseHost))))
                diff.Add(propertyNamePath + "DatabaseHost", new PropertyValues<string>(x1.DatabaseHost, x2.DatabaseHost));
            if (!x1.DatabasePort.Equals(x2.DatabasePort))
                diff.Add(propertyNamePath + "DatabasePort", new PropertyValues<int>(x1.DatabasePort, x2.DatabasePort));
            if (!x1.SSLPort.Equals(x2.SSLPort))
                diff.Add(propertyNamePath + "SSLPort", new PropertyValues<int>(x1.SSLPort, x2.SSLPort));
            if (!x1.FailoverTimeout.Equals(x2.FailoverTimeout))
                diff.Add(propertyNamePath + "FailoverTimeout", new PropertyValues<int>(x1.FailoverTimeout, x2.FailoverTimeout));
            return diff;
        }
    }

    /// <summary>
    /// Condensed counterpart holding the ID, the seven folder and host strings and FailoverTimeout,
    /// without the audit fields and ports of the full class.
    /// </summary>
    [DataContract]
    public class ServiceClusterSettingsSharedPersistencePropertiesCondensed : AbstractCondensedRepositoryObject
    {
        /// <summary>
        /// Uses the same defaults as the full class for the members they share, so those members
        /// start alike in fresh full and condensed objects.
        /// </summary>
        public ServiceClusterSettingsSharedPersistencePropertiesCondensed()
        {
            ID = new Guid();
            RootFolder = "";
            AppFolder = "";
            StaticContentRootFolder = "";
            Connector32RootFolder = "";
            Connector64RootFolder = "";
            ArchivedLogsRootFolder = "";
            DatabaseHost = "";
            FailoverTimeout = 10;
        }

        [DataMember(Name = "id")]
        public override Guid ID { get; set; }

        [DataMember(Name = "rootFolder")]
        public string RootFolder { get; set; }

        [DataMember(Name = "appFolder")]
        public string AppFolder { get; set; }

        [DataMember(Name = "staticContentRootFolder")]
        public string StaticContentRootFolder { get; set; }

        [DataMember(Name = "connector32RootFolder")]
        public string Connector32RootFolder { get; set; }

        [DataMember(Name = "connector64RootFolder")]
        public string Connector64RootFolder { get; set; }

        [DataMember(Name = "archivedLogsRootFolder")]
        public string ArchivedLogsRootFolder { get; set; }

        [DataMember(Name = "databaseHost")]
        public string DatabaseHost { get; set; }

        [DataMember(Name = "failoverTimeout")]
        public int FailoverTimeout { get; set; }

        /// <summary>
        /// Follows the same chain as the full class's Equals but ends at FailoverTimeout, because
        /// this type has no port fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            var result = false;
            var other = obj as ServiceClusterSettingsSharedPersistencePropertiesCondensed;
            if (other != null)
            {
                var baseEquals = base.Equals(other);
                if (baseEquals)
                {
                    var stringEquals = (RootFolder == null && other.RootFolder == null) || 
                                       (RootFolder != null && RootFolder.Equals(other.RootFolder));
                    if (stringEquals)
                    {
                        stringEquals = (AppFolder == null && other.AppFolder == null) || 
                                       (AppFolder != null && AppFolder.Equals(other.AppFolder));
                        if (stringEquals)
                        {
                            stringEquals = (StaticContentRootFolder == null && other.StaticContentRootFolder == null) || 
                                           (StaticContentRootFolder != null && StaticContentRootFolder.Equals(other.StaticContentRootFolder));
                            if (stringEquals)
                            {
                                stringEquals = (Connector32RootFolder == null && other.Connector32RootFolder == null) || 
                                               (Connector32RootFolder != null && Connector32RootFolder.Equals(other.Connector32RootFolder));
                                if (stringEquals)
                                {
                                    stringEquals = (Connector64RootFolder == null && other.Connector64RootFolder == null) || 
                                                   (Connector64RootFolder != null && Connector64RootFolder.Equals(other.Connector64RootFolder));
                                    if (stringEquals)
                                    {
                                        stringEquals = (ArchivedLogsRootFolder == null && other.ArchivedLogsRootFolder == null) || 
                                                       (ArchivedLogsRootFolder != null && ArchivedLogsRootFolder.Equals(other.ArchivedLogsRootFolder));
                                        if (stringEquals)
                                        {
                                            stringEquals = (DatabaseHost == null && other.DatabaseHost == null) || 
                                                           (DatabaseHost != null && DatabaseHost.Equals(other.DatabaseHost));
                                            if (stringEquals)
                                            {
                                                result = FailoverTimeout.Equals(other.FailoverTimeout);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// XOR-folds the same members Equals checks, each times 397, into the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = base.GetHashCode();
                result = result ^ (RootFolder != null ? RootFolder.GetHashCode() : 0)*397;
                result = result ^ (AppFolder != null ? AppFolder.GetHashCode() : 0)*397;
                result = result ^ (StaticContentRootFolder != null ? StaticContentRootFolder.GetHashCode() : 0)*397;
                result = result ^ (Connector32RootFolder != null ? Connector32RootFolder.GetHashCode() : 0)*397;
                result = result ^ (Connector64RootFolder != null ? Connector64RootFolder.GetHashCode() : 0)*397;
                result = result ^ (ArchivedLogsRootFolder != null ? ArchivedLogsRootFolder.GetHashCode() : 0)*397;
                result = result ^ (DatabaseHost != null ? DatabaseHost.GetHashCode() : 0)*397;
                result = result ^ FailoverTimeout.GetHashCode()*397;
                return result;
            }
        }

        public static ModelObjectDiff GetDiff(ServiceClusterSettingsSharedPersistencePropertiesCondensed x1, 
                               ServiceClusterSettingsSharedPersistencePropertiesCondensed x2)
        {
            return GetDiff(new ModelObjectDiff(), string.Empty, x1, x2);
        }

        /// <summary>
        /// Diffs ID, the seven strings and FailoverTimeout. ID is the only diffed member that this
        /// class's Equals leaves to base.Equals.
        /// </summary>
        internal static ModelObjectDiff GetDiff(ModelObjectDiff diff, string propertyNamePath, 
                               ServiceClusterSettingsSharedPersistencePropertiesCondensed x1, 
                               ServiceClusterSettingsSharedPersistencePropertiesCondensed x2)
        {
            if (!x1.ID.Equals(x2.ID))
                diff.Add(propertyNamePath + "ID", new PropertyValues<Guid>(x1.ID, x2.ID));
            if (!(x1.RootFolder == null && x2.RootFolder == null) && (!(x1.RootFolder != null && x1.RootFolder.Equals(x2.RootFolder))))
                diff.Add(propertyNamePath + "RootFolder", new PropertyValues<string>(x1.RootFolder, x2.RootFolder));
            if (!(x1.AppFolder == null && x2.AppFolder == null) && (!(x1.AppFolder != null && x1.AppFolder.Equals(x2.AppFolder))))
                diff.Add(propertyNamePath + "AppFolder", new PropertyValues<string>(x1.AppFolder, x2.AppFolder));
            if (!(x1.StaticContentRootFolder == null && x2.StaticContentRootFolder == null) && (!(x1.StaticContentRootFolder != null && x1.StaticContentRootFolder.Equals(x2.StaticContentRootFolder))))
                diff.Add(propertyNamePath + "StaticContentRootFolder", new PropertyValues<string>(x1.StaticContentRootFolder, x2.StaticContentRootFolder));
            if (!(x1.Connector32RootFolder == null && x2.Connector32RootFolder == null) && (!(x1.Connector32RootFolder != null && x1.Connector32RootFolder.Equals(x2.Connector32RootFolder))))
                diff.Add(propertyNamePath + "Connector32RootFolder", new PropertyValues<string>(x1.Connector32RootFolder, x2.Connector32RootFolder));
            if (!(x1.Connector64RootFolder == null && x2.Connector64RootFolder == null) && (!(x1.Connector64RootFolder != null && x1.Connector64RootFolder.Equals(x2.Connector64RootFolder))))
                diff.Add(propertyNamePath + "Connector64RootFolder", new PropertyValues<string>(x1.Connector64RootFolder, x2.Connector64RootFolder));
            if (!(x1.ArchivedLogsRootFolder == null && x2.ArchivedLogsRootFolder == null) && (!(x1.ArchivedLogsRootFolder != null && x1.ArchivedLogsRootFolder.Equals(x2.ArchivedLogsRootFolder))))
                diff.Add(propertyNamePath + "ArchivedLogsRootFolder", new PropertyValues<string>(x1.ArchivedLogsRootFolder, x2.ArchivedLogsRootFolder));
            if (!(x1.DatabaseHost == null && x2.DatabaseHost == null) && (!(x1.DatabaseHost != null && x1.DatabaseHost.Equals(x2.DatabaseHost))))
                diff.Add(propertyNamePath + "DatabaseHost", new PropertyValues<string>(x1.DatabaseHost, x2.DatabaseHost));
            if (!x1.FailoverTimeout.Equals(x2.FailoverTimeout))
                diff.Add(propertyNamePath + "FailoverTimeout", new PropertyValues<int>(x1.FailoverTimeout, x2.FailoverTimeout));
            return diff;
        }
    }
}
