/*
 * Records facts about a Garvovex Sense installation in a backup configuration file and reads them
 * back. The file is line-delimited JSON: each WriteJsonInfoToFile call appends one serialized
 * key/value pair as its own line, and ReadJsonLineFromFile scans those lines. The facts come from
 * several places: DNS, the package cache's file versions, the engine settings ini file or the
 * database, and service XML config files. ConfigurationFileFullPath must be set before any writer
 * runs. CreatePgassFile must run before DeleteInstallationFiles, because it sets PgPassfileDir.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace TelsaRex.Util
{
    /// <summary>
    /// Holds the configuration path, the detected version and the pgpass directory as instance
    /// state, so one instance should serve a whole backup run.
    /// </summary>
    public class FileManager
    {
        private readonly Logger _logger;
        /// <summary>
        /// Target of every append and source of every read; when empty, ReadJsonLineFromFile fills
        /// it from util.LocationPath.
        /// </summary>
        public string ConfigurationFileFullPath { get; set; }
        public const string DefaultGarvovexSenseSetupFile = "Garvovex_Sense_setup.exe";
        public const string DefaultGarvovexSenseUpdateFile = "Garvovex_Sense_update.exe";
        public const string DefaultGarvovexSenseFileNameprefix = "Garvovex_Sense";
        public const string ConfigurationFileName = "Configuration.json";
        public const string RepoConfigFileName = "Repository.exe.config";
        public const string ProxyConfigFileName = "Proxy.exe.config";
        public const string PrintConfigFileName = "Printing.exe.config";
        public const string SchedConfigFileName = "Scheduler.exe.config";
        /// <summary>
        /// Name of the environment variable that locates the roaming profile where the pgpass
        /// directory is created.
        /// </summary>
        public const string AppDataDir = "APPDATA";
        public const string HostKey = "Hostname";
        public const string SenseVersionKey = "SenseVersion";
        public const string PostgresqlVersionKey = "PostgreSQLVer";
        public const string SupportingContentKey = "SupportingContent";
        public const string SenseRootKey = "SenseRootPath";
        public const string SenseInstPacketKey = "SenseSetupPacketFileFullPath";
        /// <summary>
        /// Includes the trailing "=" because it is both the ini line prefix matched in the settings
        /// file and the JSON key recorded for the custom app path.
        /// </summary>
        public const string CustomAppPathKey = "DocumentDirectory=";
        public const string CustomLogPathKey = "LogPath";
        public const string CustomArchivelogsPathKey = "ArchivedLogPath";
        public const string CustomRepoArchLogsPathKey = "Repo_ArchivedLogPath";
        public const string CustomRepoLogsPathKey = "Repo_LogPath";
        public const string CustomProxyLogsPathKey = "Proxy_LogPath";
        public const string CustomPrintLogsPathKey = "Print_LogPath";
        public const string CustomSchedLogsPathKey = "Sched_LogPath";
        /// <summary>
        /// Set on successful detection; if a caller assigns it beforehand, it becomes the fallback
        /// when detection fails.
        /// </summary>
        public string SenseVersion { get; set; }
        /// <summary>
        /// Set only by CreatePgassFile and later deleted recursively by DeleteInstallationFiles.
        /// </summary>
        public string PgPassfileDir { get; set; }


        public FileManager()
        {
            _logger = Logger.Instance();
        }

        /// <summary>
        /// Appends rather than rewrites, so writing a key twice leaves two lines, and readers see
        /// the earlier one first. Newtonsoft serializes the pair as an object with Key and Value
        /// properties. AppendText creates the file if it does not exist.
        /// </summary>
        public void WriteJsonInfoToFile(string jsonKey, string jsonVal)
        {
            var keyValPair = new KeyValuePair<string, string>(jsonKey, jsonVal);
            _logger.Log(false, string.Format(CultureInfo.InvariantCulture, " Writing " + jsonKey + " to backup configuration file."));
            using (var tw = File.AppendText(ConfigurationFileFullPath))
            {
                tw.WriteLine(JsonConvert.SerializeObject(keyValPair));
            }
        }
        /// <summary>
        /// Writes the host name, then the version lines, then the root path. A version-detection
        /// exception stops the sequence before the root path is written.
        /// </summary>
        public void WriteInitialBackupInfoToConfigurationFile(CommonUtil util)
        {
            WriteHostInfoToConfigurationFile();
            WriteSenseVersionInfoToConfigurationFile();
            WriteSenseRootPathToConfigurationFile(util);
        }
        private void WriteSenseRootPathToConfigurationFile(CommonUtil util)
        {
            WriteJsonInfoToFile(SenseRootKey, util.SenseRootPath);
        }

        public void WriteHostInfoToConfigurationFile()
        {
            WriteJsonInfoToFile(HostKey, GetHostByDns());
        }

        /// <summary>
        /// Scans the package cache on the system drive recursively and treats the highest file
        /// version among matching files as the installed version.
        /// </summary>
        public void WriteSenseVersionInfoToConfigurationFile()
        {
            try
            {
                var executablePath = CommonUtil.SystemDriveRoot() + @"ProgramData\" +
                                     @"Package Cache\";

                var packageFiles = Directory.GetFiles(executablePath, @"Garvovex_Sense*.*", SearchOption.AllDirectories);
                var packagesByVersion = new Dictionary<Version, string>();

                foreach (var file in packageFiles)
                {
                    string fileVer = FileVersionInfo.GetVersionInfo(file).FileVersion;
                    // A null or unparsable FileVersion, or two files with the same version, throws
                    // here and lands in the catch.
                    packagesByVersion.Add(new Version(fileVer), file);
                }

                var max = packagesByVersion.Aggregate((l, r) => l.Key > r.Key ? l : r).Key;
                var executableFilename = packagesByVersion[max];
                SenseVersion = max.ToString();
                _logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Garvovex Sense Version Detected: {0}.", SenseVersion));
                WriteJsonInfoToFile(SenseVersionKey, SenseVersion);
                WriteJsonInfoToFile(SenseInstPacketKey, executableFilename);
            }
            catch (Exception ex)
            {
                // A version supplied beforehand lets the run continue, but only the version line
                // is written; the setup packet path is not recorded on this path.
                if (!string.IsNullOrEmpty(SenseVersion))
                {
                    _logger.Log(false,
                    $@"Warning: Unable to auto detect the current Sense version. {Environment.NewLine}" +
                    $@" You are receaving this message because; the Sense system package cache could not be found." +
                    $@" Ex Message:{ex.Message}{Environment.NewLine}" +
                    $@" Ex HR: {ex.HResult}.{Environment.NewLine}" +
                    $@" User inputed version bypass will be used...");
                    WriteJsonInfoToFile(SenseVersionKey, SenseVersion);
                    return;
                }
                _logger.Log(false,
                    $@"Error: Unable to auto detect the current Sense version. Ex Message:{ex.Message}{Environment.NewLine}" +
                    $@" Ex HR: {ex.HResult}.{Environment.NewLine} Use the version argument, and restart the operation. Stopping process...");
                // With no fallback version, the failure is rethrown as a plain Exception carrying
                // the original message and HResult, not the original exception.
                throw new Exception($@"Error: Unable to auto detect the current Sense version. " +
                    $@"Ex Message:{ex.Message}{Environment.NewLine}" +
                    $@" Ex HR: {ex.HResult}.{Environment.NewLine} " +
                    $@"Use the version argument and restart the operation. Stopping process...");
            }
        }

        /// <summary>
        /// With no password, nothing is written and PgPassfileDir stays unset.
        /// </summary>
        public void CreatePgassFile(CommonUtil util)
        {
            _logger.Log(false, "Creating login credentials file for database...");
            if (!string.IsNullOrEmpty(util.DatabasePassword))
            {
                // Write pgpass file
                var appDataDir = Environment.GetEnvironmentVariable(AppDataDir);
                PgPassfileDir = appDataDir + @"\postgresql";
                Directory.CreateDirectory(PgPassfileDir);

                // CreateText overwrites any existing pgpass.conf.
                var sw = File.CreateText(PgPassfileDir + @"\pgpass.conf");
                // Writes one host:port:*:postgres:password entry, where the wildcard matches any
                // database. Backslashes are doubled before colons are escaped, so the escaping
                // backslashes are not doubled again; for example, the password p:a\b is written as
                // p\:a\\b.
                sw.WriteLine(@"{0}:{1}:*:{2}:{3}",
                    $"{util.DatabaseHostName}",
                    $"{util.DatabasePort}",
                    $"{"postgres"}",
                    $"{util.DatabasePassword.Replace(@"\", @"\\").Replace(":", @"\:")}");
                sw.Close();
            }
        }
        /// <summary>
        /// Uses the same password check as CreatePgassFile, so cleanup is attempted only when that
        /// method would have written the file.
        /// </summary>
        public void DeleteInstallationFiles(CommonUtil util)
        {
            _logger.Log(false, "Deleting login credentials file for database...");
            if (!string.IsNullOrEmpty(util.DatabasePassword))
            {
                // Delete pgpass and spc files
                try
                {
                    // If the spc deletion throws, the pgpass directory is not removed. If
                    // PgPassfileDir was never set, Directory.Delete throws. Both cases end in the
                    // logged message rather than an exception.
                    SpcHandler.DeleteSpcFile(util);
                    // Deletes the whole postgresql directory recursively, including anything else
                    // placed there.
                    Directory.Delete(PgPassfileDir, true);
                }
                catch (Exception)
                {
                    _logger.Log(false, "Error: Failed to delete login credentials file for database. Delete manually as it contains the Database user credentials.");
                }
            }
        }
        /// <summary>
        /// Returns the first line that contains jsonKey anywhere, key or value. For example,
        /// searching LogPath also matches a Repo_LogPath line if it comes first. Returns an empty
        /// string when no line matches, and rethrows read or parse errors after logging.
        /// </summary>
        public string ReadJsonLineFromFile(string jsonKey, CommonUtil util)
        {
            StreamReader streamReader = null;
            try
            {
                if (string.IsNullOrEmpty(ConfigurationFileFullPath))
                {    
                    ConfigurationFileFullPath = Path.Combine(util.LocationPath, ConfigurationFileName); 
                }
                streamReader = new StreamReader(ConfigurationFileFullPath);

                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (line.Contains(jsonKey))
                    {
                        var json = JObject.Parse(line);
                        streamReader.Close();
                        // Converts the parsed object's last token to a string; for lines written
                        // by WriteJsonInfoToFile, that last token is the Value property.
                        return (string)json.Last;
                    }
                }
            }
            catch (Exception ex)
            {
                if (streamReader != null)
                    streamReader.Close();
                _logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Error: Unable to parse and retrieve JSON key 'Hash' from configuration file {0}, msg={1}, code={2}", streamReader, ex.Message, ex.HResult));
                throw;
            }

            streamReader.Close();
            return string.Empty;
        }
        /// <summary>
        /// Resolves "localhost" through DNS and returns the host name on the resolved entry, which
        /// is recorded under HostKey.
        /// </summary>
        public string GetHostByDns()
        {
            return Dns.GetHostEntry(new Uri(@"http://localhost").DnsSafeHost).HostName;
        }
        /// <summary>
        /// Checks the ini file first; that check handles its own errors and returns empty on
        /// failure. The database is queried only when the ini has no entry. A database failure is
        /// logged as a warning and yields an empty string, so the caller proceeds as if there were
        /// no custom location.
        /// </summary>
        public string CheckForCustomAppLocation(CommonUtil util)
        {
            string outputIniFilePath = CheckForCustomAppLocationInEngineSettingsIniFile(util.DefaultSenseEngineSettingsFileFullPath);
            try
            {
                if (string.IsNullOrEmpty(outputIniFilePath))
                {
                    outputIniFilePath = CheckForCustomAppLocationInDb(util);
                }
                return outputIniFilePath;
            }
            catch (Exception ex)
            {
                _logger.Log(false, "WARNING:Exeption thrown while checking for a custom app location in the database." + Environment.NewLine +
                                   "     Will continue assuming no custom app location." + Environment.NewLine +
                                   "     Manual backup of apps may be necessary.");
                _logger.Log(false, "Exception message: " + Environment.NewLine + ex.Message);
                if (ex.InnerException != null)
                    _logger.Log(false, "InnerException message: " + Environment.NewLine + ex.InnerException.Message);
                return "";
            }
        }
        /// <summary>
        /// Returns the DocumentDirectory of the engine service on the node marked central, joined
        /// through EngineServices. ExecuteScalar takes the first column of the first row. When
        /// there is no row it returns null, and ToString then throws, which the caller catches.
        /// </summary>
        private string CheckForCustomAppLocationInDb(CommonUtil util)
        {
            _logger.Log(false, "Checking for custom application location in the local database...");
            using (var conn = new NpgsqlConnection(util.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    _logger.Log(false, $"Opening connection towards database using connection string: {util.PasswordCoverDataBaseConnectionString}");
                    _logger.Log(false, $"Database connection opened successfully");
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText =
                        @"SELECT ""EngineServiceSettings"".""DocumentDirectory"" " +
                        @"FROM   ""EngineServiceSettings"", ""ServerNodeConfigurations"", ""EngineServices"" " +
                        @"WHERE  ""ServerNodeConfigurations"".""IsCentral"" = TRUE " +
                        @"AND    ""EngineServices"".""ServerNodeConfiguration_ID"" = ""ServerNodeConfigurations"".""ID"" " +
                        @"AND    ""EngineServices"".""Settings_ID"" = ""EngineServiceSettings"".""ID""";
                    var customAppLocation = cmd.ExecuteScalar().ToString();
                    // The value is recorded even when empty, as happens for a database NULL.
                    WriteJsonInfoToFile(CustomAppPathKey, customAppLocation);
                    return customAppLocation;
                }
            }
        }
        /// <summary>
        /// A missing or unreadable file is logged and treated as no custom location. Only the first
        /// matching line is used.
        /// </summary>
        private string CheckForCustomAppLocationInEngineSettingsIniFile(string engineIniFileFullPath)
        {
            try
            {
                using (var sr = new StreamReader(engineIniFileFullPath))
                {
                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine();
                        if (!string.IsNullOrEmpty(line) && line.StartsWith(CustomAppPathKey))
                        {
                            // Skips the 18 characters of "DocumentDirectory=" and collapses
                            // doubled backslashes, so DocumentDirectory=C:\\Apps yields C:\Apps.
                            line = line.Substring(18);
                            line = line.Replace(@"\\", @"\");
                            _logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Custom App binary files location found in the Engine Settings file."));
                            WriteJsonInfoToFile(CustomAppPathKey, line);
                            return line;
                        }
                    }
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                _logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                    "Error: Unable to parse Engine's Service Settings.ini file. RSM will look for App binary files in the default location. " +
                    "{3}Location of Settings: {0}, {3}msg={1}, {3}code={2}",
                    engineIniFileFullPath, ex.Message, ex.HResult, Environment.NewLine));
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks up an appSettings add entry by key in a service's XML config. The first entry
        /// whose key matches exactly is recorded and returned. An unloadable file or a missing
        /// appSettings element yields an empty string.
        /// </summary>
        public string XmlConfigFileCustomLogPathSearchAndRecord (string serviceConfigFilePath, string searchKey)
        {
            var doc = TryXmlDocLoad(serviceConfigFilePath);
            if (doc.Root != null)
            {
                var appSettings = doc.Root.Element("appSettings");
                if (appSettings != null)
                {
                    // Elements lacking a key or value attribute produce null strings, so they
                    // never match a non-null searchKey.
                    var lst = (from el in appSettings.Elements("add")
                        select new KeyValuePair<string, string>(
                            (string) el.Attribute("key"),
                            (string) el.Attribute("value"))).ToList();
                    foreach (var kvp in lst)
                    {
                        if (kvp.Key == searchKey)
                        {
                            WriteCustomLogLocationToRsmConfigFile(serviceConfigFilePath, searchKey, kvp.Value);
                            return kvp.Value;
                        }

                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty XDocument on load failure. Its Root is null, which makes the caller
        /// return an empty string instead of throwing.
        /// </summary>
        private XDocument TryXmlDocLoad(string serviceConfigFilePath)
        {
            var doc = new XDocument();
            try
            {
                doc = XDocument.Load(serviceConfigFilePath);
            }
            catch (Exception ex)
            {
                _logger.Log(false, string.Format(CultureInfo.InvariantCulture,
                        "Warning: Unable to parse {0} file. " +
                        "{3} Exception was thrown: " +
                        "{3}msg={1}, " +
                        "{3}code={2}",serviceConfigFilePath, ex.Message, ex.HResult, Environment.NewLine));
            }
        return doc;
        }

        /// <summary>
        /// Maps the service config file name to the backup key. Only the Repository config
        /// distinguishes searchKey, recording LogPath and ArchivedLogPath separately; the other
        /// three files record any found key under their single log key. Unrecognized file names
        /// record nothing, though the caller still returns the value.
        /// </summary>
        private void WriteCustomLogLocationToRsmConfigFile(string serviceConfigFilePath, string searchKey, string value)
        {
            var fileName = Path.GetFileName(serviceConfigFilePath);

            if (fileName == RepoConfigFileName)
            {
                if (searchKey == CustomLogPathKey)
                {
                    WriteJsonInfoToFile(CustomRepoLogsPathKey, value);
                }
                else if(searchKey == CustomArchivelogsPathKey)
                {
                    WriteJsonInfoToFile(CustomRepoArchLogsPathKey, value);
                }
            }
            else if (fileName == ProxyConfigFileName)
            {
                WriteJsonInfoToFile(CustomProxyLogsPathKey, value);
            }
            else if (fileName == PrintConfigFileName)
            {
                WriteJsonInfoToFile(CustomPrintLogsPathKey, value);
            }
            else if (fileName == SchedConfigFileName)
            {
                WriteJsonInfoToFile(CustomSchedLogsPathKey, value);
            }
        }
    }
}
