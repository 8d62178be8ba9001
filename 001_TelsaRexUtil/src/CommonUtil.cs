/*
 * Holds the shared state for backing up, restoring and cleaning a Sense installation: install and
 * shared-folder paths, database connection settings, credentials and option flags, plus the
 * manager objects that the constructor wires together. Paths come from one of three sources: the
 * registry lookup on the local install, the repository database's shared persistence table
 * (InitiateSystemPaths), or values copied from another CommonUtil that holds the passed parameters
 * (InitiateRestoreUtilityPaths). VerifyBaseLocations fills DatabaseInstallPath, which
 * GetDatabaseReInstallationLocation and GetCommandProcessStartInfo then build on. IsBackup
 * switches several setters between reading the live installation and reading values back through
 * FileManager.ReadJsonLineFromFile. After a restart, WaitUntilSystemIsUp polls both of
 * RequestManager's status checks until each returns an accepted code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Npgsql;

namespace TelsaRex.Util
{
	public class CommonUtil
	{
		#region Fields

		protected Logger Logger;
		protected ServiceControllerManager ServiceManager;
		protected CertificateManager CertManager;
		protected RegistryManager RegManager;
		protected DatabaseManager DataManager;
		public FileManager FileManager;
		public WebRequestManager RequestManager;
		/// <summary>
		/// The constructor does not assign this field, so it stays null until a caller sets it;
		/// SetSenseVersionFromSenseInstallerFile reads it.
		/// </summary>
		public GarvovexSenseInstallerManager InstallerManager;

		#region Install root directories
		/// <summary>
		/// Folder names that are joined with a backslash under SenseRootPath, SharedRootPath or
		/// StaticContentRootFolder. SenseContent and Content hold the same value, so both init
		/// methods build the same content path.
		/// </summary>
		protected const string Repository = "Repository";
		protected const string Extensions = "Extensions";
		protected const string SenseContent = "Content";
		protected const string ArchivedLogs = "ArchivedLogs";
		protected const string Logs = "Logs";
		protected const string Apps = "Apps";
		protected const string StaticContent = "StaticContent";
		protected const string CustomData = "CustomData";
		protected const string Content = "Content";
        protected const string Database = "Database";
		protected const string Certificate = "Certificate";
		protected const string Appcontent = "AppContent";
		#endregion

		/// <summary>
		/// Takes the place of the real password in PasswordCoverDataBaseConnectionString.
		/// </summary>
		public const string PasswordCover = "YourPassword";
		public const string SenseInstallationRelativePath = "Garvovex\\Sense";
		public const string SenseEngineSettingsFileName = "Settings.ini";
		public const string SenseEngineSettingsBackupName = "EngineSettingsBackup.ini";
		public const string SenseRepoServiceConfigFileRelativePath = "Repository\\Repository.exe.config";
		public const string SenseProxyServiceConfigFileRelativePath = "Proxy\\Proxy.exe.config";
		public const string SensePrintServiceConfigFileRelativePath = "Printing\\Printing.exe.config";
		public const string SenseSchedServiceConfigFileRelativePath = "Scheduler\\Scheduler.exe.config";
		public const string DefaultPgDatabasePort = "4432";
		public const string DefaultPgUser = "postgres";
		public const string DefaultRepositoryDatabaseName = "QSR";

		/// <summary>
		/// These two flags are not reset when WaitUntilSystemIsUp starts, so a service that passed
		/// in an earlier call on the same instance is not checked again.
		/// </summary>
		private bool _acceptableQrsResponce;
		private bool _acceptableQpsResponce;
		private int _numberOfTries;

		/// <summary>
		/// Used as the fallback in GetDatabaseReInstallationLocation when the directory under
		/// DatabaseInstallPath is missing. All three paths are fixed at construction from
		/// SystemDriveRoot, so SENSE_SYSTEM_ROOT must be set before the instance is created.
		/// </summary>
		private readonly string _defaultSenseDatabaseInstallationPath = Path.Combine(SystemDriveRoot(), "Program Files\\Garvovex\\Sense\\Repository");
		public readonly string DefaultSenseEngineSettingsFileFullPath = Path.Combine(SystemDriveRoot(), "ProgramData\\Garvovex\\Sense\\Engine\\Settings.ini");
		public readonly string DefaultSenseLogsPath = Path.Combine(SystemDriveRoot(), "ProgramData\\Garvovex\\Sense\\Log");

		/// <summary>
		/// This is the delay in milliseconds between polls. WaitUntilSystemIsUp overwrites it with
		/// 3000, so the 12000 default applies only until that method runs.
		/// </summary>
		public int SleepAndWait = 12000;
		/// <summary>
		/// Both statuses start as NotFound, which ResponceAcceptable rejects, so neither service
		/// counts as up until a check actually succeeds.
		/// </summary>
		private HttpStatusCode _qrsResponseStatus = HttpStatusCode.NotFound;
		private HttpStatusCode _qpsResponseStatus = HttpStatusCode.NotFound;

		public string SenseInstallerExe { get; set; }
		public string PasswordCoverInstallerArguments { get; set; }

		public string SupportingContentLocationPath { get; set; }

		public string DatabasePassword { get; set; }

		public string ServicePassword { get; set; }

		public string SenseInstallerPath { get; set; }

		public string StaticContentRootFolder { get; set; }

		public string DefaultArchivedLogsPath { get; set; }

		public string DefaultSenseAppBinaryFilesPath { get; set; }

		public string DefaultSenseAppContentDirectory { get; set; }

		public string DefaultSenseContentLocation { get; set; }

		public string DefaultExtensionsLocation { get; set; }

		public string DefaultCustomDataLocation { get; set; }

		public string SpcPath { get; set; }

		public string IpRange { get; set; }

		public string ListenAddress { get; set; }
		
	    /// <summary>
	    /// Keeps the backing field out of the debugger view, so only the property is shown.
	    /// </summary>
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    private bool? _installLocalDb;

	    /// <summary>
	    /// Null is carried over unchanged by InitiateRestoreUtilityPaths.
	    /// </summary>
	    public bool? InstallLocalDb
	    {
	        get => _installLocalDb;
	        set => _installLocalDb = value;
	    }

	    public string SharedRootPath { get; set; }

		public string UserWithDomain { get; set; }
		public string UserPassword { get; set; }

		protected string Urixrfkey { get; set; }

		public string DatabaseInstallPath { get; set; }

		public string PostgreSqlVersion { get; set; }

		public string LocationPath { get; set; }

		public string SenseRootPath { get; set; }

		public string DatabaseBackupLocation { get; set; }

		public string CustomInstallationPath { get; set; }

		public string DatabaseHostName { get; set; }

		public string DatabasePort { get; set; }

		public string CustomAppLocationPath { get; set; }

		public string CustomRepoLogsPath { get; set; }

		public string CustomRepoArchLogsPath { get; set; }

		public string CustomProxyLogsPath { get; set; }

		public string CustomPrintLogsPath { get; set; }

		public string CustomSchedLogsPath { get; set; }

		public bool IsBackup { get; set; }

		public bool IsDirect { get; set; }

		public bool CleanDb { get; set; }

		public bool CleanDbOnly { get; set; }

		public bool Quiet { get; set; }

		public bool SkipLogs { get; set; }

		protected string CertificateBackupLocation { get; set; }

		protected string LogsBackupLocation { get; set; }

		protected string AppsBackupLocation { get; set; }

		protected string SenseContentBackupLocation { get; set; }

		protected string ExtensionsBackupLocation { get; set; }

		protected string ArchivedLogsBackupLocation { get; set; }

		protected string SupportingContentBackupLocation { get; set; }

		protected string AppContentBackupLocation { get; set; }
		#endregion

		/// <summary>
		/// The root of the system drive, such as C:\. Where the system has none (Mono on Linux), the
		/// folder in SENSE_SYSTEM_ROOT stands in for it, else the file system root.
		/// </summary>
		public static string SystemDriveRoot()
		{
			// Example: SENSE_SYSTEM_ROOT "/opt/sense//" is trimmed to "/opt/sense" and one
			// separator is appended, giving "/opt/sense/". With no variable and SystemDirectory
			// "C:\Windows\System32", the result is "C:\".
			var root = Environment.GetEnvironmentVariable("SENSE_SYSTEM_ROOT");
			if (!string.IsNullOrEmpty(root))
			{
				return root.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
			}
			return string.IsNullOrEmpty(Environment.SystemDirectory) ? Path.DirectorySeparatorChar.ToString() : Path.GetPathRoot(Environment.SystemDirectory);
		}

		public CommonUtil()
		{
			Logger = Logger.Instance();
			ServiceManager = new ServiceControllerManager();
			CertManager = new CertificateManager();
			RegManager = new RegistryManager();
			FileManager = new FileManager();
			// RequestManager must exist before SetLocalHostName runs below, because that call
			// writes RequestManager.LocalHostName.
			RequestManager = new WebRequestManager(CertManager);
			// DataManager receives the same FileManager and ServiceManager instances, so state set
			// on them here is shared with the database operations.
			DataManager = new DatabaseManager(FileManager, ServiceManager);
			SetLocalHostName();
			IsDirect = false;
			LocationPath = string.Empty;
			SenseRootPath = string.Empty;
			CustomInstallationPath = string.Empty;
			DatabasePort = DefaultPgDatabasePort;
			SkipLogs = false;
			CleanDb = false;
			CleanDbOnly = false;
			Quiet = false;
        }

		// read the shared folder locations from the repository database
		public void InitiateSystemPaths(CommonUtil util)
		{
			// The connection string below uses util.DatabasePort, which the constructor sets to 4432.
			DatabasePort = util.DatabasePort ?? DefaultPgDatabasePort;
			// The user and database name are literals here rather than DefaultPgUser and
			// DefaultRepositoryDatabaseName. CommandTimeout is 300 seconds.
			var csb = string.Format("User ID={0};Server={1};Port={2};Database=QSR;Password={3};CommandTimeout=300", "postgres", util.DatabaseHostName, util.DatabasePort, util.DatabasePassword);
			var sqlConnection = new NpgsqlConnection(csb);
			// Each query takes the first value of the first row. If the table has no row, the
			// chained null-conditionals leave the property null instead of throwing.
			StaticContentRootFolder = DatabaseManager.Select(sqlConnection, "Select \"StaticContentRootFolder\" from \"ServiceClusterSettingsSharedPersistenceProperties\"").FirstOrDefault()?.PropertyList.FirstOrDefault()?.Value as string;
			DefaultArchivedLogsPath = DatabaseManager.Select(sqlConnection, "Select \"ArchivedLogsRootFolder\" from \"ServiceClusterSettingsSharedPersistenceProperties\"").FirstOrDefault()?.PropertyList.FirstOrDefault()?.Value as string;
			DefaultSenseAppBinaryFilesPath = DatabaseManager.Select(sqlConnection, "Select \"AppFolder\" from \"ServiceClusterSettingsSharedPersistenceProperties\"").FirstOrDefault()?.PropertyList.FirstOrDefault()?.Value as string;
			// A null StaticContentRootFolder concatenates as an empty string, so these paths would
			// start with "\" (for example "\AppContent"). Path.Combine with one argument returns
			// its input unchanged.
			DefaultSenseAppContentDirectory = Path.Combine(StaticContentRootFolder + "\\" + Appcontent);
			DefaultSenseContentLocation = Path.Combine(StaticContentRootFolder + "\\" + SenseContent);
			DefaultExtensionsLocation = Path.Combine(StaticContentRootFolder + "\\" + Extensions);
			sqlConnection.CloneWith(csb);
		}

		// take the passed parameters and use them when restoring
		public void InitiateRestoreUtilityPaths(CommonUtil util)
		{
			UserWithDomain = util.UserWithDomain;
			UserPassword = util.UserPassword;
			DatabasePassword = util.DatabasePassword;
			DatabaseHostName = util.DatabaseHostName ?? "localhost";
			DatabasePort = util.DatabasePort ?? DefaultPgDatabasePort;
			SharedRootPath = util.SharedRootPath;
			IpRange = util.IpRange ?? "0.0.0.0";
			ListenAddress = util.ListenAddress ?? "*";
			InstallLocalDb = util.InstallLocalDb;
			StaticContentRootFolder = Path.Combine(SharedRootPath + "\\" + StaticContent);
			DefaultArchivedLogsPath = Path.Combine(SharedRootPath + "\\" + ArchivedLogs);
			DefaultCustomDataLocation = Path.Combine(SharedRootPath + "\\" + CustomData);
			DefaultSenseAppBinaryFilesPath = Path.Combine(SharedRootPath + "\\" + Apps);
			DefaultSenseAppContentDirectory = Path.Combine(StaticContentRootFolder + "\\" + Appcontent);
			DefaultSenseContentLocation = Path.Combine(StaticContentRootFolder + "\\" + Content);
			DefaultExtensionsLocation = Path.Combine(StaticContentRootFolder + "\\" + Extensions);
			// Runs last because it receives this instance, after every path and setting above has
			// been filled.
			SpcPath = SpcHandler.GenerateSpcFile(this);
		}

		public bool DoDbCleanOnly()
		{
			try
			{
				Logger.Log(false, "Cleaning Garvovex Sense system database...", false);
				// The pgpass file is written before the location checks, so it exists even if
				// VerifyBaseLocations throws.
				FileManager.CreatePgassFile(this);
				// Throws IOException when either location lookup fails, which the catch below
				// turns into a false return.
				VerifyBaseLocations();

				// The database is cleaned only while the services are stopped, and they are
				// started again before the installation files are removed, or on a failure.
				ServiceManager.StopService();
				DataManager.CleanDb(this);
				ServiceManager.StartServices();
				FileManager.DeleteInstallationFiles(this);
				return true;
			}
			catch(Exception ex)
			{
				// The two log calls differ in their first flag; only the second carries the
				// exception message and stack trace.
				Logger.Log(false,
					string.Format(CultureInfo.InvariantCulture,
						"Sense database cleanup process has thrown an exception.{0} ",
						Environment.NewLine), false);
				Logger.Log(true,
					string.Format(CultureInfo.InvariantCulture,
						"Sense database cleanup process has thrown an exception."
						+ "{0} Error: {1}{0}.Stack Trace: {2}{0}",
						Environment.NewLine, ex.Message, ex.StackTrace), false);
				// The services are started again, as on success; StartServices logs its own failure.
				try
				{
					ServiceManager.StartServices();
				}
				catch (Exception)
				{
				}

				return false;
			}
		}

        public void SetLocalHostName()
		{
			// Stores the DNS host name on RequestManager. WaitUntilSystemIsUp and
			// RestoreCertificates later compare against it or replace it.
			RequestManager.LocalHostName = FileManager.GetHostByDns();
		}

		public string GetLocalHostname()
		{
			return RequestManager.LocalHostName;
		}

		public void SetCertificatePassword(string certifiatePassword)
		{
			CertManager.CertificatePassword = certifiatePassword;
		}

		public void SetSenseInstallerExecutable(string exe)
		{
			SenseInstallerExe = exe;
		}
		public void SetSenseVersionFromSenseInstallerFile()
        {
			// Requires InstallerManager to be assigned first; the version is the installer file's
			// FileVersion resource.
			FileManager.SenseVersion = FileVersionInfo.GetVersionInfo(InstallerManager.SenseInstaller).FileVersion;
		}

		public string GetCertificatePassword()
		{
			// The null-conditional returns null if CertManager is null; otherwise it returns
			// whatever password has been set.
			return CertManager?.CertificatePassword;
		}

		public bool DoBackup()
		{
			// In debug builds the assertion fires; in release builds the method just returns
			// false.
			Debug.Assert(false); // this method should never be called
			return false;
		}

		public bool DoRestore()
		{
			Debug.Assert(false); // this method should never be called
			return false;
		}

		protected bool GetDatabaseInstallationLocation()
		{
			try
			{
				// SenseRootPath must already be set; the constructor leaves it empty, which makes
				// this the relative path "Repository".
				DatabaseInstallPath = Path.Combine(SenseRootPath, Repository);

				if (!Directory.Exists(DatabaseInstallPath))
				{
					Logger.Log(false, string.Format(
							CultureInfo.InvariantCulture,
							"Error: Unable to read Garvovex Sense Repository directory: {0}",
							DatabaseInstallPath),
						false);

					return false;
				}

				var pgpath = DatabaseInstallPath + "\\PostgreSQL";
				if (!Directory.Exists(pgpath))
				{
					Logger.Log(false, string.Format(
							"Error: Unable to read Garvovex Sense Repository PostgreSQL directory: {0}", pgpath),
						false);

					return false;
				}

				var len = pgpath.Length;
				var dirs = Directory.EnumerateDirectories(pgpath);

				// Only the first subdirectory found is used, and the enumeration order comes from
				// the file system. With no subdirectory, PostgreSqlVersion stays as it was and the
				// method still returns true.
				var installDir = dirs.FirstOrDefault();
				if (installDir != null && Directory.Exists(installDir))
				{
					Logger.Log(false, "Found PostgreSQL version directory, checking...", false);
					// Example: pgpath "C:\...\Repository\PostgreSQL" and installDir
					// "C:\...\Repository\PostgreSQL\9.6" give endPath "9.6".
					var endPath = installDir.Substring((len + 1));
					Logger.Log(false,
						string.Format(
							CultureInfo.InvariantCulture,
							"Detected PostgreSQL version directory to be: {0}", endPath),
						false);

					PostgreSqlVersion = endPath;
					// The version is recorded only during a backup, under the key "PostgreSQLVer".
					if (IsBackup)
					{
						FileManager.WriteJsonInfoToFile("PostgreSQLVer", endPath);
					}
				}
			}
			catch (Exception e)
			{
				Logger.Log(false,
					string.Format(CultureInfo.InvariantCulture,
						"Error: GetDatabaseInstallationLocation(): msg={0}, code={1}", e.Message, e.HResult),
					false);
				// Rethrows after logging, so callers see the exception instead of a false return.
				throw;
			}

			return true;
		}

        protected void StatAllLocations()
        {
            // Every location is checked before anything is thrown, so the log lists all missing
            // items in one run. The check also covers the configuration file, not only
            // directories.
            var errorEncountered = false;
            if (!Directory.Exists(CertificateBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected certificate backup directory {0} does not exist", CertificateBackupLocation),
                    false);
                errorEncountered = true;
            }

            if (!Directory.Exists(DatabaseBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected database backup directory {0} does not exist", DatabaseBackupLocation),
                    false);
                errorEncountered = true;
            }

            if (!Directory.Exists(LogsBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected log backup directory {0} does not exist", LogsBackupLocation),
                    false);
                errorEncountered = true;
            }
            if (!File.Exists(FileManager.ConfigurationFileFullPath))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected configuration file path {0} does not exist", FileManager.ConfigurationFileFullPath),
                    false);
                errorEncountered = true;
            }
            if (!Directory.Exists(AppsBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected binary app backup directory {0} does not exist", AppsBackupLocation),
                    false);
                errorEncountered = true;
            }

            if (!Directory.Exists(AppContentBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected app content backup directory {0} does not exist", AppContentBackupLocation),
                    false);
                errorEncountered = true;
            }

            if (!Directory.Exists(SenseContentBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected static content backup directory {0} does not exist", SenseContentBackupLocation),
                    false);
                errorEncountered = true;
            }

            if (!Directory.Exists(ExtensionsBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected extension backup directory {0} does not exist", ExtensionsBackupLocation),
                    false);
                errorEncountered = true;
            }

            if (!Directory.Exists(ArchivedLogsBackupLocation))
            {
                Logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Expected archived logs backup directory {0} does not exist", ArchivedLogsBackupLocation),
                    false);
                errorEncountered = true;
            }

            if (errorEncountered)
            {
                throw new IOException("One or more backup directories are missing, see log file for further details");
            }
        }

		public bool GetBaseInstallationLocations()
		{
			Logger.Log(false, "Obtaining base installation path...", false);
			//Obtain path
			if (!RegManager.SetInstallationLocationsFromRegistry(this))
            {
			    return RegManager.TryFullSearchOfRegistry(this);
            }
			return true;
		}

		protected void CopyDirectory(string originLocation, string destinationLocation)
		{
			// Now Create all of the directories
			foreach (string dirPath in Directory.GetDirectories(originLocation, "*", SearchOption.AllDirectories))
			{
				// The directory tree is built before any file is copied, so each File.Copy target
				// folder exists. Destination paths come from string replacement of originLocation
				// with destinationLocation.
				Directory.CreateDirectory(dirPath.Replace(originLocation, destinationLocation));
			}

			// Copy all the files & Replaces any files with the same name
			foreach (string newPath in Directory.GetFiles(originLocation, "*.*", SearchOption.AllDirectories))
			{
				Logger.Log(false,
					string.Format(CultureInfo.InvariantCulture,
						"Copying {0}...", newPath),
					false);
				// The final true overwrites files of the same name at the destination.
				File.Copy(newPath, newPath.Replace(originLocation, destinationLocation), true);
			}
		}

		public string GetDatabaseReInstallationLocation(string relativePath)
		{
			Logger.Log(false, $"Obtaining default database installation path from relative path={relativePath}", false);
		    // DatabaseInstallPath must be set by GetDatabaseInstallationLocation first; if it is
		    // null, Path.Combine throws ArgumentNullException before the fallback is tried.
		    var workingDirectory = Path.Combine(DatabaseInstallPath, relativePath);
		    if (!Directory.Exists(workingDirectory))
		    {
		        Logger.Log(false, $"Working dir {workingDirectory} did not exist, trying default...", false);
		        workingDirectory = Path.Combine(_defaultSenseDatabaseInstallationPath, relativePath);
		        if (!Directory.Exists(workingDirectory))
		        {
		            Logger.Log(false, $"Error: Unable to obtain database installation directory, last attempted dir={workingDirectory}", false);
		            throw new InvalidOperationException("Unable to obtain database installation directory");
		        }
		    }

		    return workingDirectory;
		}

		[System.Security.SecurityCritical]
		public ProcessStartInfo GetCommandProcessStartInfo(string relativePath, string args)
		{
			Logger.Log(false, $"Obtaining command process start info, relpath={relativePath}", false);

			var workingDirectory = GetDatabaseReInstallationLocation(relativePath);

			// UseShellExecute false is required to redirect output and error. The caller owns the
			// process and must read both streams; args is passed to cmd after "/c", so cmd exits
			// when the command ends.
			return new ProcessStartInfo
			{
				FileName = "cmd",
				WorkingDirectory = workingDirectory,
				Arguments = "/c " + args,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				CreateNoWindow = true
			};
		}

        public bool UserCredentialsAreSpecified()
		{
			// True only when both the user and the password are non-empty.
			return !string.IsNullOrEmpty(UserWithDomain) && !string.IsNullOrEmpty(UserPassword);
		}

		public bool CustomInstallationIsSpecified()
		{
			return !string.IsNullOrEmpty(CustomInstallationPath);
		}

		protected void VerifyBaseLocations()
		{
			// The base lookup runs first because the repository check combines SenseRootPath with
			// "Repository".
			if (!GetBaseInstallationLocations())
			{
				throw new IOException("Unable to obtain product base installation directory, see log file for further information");
			}
			if (!GetDatabaseInstallationLocation())
			{
				throw new IOException("Unable to obtain repository installation directory, see log file for further information");
			}
		}

        //To wait for the remote machine to get back up and started before continuing the restore process. 
        public void WaitUntilSystemIsUp(bool disabled, string hostname = null, Logger logger = null)
		{
			// Returns at once when disabled, before any state below is changed.
			if (disabled)
				return;

			if (hostname != null)
			{
				// The host name and logger given here replace the instance's values permanently,
				// not just for this call.
				RequestManager.LocalHostName = hostname;
			}

			if (logger != null)
			{
				Logger = logger;
			}

			// Up to 25 tries with 3000 ms sleeps gives about 75 seconds of waiting, plus the time
			// each request takes.
			SleepAndWait = 3000;
			_numberOfTries = 0;
			var status = string.Empty;
            Logger.Log(false, "Wait for system to restart.", false);
			try
			{
                
                while (_numberOfTries < 25)
				{
				    _numberOfTries++;
					try
					{
                        // A service that has already returned an acceptable status is not queried
                        // again; its last status is reused.
                        if (!_acceptableQrsResponce)
                        {
                            _qrsResponseStatus = RequestManager.CheckQrsStatus(Logger);
                        }
                        if (!_acceptableQpsResponce)
                        {
                            _qpsResponseStatus = RequestManager.CheckQpsStatus(Logger);
                        }

                        _acceptableQrsResponce = ResponceAcceptable(_qrsResponseStatus);
                        _acceptableQpsResponce = ResponceAcceptable(_qpsResponseStatus);

                        if (_acceptableQrsResponce && _acceptableQpsResponce)
						{
                            Logger.Log(false, $"All services started for {RequestManager.LocalHostName}. Operation complete.", false);
                            return;
						}
					}
					catch (WebException ex)
					{
                        // Only the latest network error is kept. It goes into the final warning
                        // even if a later try got further.
                        status = " Error: " + (ex.InnerException?.ToString() ?? ex.ToString());
                    }
					catch (SocketException ex)
					{
						status = " Error: " + (ex.InnerException?.ToString() ?? ex.ToString());
					}

                    Logger.Log(false, $"Waiting ({_numberOfTries}/25).", false);
                    // The sleep follows a failed or partial try and also a caught WebException or
                    // SocketException; only full success returns without sleeping.
                    Thread.Sleep(SleepAndWait);
                }

				Logger.Log(false,
					string.Format(CultureInfo.InvariantCulture,
						"Warning: Could not confirm {0} was fully up. Check Garvovex Sense " +
						"services status.{1}",
						RequestManager.LocalHostName, status),
					false);
			}
			catch (Exception e)
			{
				// Any other exception ends the polling and is only logged as a warning, so this
				// method does not report failure to its caller.
				Logger.Log(false,
					string.Format(CultureInfo.InvariantCulture,
						"Warning: Could not confirm {3} was fully up. Check Garvovex Sense " +
						"services status.{2} Exception: msg={0}, code={1}", e.Message, e.HResult, Environment.NewLine, RequestManager.LocalHostName), 
					false);
			}
		}

        public bool ResponceAcceptable(HttpStatusCode response)
		{
			// 200, 202, 204 and 206 count as up; every other code, including the initial NotFound,
			// does not.
			if (response == HttpStatusCode.OK ||
					response == HttpStatusCode.NoContent ||
					response == HttpStatusCode.Accepted ||
					response == HttpStatusCode.PartialContent)
				return true;
			return false;
		}

		public void RestoreCertificates()
		{
		    // The host name recorded in the backup is compared with the current one using ordinal,
		    // case-sensitive string equality.
		    var hostname = FileManager.ReadJsonLineFromFile("Hostname", this);
            if (string.Equals(hostname, RequestManager.LocalHostName))
            {
                Logger.Log(false,
                    "Restoring root certificate...",
                    false);
                // On the same host, the root, service and client certificates are all added; the
                // client one goes to the current user's store.
                CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.Root, CertificateManager.CertificateAction.Add, CertificateManager.CertificateType.Root);

                Logger.Log(false,
                    "Restoring Service certificate...",
                    false);
                CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.My, CertificateManager.CertificateAction.Add, CertificateManager.CertificateType.Service);

                Logger.Log(false,
                    "Restoring client certificate...",
                    false);
                CertManager.ManageCertificate(StoreLocation.CurrentUser, StoreName.My, CertificateManager.CertificateAction.Add, CertificateManager.CertificateType.Client);
            }
            else
            {
                Logger.Log(false,
                    "Restoring Service certificate...",
                    false);
                // On a different host, only the service certificate is added to the local machine
                // store.
                CertManager.ManageCertificate(StoreLocation.LocalMachine, StoreName.My, CertificateManager.CertificateAction.Add, CertificateManager.CertificateType.Service);
            }
        }
        
		public void SetCustomAppLocation()
		{
			if (IsBackup)
			{
				// A backup reads the app location from the installation; a restore reads back the
				// value stored under "DocumentDirectory=".
				CustomAppLocationPath = FileManager.CheckForCustomAppLocation(this);
			}
			else
			{
				CustomAppLocationPath = FileManager.ReadJsonLineFromFile("DocumentDirectory=", this);
			}
		}

		public void SetCustomLoggingLocations()
		{
            if (IsBackup)
			{
				// The repository config supplies two paths (LogPath and ArchivedLogPath); the
				// proxy, printing and scheduler configs each supply LogPath only.
				var fullpath = Path.Combine(SenseRootPath, SenseRepoServiceConfigFileRelativePath);
				CustomRepoLogsPath = FileManager.XmlConfigFileCustomLogPathSearchAndRecord(fullpath, "LogPath");
				CustomRepoArchLogsPath = FileManager.XmlConfigFileCustomLogPathSearchAndRecord(fullpath, "ArchivedLogPath");

				fullpath = Path.Combine(SenseRootPath, SenseProxyServiceConfigFileRelativePath);
				CustomProxyLogsPath = FileManager.XmlConfigFileCustomLogPathSearchAndRecord(fullpath, "LogPath");

				fullpath = Path.Combine(SenseRootPath, SensePrintServiceConfigFileRelativePath);
				CustomPrintLogsPath = FileManager.XmlConfigFileCustomLogPathSearchAndRecord(fullpath, "LogPath");

				fullpath = Path.Combine(SenseRootPath, SenseSchedServiceConfigFileRelativePath);
				CustomSchedLogsPath = FileManager.XmlConfigFileCustomLogPathSearchAndRecord(fullpath, "LogPath");
			}
			else
			{
				// A restore reads the same five values back under keys made of a service prefix
				// and the XML key name, for example "Repo_ArchivedLogPath".
				CustomRepoLogsPath = FileManager.ReadJsonLineFromFile("Repo_LogPath", this);
				CustomRepoArchLogsPath = FileManager.ReadJsonLineFromFile("Repo_ArchivedLogPath", this);
				CustomProxyLogsPath = FileManager.ReadJsonLineFromFile("Proxy_LogPath", this);
				CustomPrintLogsPath = FileManager.ReadJsonLineFromFile("Print_LogPath", this);
				CustomSchedLogsPath = FileManager.ReadJsonLineFromFile("Sched_LogPath", this);
			}
		}

		public void SetConnectionString()
		{
			// Call this after host, port and password are set; until then both strings are null.
			// Example: host "localhost" and port "4432" give "Server=localhost;Port=4432;User
			// Id=postgres;Password=...;Database=QSR;".
			ConnectionString = string.Format("Server={0};Port={1};User Id={2}" + ";Password={3};Database={4};",
				DatabaseHostName, DatabasePort, DefaultPgUser, DatabasePassword, DefaultRepositoryDatabaseName);
			// Identical to ConnectionString except that the password slot holds PasswordCover.
			PasswordCoverDataBaseConnectionString = string.Format("Server={0};Port={1};User Id={2}" + ";Password={3};Database={4};",
				DatabaseHostName, DatabasePort, DefaultPgUser, PasswordCover, DefaultRepositoryDatabaseName);
		}
        protected internal string ConnectionString { get; set; }

		protected internal string PasswordCoverDataBaseConnectionString { get; set; }
    }
}
