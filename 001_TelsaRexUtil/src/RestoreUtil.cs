/*
 * Restores a backed-up system onto this host. DoRestore runs the whole sequence: InitializeRestore
 * builds paths and checks the backup, then the installer uninstalls and reinstalls, with the
 * certificate stores cleared around each step. PostVerify follows, then the certificates, database
 * and file trees are copied back, and last the services are started. Backup and target paths are
 * shared state on this object and its CommonUtil base, set during initialization and read by every
 * later step. Failures surface as exceptions from the step that failed, and the restore stops
 * there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace TelsaRex.Util
{
    public class RestoreUtil : CommonUtil
    {      
        /// <summary>
        /// Returns true only when every step finishes; any step that throws ends the restore early.
        /// </summary>
        public bool DoRestore()
        {
            Logger.Log(false, "Restoring system...");

            // This must run first, since each later step reads the backup locations it sets.
            InitializeRestore();

            InstallerManager.Uninstall(this);
            Logger.Log(false, "Waiting for Garvovex Sense Uninstaller to terminate...");
            // The wait is a fixed sleep of SleepAndWait, not a check that the uninstaller has
            // exited.
            Thread.Sleep(SleepAndWait);

            // These are the same four removals, with type Undefined, across the LocalMachine and
            // CurrentUser My and Root stores.
            CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.My,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);
            CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.Root,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);
            CertManager.ManageCertificate(StoreLocation.CurrentUser, StoreName.My,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);
            CertManager.ManageCertificate(StoreLocation.CurrentUser, StoreName.Root,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);

            InstallerManager.Install(this);
            // The removals repeat after the reinstall, so whatever the installer placed in these
            // stores is cleared before RestoreCertificates runs below.
            CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.My,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);
            CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.Root,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);
            CertManager.ManageCertificate(StoreLocation.CurrentUser, StoreName.My,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);
            CertManager.ManageCertificate(StoreLocation.CurrentUser, StoreName.Root,
                CertificateManager.CertificateAction.Remove, CertificateManager.CertificateType.Undefined);

            Logger.Log(false, "Waiting for Garvovex Sense Installer to terminate...");
            Thread.Sleep(SleepAndWait);

            // This check runs only after the installer, because it looks at base locations and the
            // PostgreSQL version that the new install provides.
            PostVerify();

            // This sets DatabaseInstallPath and runs before DataManager.RestoreDataBase.
            InitializeInstallPaths();
            RestoreCertificates();
            DataManager.RestoreDataBase(this);
            RestoreAppBinaryFiles();
            RestoreSenseAppContent();
            RestoreLogs();
            RestoreSenseContent();
            RestoreExtensions();
            RestoreArchivedLogs();
            RestoreSupportingContent();
            // Services are started only after every file tree has been copied back.
            ServiceManager.StartServices();
            ServiceManager.CloseServiceControllers();
            FileManager.DeleteInstallationFiles(this);
            WaitUntilSystemIsUp(false);

            return true;
        }

        /// <summary>
        /// Pre verification prio a restore operation
        /// </summary>
        private void PreVerify()
        {
            // verify the sanity of target system

            // Do basic checks like
            // Hostname and Sense version
            VerifyHostname();
            VerifyVersion();
        }

        /// <summary>
        /// Post verifcation after Garvovex Sense installer has run and prio a restore operation
        /// </summary>
        private void PostVerify()
        {
            // Verify that all base locations exists, for example AppsDataLocation, CertificateDestionPath etc
            VerifyBaseLocations();

            // Verify that PostgreSQL version matches
            VerifyPostgreSqlVersion();
        }

        /// <summary>
        /// Sets every backup sub-path under LocationPath and validates the backup. It then prepares
        /// the certificate, password file and connection string state that later steps read.
        /// </summary>
        private void InitializeRestore()
        {
            Logger.Log(false, "Initializing system restore...");

            // Every backup path is a child of LocationPath; for example, the static content is
            // read from LocationPath\Content and the settings from
            // LocationPath\Configuration.json.
            CertificateBackupLocation = Path.Combine(LocationPath, Certificate);
            DatabaseBackupLocation = Path.Combine(LocationPath, Database);
            LogsBackupLocation = Path.Combine(LocationPath, Logs);
            // FileManager reads the backup's key values from this file, so it must be set before
            // any Verify step.
            FileManager.ConfigurationFileFullPath = Path.Combine(LocationPath, "Configuration.json");

            AppsBackupLocation = Path.Combine(LocationPath, Apps);
            AppContentBackupLocation = Path.Combine(LocationPath, Appcontent);
            SenseContentBackupLocation = Path.Combine(LocationPath, "Content");
            ExtensionsBackupLocation = Path.Combine(LocationPath, Extensions);
            ArchivedLogsBackupLocation = Path.Combine(LocationPath, ArchivedLogs);
            SupportingContentBackupLocation = Path.Combine(LocationPath, "SupportingContent");

            StatAllLocations();

            VerifyCustomInstallationLocation();

            // The certificate manager receives the backup location before LoadCertificate below
            // uses it.
            CertManager.CertificateBackupLocation = CertificateBackupLocation;

            SetSenseVersionFromSenseInstallerFile();
            // PreVerify is placed after SetSenseVersionFromSenseInstallerFile, because its version
            // check compares against FileManager.SenseVersion.
            PreVerify();

            CertManager.LoadCertificate(CertificateManager.CertificateType.Client);
            FileManager.CreatePgassFile(this);
            SetConnectionString();

            // Set application and log file paths
            SetCustomAppLocation();
            SetCustomLoggingLocations();

            InitiateRestoreUtilityPaths(this);
        }

        /// <summary>
        /// Does nothing when no custom installation is specified. Otherwise it makes sure the
        /// custom path exists, creating it if needed.
        /// </summary>
        private void VerifyCustomInstallationLocation()
        {
            if (!CustomInstallationIsSpecified()) return;
            Logger.Log(false, "Verifing custom installation path...");
            if (!Directory.Exists(CustomInstallationPath))
            {
                try
                {
                    Logger.Log(false, "Custom installation path does not exsist, creating directory path...");
                    Directory.CreateDirectory(CustomInstallationPath);
                    Logger.Log(false, string.Format("Custom installation path {0} created.", CustomInstallationPath));
                }
                catch (Exception e)
                {
                    Logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                        "Error: Creating the custom installation path failed, msg={0}, code={1}.{2} Ending operation...",
                        e.Message, e.HResult, Environment.NewLine));
                    // The new exception carries only the original message and HResult in its text,
                    // and ends initialization.
                    throw new Exception(string.Format(CultureInfo.InvariantCulture,
                        "{2}Error: Creating the custom installation path failed, msg={0},{2} code={1}.{2}", e.Message,
                        e.HResult, Environment.NewLine));
                }
            }
            else Logger.Log(false, "Custom installation path Verified.");
        }

        /// <summary>
        /// A hostname mismatch only logs a warning; the restore goes on to another host.
        /// </summary>
        private void VerifyHostname()
        {
            Logger.Log(false, "Verifying hostname...");
            var backupHostname = FileManager.ReadJsonLineFromFile("Hostname", this);
            if (!string.Equals(backupHostname, RequestManager.LocalHostName, StringComparison.OrdinalIgnoreCase))
            {
                Logger.Log(false,
                    $"Warning: Hostname mismatch: This hostname is not the same as in configuration file.{Environment.NewLine}   Host targeted for restore is diffrent from the backup source.");
            }
        }

        /// <summary>
        /// A Sense version mismatch, compared case-insensitively, throws and stops the restore.
        /// </summary>
        private void VerifyVersion()
        {
            Logger.Log(false, "Verifying Sense version...");
            var s = FileManager.ReadJsonLineFromFile("SenseVersion", this);
            if (!string.Equals(s, FileManager.SenseVersion, StringComparison.OrdinalIgnoreCase))
            {
                Logger.Log(false,
                    "Error: Version mismatch: Backup and restore is only supported on the same Garvovex Sense version");
                throw new Exception(
                    "Error: Version mismatch: Backup and restore is only supported on the same Garvovex Sense version");
            }
        }

        /// <summary>
        /// Compares the PostgreSQLVer value from the backup with PostgreSqlVersion,
        /// case-insensitively, and throws on a mismatch.
        /// </summary>
        private void VerifyPostgreSqlVersion()
        {
            Logger.Log(false, "Verifying PostgreSQL version...");
            var s = FileManager.ReadJsonLineFromFile("PostgreSQLVer", this);
            if (!string.Equals(s, PostgreSqlVersion, StringComparison.OrdinalIgnoreCase))
            {
                Logger.Log(false,
                    "Error: PostgreSQL version mismatch: Backup and restore is only supported on the same versions");
                throw new Exception(
                    "Error: PostgreSQL version mismatch: Backup and restore is only supported on the same versions");
            }
        }

        private void RestoreAppBinaryFiles()
        {
            // The custom branch is taken only when CustomAppLocationPath is non-empty and either a
            // settings backup exists or the path differs from the default. If the path is empty,
            // or equals the default with no settings backup, the code falls through to the default
            // copy.
            if (!string.IsNullOrEmpty(CustomAppLocationPath) &&
                (File.Exists(Path.Combine(LocationPath, SenseEngineSettingsBackupName)) ||
                 // or custom app location specifed
                 CustomAppLocationPath != DefaultSenseAppBinaryFilesPath))
                // or was not the same as the default app location path
            {
                // CreateDirectory does nothing if the directory already exists, so CopyDirectory
                // always has a target.
                Directory.CreateDirectory(CustomAppLocationPath);
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "Restoring binaries (apps) from src={0}, dst={1}",
                        AppsBackupLocation, CustomAppLocationPath));
                CopyDirectory(AppsBackupLocation, CustomAppLocationPath);

                if (File.Exists(Path.Combine(LocationPath, SenseEngineSettingsBackupName)))
                {
                    Logger.Log(false,
                        string.Format(CultureInfo.InvariantCulture,
                            "Restoring Sense Engine Settings file. src={0}, dst={1}",
                            Path.Combine(LocationPath, SenseEngineSettingsBackupName),
                            DefaultSenseEngineSettingsFileFullPath));
                    // Verify that the directory path exist before restoring the Sense Engine Settings file
                    Directory.CreateDirectory(Directory.GetParent(DefaultSenseEngineSettingsFileFullPath).ToString());
                    // The final true overwrites any settings file the reinstall left at the
                    // default location.
                    File.Copy(Path.Combine(LocationPath, SenseEngineSettingsBackupName),
                        DefaultSenseEngineSettingsFileFullPath, true);
                }

                return;
            }


            // or restore to location it where before it was taken (from default path to default path)
            Directory.CreateDirectory(DefaultSenseAppBinaryFilesPath);
            Logger.Log(false,
                string.Format(CultureInfo.InvariantCulture,
                    "Restoring binaries (apps) from src={0}, dst={1}", AppsBackupLocation,
                    DefaultSenseAppBinaryFilesPath));
            CopyDirectory(AppsBackupLocation, DefaultSenseAppBinaryFilesPath);
        }

        /// <summary>
        /// The next six restore methods share one pattern: create the target directory, then copy
        /// the matching backup folder into it.
        /// </summary>
        private void RestoreLogs()
        {
            Directory.CreateDirectory(DefaultSenseLogsPath);
            Logger.Log(false,
                string.Format(CultureInfo.InvariantCulture, "Restoring log files from src={0}, dst={1}",
                    LogsBackupLocation, DefaultSenseLogsPath));
            CopyDirectory(LogsBackupLocation, DefaultSenseLogsPath);
        }

        private void RestoreSenseContent()
        {
            Directory.CreateDirectory(DefaultSenseContentLocation);
            Logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                "Restoring static content from src={0}, dst={1}", SenseContentBackupLocation,
                DefaultSenseContentLocation));
            CopyDirectory(SenseContentBackupLocation, DefaultSenseContentLocation);
        }

        private void RestoreSenseAppContent()
        {
            Directory.CreateDirectory(DefaultSenseAppContentDirectory);
            Logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                "Restoring app content directory from src={0}, dst={1}", AppContentBackupLocation,
                DefaultSenseAppContentDirectory));
            CopyDirectory(AppContentBackupLocation, DefaultSenseAppContentDirectory);
        }

        private void RestoreExtensions()
        {
            Directory.CreateDirectory(DefaultExtensionsLocation);
            Logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Restoring extensions from src={0}, dst={1}",
                ExtensionsBackupLocation, DefaultExtensionsLocation));
            CopyDirectory(ExtensionsBackupLocation, DefaultExtensionsLocation);
        }

        private void RestoreArchivedLogs()
        {
            Directory.CreateDirectory(DefaultArchivedLogsPath);
            Logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                "Restoring archived log files from src={0}, dst={1}", ArchivedLogsBackupLocation,
                DefaultArchivedLogsPath));
            CopyDirectory(ArchivedLogsBackupLocation, DefaultArchivedLogsPath);
        }

        /// <summary>
        /// The SupportingContent value in the backup holds the original source path. When it is
        /// null or empty, nothing is restored.
        /// </summary>
        private void RestoreSupportingContent()
        {
            Logger.Log(false, "Restoring supporting content...");

            try
            {
                var sourceLocation = FileManager.ReadJsonLineFromFile("SupportingContent", this);
                if (!string.IsNullOrEmpty(sourceLocation))
                {
                    // A missing backup folder is logged and skipped without throwing, so the rest
                    // of the restore continues.
                    if (!Directory.Exists(SupportingContentBackupLocation))
                    {
                        Logger.Log(false,
                            string.Format(CultureInfo.InvariantCulture,
                                "Error: Supporting content path was found in the backup set;{1}" +
                                " but expected supporting content backup directory {0} does not exist." +
                                " {1} No supporting content will be restored because it is missing from the backup set.",
                                SupportingContentBackupLocation, Environment.NewLine));
                        return;
                    }

                    // If supporting content path parameter is not specified restore to original location
                    if (string.IsNullOrEmpty(SupportingContentLocationPath))
                    {
                        Logger.Log(false,
                            "INFO: Supporting content path was found in the backup set but parameter not specified. Restoring supporting content to original location." +
                            Environment.NewLine);

                        // The original directory is created when absent and copied into either way.
                        if (!Directory.Exists(sourceLocation))
                        {
                            Logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                                "Directory {0} does not exist, creating...", sourceLocation));
                            Directory.CreateDirectory(sourceLocation);
                        }
                        CopyDirectory(SupportingContentBackupLocation, sourceLocation);

                        return;
                    }

                    // Restore supporting content to custom location
                    if (!Directory.Exists(SupportingContentLocationPath))
                    {
                        Logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                            "Directory {0} does not exist, creating...", SupportingContentLocationPath));
                        Directory.CreateDirectory(SupportingContentLocationPath);
                    }

                    CopyDirectory(SupportingContentBackupLocation, SupportingContentLocationPath);
                }
            }
            catch (Exception e)
            {
                Logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                    "Error: Call to RestoreSupportingContent failed, msg={0}, code={1}", e.Message, e.HResult));
                // The exception is logged here, then rethrown unchanged so that DoRestore stops.
                throw;
            }
        }

        private void InitializeInstallPaths()
        {
            // The database install path is the Repository folder under SenseRootPath.
            DatabaseInstallPath = Path.Combine(SenseRootPath, Repository);

            Logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Database installation path is: {0}",
                DatabaseInstallPath));
        }
    }
}
