/*
 * Backs up the installed system into a new timestamped folder under LocationPath. DoBackup first
 * computes every destination path and creates the folders. It then stops the services, runs the
 * database backup, copies logs, app binaries, content, extensions and optional supporting content,
 * and restarts the services whether or not the copy succeeded. Only then are the certificates
 * exported through the shared CertManager, whose CertificateBackupLocation is pointed at the
 * backup folder during initialization; the client certificate is afterwards reloaded from that
 * exported file. Paths, flags and managers come from CommonUtil and are shared by all the steps,
 * so InitializeBackup must run before any copy method.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace TelsaRex.Util
{
    /// <summary>
    /// The destination paths it computes are stored in inherited properties, so the DataManager and
    /// FileManager calls that receive this instance can read them.
    /// </summary>
    public class BackupUtil : CommonUtil
    {
        #region Public methods

        /// <summary>
        /// Returns false only when certificate export fails; the services have already been
        /// restarted by then. Exceptions from the copy steps propagate after the services are restarted.
        /// </summary>
        public bool DoBackup()
        {
            this.Logger.Log(false, "Backing up system...");
            // Runs before the services are stopped, so a failure while creating folders or setting
            // paths throws with the services untouched. It also sets
            // CertManager.CertificateBackupLocation, which BackupCertificates and LoadCertificate
            // depend on.
            InitializeBackup();

            // The services stay stopped from here through CleanDb, so the database step and every
            // copy run while they are down.
            ServiceManager.StopService();
            try
            {
            DataManager.BackupDatabase (this);

            // SkipLogs leaves out both the current and the archived logs; their backup folders are
            // still created, and stay empty.
            if (!SkipLogs)
            {
                BackupLogs();
                BackupArchivedLogs();
            }

            BackupAppBinaryFiles();
            BackupAppContent(); 
            BackupContent();
            BackupExtensions();
            MaybeBackupSupportingContent();
            // CleanDb is the last step inside the try, so it runs only after every copy above has
            // finished without throwing.
            if (CleanDb) 
            {
                DataManager.CleanDb (this);
            }
            }
            catch
            {
                // The controllers are released here as well as on the two normal exits below.
                ServiceManager.StartServices();
                ServiceManager.CloseServiceControllers();
                throw;
            }
            ServiceManager.StartServices();

            // Runs after the services are running again. False means CertManager is null or at
            // least one of root, service or client was not exported.
            if (!BackupCertificates())
            {
                ServiceManager.CloseServiceControllers();
                this.FileManager.DeleteInstallationFiles(this);
                return false;
            }

            ServiceManager.CloseServiceControllers();
            this.Logger.Log(false, "System backed up");

            // Reads back the client.pfx just written to the backup folder, so ClientCert and
            // RimNodeCertificate hold the client certificate. This line is reached only when all
            // three exports succeeded, so the file exists.
            CertManager.LoadCertificate(CertificateManager.CertificateType.Client);
            this.FileManager.DeleteInstallationFiles(this);
            WaitUntilSystemIsUp(false);

            return true;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Supporting content is optional: a null or empty SupportingContentLocationPath skips it,
        /// while a path that is set but does not exist makes BackupSupportingContent throw.
        /// </summary>
        private void MaybeBackupSupportingContent()
        {
            if (string.IsNullOrEmpty(SupportingContentLocationPath))
                return;

            BackupSupportingContent();
        }

        /// <summary>
        /// Directory.CreateDirectory creates missing parents and does nothing for a folder that
        /// already exists, so the backup root and each subfolder come into being whatever their
        /// order.
        /// </summary>
        private void CreateBackupDirectories()
        {
            this.Logger.Log(false, "Creating backup directories...");

            Directory.CreateDirectory(LocationPath);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", LocationPath), true);

            Directory.CreateDirectory(CertificateBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", CertificateBackupLocation), true);

            Directory.CreateDirectory(DatabaseBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", DatabaseBackupLocation), true);

            Directory.CreateDirectory(LogsBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", LogsBackupLocation), true);

            Directory.CreateDirectory(AppsBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", AppsBackupLocation), true);

            Directory.CreateDirectory(SenseContentBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", SenseContentBackupLocation), true);

            Directory.CreateDirectory(ExtensionsBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", ExtensionsBackupLocation), true);

            Directory.CreateDirectory(ArchivedLogsBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", ArchivedLogsBackupLocation), true);

            Directory.CreateDirectory(AppContentBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", AppContentBackupLocation), true);

            // Created only when a supporting content path is set, the same test
            // MaybeBackupSupportingContent uses.
            if (!string.IsNullOrEmpty(SupportingContentLocationPath))
            {
                Directory.CreateDirectory(SupportingContentBackupLocation);
                this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "\t{0} created", SupportingContentBackupLocation), true);
            }

            // Points the certificate manager at this backup's certificate folder; GetCertFullPath
            // builds the root.pfx, service.pfx and client.pfx paths from it.
            CertManager.CertificateBackupLocation = CertificateBackupLocation;
        }

        private void InitializeBackup()
        {
            this.Logger.Log(false, "Initializing backup...");
            // Replaces LocationPath with a subfolder whose name starts with a dot, followed by the
            // current time in the machine's culture and then -Z.backup. In that time text, spaces
            // become dashes, and slashes, backslashes and colons become dots. For example, a time
            // part 1:05:09 PM becomes 1.05.09-PM. Every later path is built on the replaced value,
            // so a second call on the same instance would nest a new folder inside the first.
            LocationPath = Path.Combine(LocationPath, "." + DateTime.Now.ToString(CultureInfo.CurrentCulture).Replace(' ', '-').Replace('/', '.').Replace('\\', '.').Replace(':', '.') + "-Z.backup");

            CertificateBackupLocation = Path.Combine(LocationPath, Certificate);
            DatabaseBackupLocation = Path.Combine(LocationPath, Database);
            LogsBackupLocation = Path.Combine(LocationPath, Logs);
            // The configuration file sits at the backup root, so the info written by
            // WriteInitialBackupInfoToConfigurationFile below is stored with this backup.
            this.FileManager.ConfigurationFileFullPath = Path.Combine(LocationPath, "Configuration.json");
            AppsBackupLocation = Path.Combine(LocationPath, Apps);
            SenseContentBackupLocation = Path.Combine(LocationPath, "Content");
            ExtensionsBackupLocation = Path.Combine(LocationPath, Extensions);
            ArchivedLogsBackupLocation = Path.Combine(LocationPath, ArchivedLogs);
            SupportingContentBackupLocation = Path.Combine(LocationPath, "SupportingContent");
            AppContentBackupLocation = Path.Combine(LocationPath, Appcontent);

            // The folders are created before the configuration file and the other files below are
            // written into them.
            CreateBackupDirectories();
            VerifyBaseLocations();
            this.FileManager.WriteInitialBackupInfoToConfigurationFile(this);
            this.FileManager.CreatePgassFile(this);
            SetConnectionString();
            SetCustomAppLocation();
            SetCustomLoggingLocations();
            InitiateSystemPaths(this);
        }

        /// <summary>
        /// Each ManageCertificate call scans every certificate in its store and exports any whose
        /// extension names Root, Service or Client, so the type argument only labels the log. The
        /// found flags build up on CertManager across the three calls. Returns false when
        /// CertManager is null or any kind is still missing.
        /// </summary>
        private bool BackupCertificates()
        {
            if (CertManager != null)
            {
                CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.Root, CertificateManager.CertificateAction.Backup, CertificateManager.CertificateType.Root);
                CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.My, CertificateManager.CertificateAction.Backup, CertificateManager.CertificateType.Service);
                CertManager.ManageCertificate(StoreLocation.CurrentUser, StoreName.My, CertificateManager.CertificateAction.Backup, CertificateManager.CertificateType.Client);

                if (CertManager.AllCertificatesExported())
                {
                    this.Logger.Log(false, "BackupCertificates: All certificates found and successfully backed up");
                    return true;
                }
                CertManager.ReportBadCertificateStatus();
            }

            return false;
        }

        /// <summary>
        /// A missing source folder is logged as a warning and its part of the backup is skipped; it
        /// is not treated as an error.
        /// </summary>
        private bool CheckDefaultDirectoryExistence(string dirent)
        {
            if (!Directory.Exists(dirent)) {
                this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Warning: A default directory did not exist, dir path={0}, nothing from this destination will be backed up", dirent));
                return false;
            }
            return true;
        }

        private void BackupLogs()
        {
            if (!CheckDefaultDirectoryExistence(DefaultSenseLogsPath))
                return;

            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up log files from src={0}, dst={1}", DefaultSenseLogsPath, LogsBackupLocation));
            CopyDirectory(DefaultSenseLogsPath, LogsBackupLocation);
        }

        /// <summary>
        /// With no custom app path, the default app folder is copied. With a custom path, that
        /// folder is copied instead and the engine settings file is saved as well. A custom path
        /// that does not exist returns with no log line and no error.
        /// </summary>
        private void BackupAppBinaryFiles()
        {
            if (string.IsNullOrEmpty(CustomAppLocationPath))
            {
                if (!CheckDefaultDirectoryExistence(DefaultSenseAppBinaryFilesPath))
                    return;

                this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up binaries (apps) from src={0}, dst={1}", DefaultSenseAppBinaryFilesPath, AppsBackupLocation));
                CopyDirectory(DefaultSenseAppBinaryFilesPath, AppsBackupLocation);
            }
            else
            {
                if (!Directory.Exists(CustomAppLocationPath))
                {
                    return;
                }

                this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up binaries (apps) from src={0}, dst={1}", CustomAppLocationPath, AppsBackupLocation));
                CopyDirectory(CustomAppLocationPath, AppsBackupLocation);

                this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up Sense Engine service Settings file src={0}, dst={1}", DefaultSenseEngineSettingsFileFullPath, AppsBackupLocation));
                if(File.Exists(DefaultSenseEngineSettingsFileFullPath))
                {
                    // The settings file goes into the parent of the Apps folder, which is the
                    // backup root, not into Apps itself. File.Copy without overwrite throws if
                    // that name already exists there.
                    File.Copy(DefaultSenseEngineSettingsFileFullPath, Path.Combine(Directory.GetParent(AppsBackupLocation).ToString(), SenseEngineSettingsBackupName));
                }
            }
        }

        private void BackupContent()
        {
            if (!CheckDefaultDirectoryExistence(DefaultSenseContentLocation))
                return;

            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up static content from src={0}, dst={1}", DefaultSenseContentLocation, SenseContentBackupLocation));
            CopyDirectory(DefaultSenseContentLocation, SenseContentBackupLocation);
        }

        private void BackupAppContent()
        {
            if (!CheckDefaultDirectoryExistence(DefaultSenseAppContentDirectory))
                return;

            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up app content from src={0}, dst={1}", DefaultSenseAppContentDirectory, AppContentBackupLocation));
            CopyDirectory(DefaultSenseAppContentDirectory, AppContentBackupLocation);
        }

        private void BackupExtensions()
        {
            if (!CheckDefaultDirectoryExistence(DefaultExtensionsLocation))
                return;

            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up extensions from src={0}, dst={1}", DefaultExtensionsLocation, ExtensionsBackupLocation));
            CopyDirectory(DefaultExtensionsLocation, ExtensionsBackupLocation);
        }

        private void BackupArchivedLogs()
        {
            if (!CheckDefaultDirectoryExistence(DefaultArchivedLogsPath))
                return;

            // The copy runs before the log line, so the message appears only after the copy
            // succeeds.
            CopyDirectory(DefaultArchivedLogsPath, ArchivedLogsBackupLocation);
            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up archived log files from src={0}, dst={1}", DefaultArchivedLogsPath, ArchivedLogsBackupLocation));
        }

        /// <summary>
        /// Unlike the other sources, a missing supporting content folder is an error. The
        /// IOException reaches DoBackup's catch, which restarts the services and rethrows.
        /// </summary>
        private void BackupSupportingContent()
        {
            if (!Directory.Exists(SupportingContentLocationPath))
            {
                this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Error: Supporting content directory {0} could not be read", SupportingContentLocationPath));
                throw new IOException("Supporting content directory could not be read");
            }

            this.Logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up supporting content from src={0}, dst={1}", SupportingContentLocationPath, SupportingContentBackupLocation));
            CopyDirectory(SupportingContentLocationPath, SupportingContentBackupLocation);
            // Written after the copy, so the SupportingContent entry is recorded only when the
            // copy completed.
            this.FileManager.WriteJsonInfoToFile("SupportingContent", SupportingContentLocationPath);
        }

        #endregion
    }
}
