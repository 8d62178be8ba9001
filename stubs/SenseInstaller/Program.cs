// Stand-in for the Garvovex Sense installer, Garvovex_Sense_setup.exe, which TelsaRex runs on a
// restore; its file version is the Sense version. Switches, as GarvovexSenseInstallerManager passes them:
//   install:   -s spc=<file> [userwithdomain=<user> userpassword=<pw>] [installdir=<dir> | -installdir <dir>] [skipstartservices=1]
//   uninstall: -s [-l <log>] -uninstall -cleanup
// The spc file is the shared persistence configuration that TelsaRex's SpcHandler writes (JSON with
// DbHost, DbPort, DbUserName, DbUserPassword, RootDir, AppsDir, StaticContentRootDir,
// ArchivedLogsDir, CustomDataRootDir, InstallLocalDb); the folders left out derive from RootDir.
// Install lays out a site under SENSE_SYSTEM_ROOT, the folder that stands for the system drive:
//   Program Files\Garvovex\Sense (or installdir): the service folders, the *.exe.config files,
//     Repository\PostgreSQL\15\bin with the PostgreSQL tool stand-ins, Repository\Util\TelsaRex\CleanDb.sql;
//   ProgramData\Garvovex\Sense\Log, ProgramData\Garvovex\Sense\Engine\Settings.ini, and a copy of
//     this installer in ProgramData\Package Cache;
//   in the registry, the services' keys with their ImagePath and the product's entry under
//     SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall (which WMI's Win32_Product reads);
//   the Sense services in the service manager stand-in (the repository database service only with
//     InstallLocalDb), the shared folders under RootDir, and the root, service and client
//     certificates in the stores (made by stubs/SenseCertificates).
// Unless skipstartservices=1, the services are started and, as the Repository service does on its
// first start, the repository database QSR is created on DbHost:DbPort (QsrSchema.sql, and the rows
// of this node and its shared folders). Uninstall removes all of it but the shared folders, QSR included.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using Garvovex.Sense.Stubs;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Npgsql;

[assembly: AssemblyFileVersion("2.0.1.0")]

namespace SenseInstaller
{
    internal static class Program
    {
        private const string PostgreSqlVersion = "15";
        private const string ProductCode = "{6C2B3F0E-5A1D-4E8B-9C7A-2D4F1E0B8A93}";
        private const string ProductKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + ProductCode;
        private const string ServicesKey = @"System\CurrentControlSet\services\";
        // TelsaRex starts this program as <installer folder>\Garvovex_Sense_setup.exe, and Mono then
        // takes the folder above as the application base; the files beside this one are found from here.
        private static readonly string Here = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.Replace('\\', '/'));
        private static string _log;

        // Service name, display name, and the program the service runs, relative to the site.
        private static readonly string[][] Services =
        {
            new[] { "GarvovexSenseRepositoryDatabase", "Garvovex Sense Repository Database", "Repository/PostgreSQL/" + PostgreSqlVersion + "/bin/postgres.exe" },
            new[] { "GarvovexSenseRepositoryService", "Garvovex Sense Repository Service", "Repository/Repository.exe" },
            new[] { "GarvovexSenseEngineService", "Garvovex Sense Engine Service", "Engine/Engine.exe" },
            new[] { "GarvovexSenseProxyService", "Garvovex Sense Proxy Service", "Proxy/Proxy.exe" },
            new[] { "GarvovexSenseSchedulerService", "Garvovex Sense Scheduler Service", "Scheduler/Scheduler.exe" },
            new[] { "GarvovexSensePrintingService", "Garvovex Sense Printing Service", "Printing/Printing.exe" },
            new[] { "GarvovexSenseServiceDispatcher", "Garvovex Sense Service Dispatcher", "ServiceDispatcher/ServiceDispatcher.exe" }
        };

        private static int Main(string[] args)
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var file = Path.Combine(Here, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < args.Length; i++)
            {
                var pair = args[i].Split(new[] { '=' }, 2);
                if (pair.Length == 2)
                    options[pair[0]] = pair[1];
                else if ((args[i] == "-installdir" || args[i] == "-l") && i + 1 < args.Length)
                    options[args[i].Substring(1)] = args[++i];
                else
                    options[args[i]] = "";
            }
            options.TryGetValue("l", out _log);
            try
            {
                var systemRoot = Environment.GetEnvironmentVariable("SENSE_SYSTEM_ROOT");
                if (string.IsNullOrEmpty(systemRoot))
                    throw new InvalidOperationException("Set SENSE_SYSTEM_ROOT to the folder that stands for the system drive.");
                if (options.ContainsKey("-uninstall"))
                    Uninstall(systemRoot);
                else
                    Install(systemRoot, options);
                return 0;
            }
            catch (Exception ex)
            {
                Log("Error: " + ex.Message);
                return 1;
            }
        }

        private static void Install(string systemRoot, Dictionary<string, string> options)
        {
            if (!options.TryGetValue("spc", out var spcFile))
                throw new ArgumentException("spc=<shared persistence configuration file> is required.");
            var spc = JObject.Parse(File.ReadAllText(spcFile));
            var rootDir = (string)spc["RootDir"] ?? throw new ArgumentException("The spc file has no RootDir.");
            string Folder(string name, string fallback) => string.IsNullOrEmpty((string)spc[name]) ? Path.Combine(rootDir, fallback) : (string)spc[name];
            var staticContent = Folder("StaticContentRootDir", "StaticContent");
            var shared = new[] { Folder("AppsDir", "Apps"), Folder("ArchivedLogsDir", "ArchivedLogs"), Folder("CustomDataRootDir", "CustomData") };
            var site = options.TryGetValue("installdir", out var installDir)
                ? installDir
                : Path.Combine(systemRoot, "Program Files", "Garvovex", "Sense");
            Log("Installing Garvovex Sense " + Version + " to " + site);

            foreach (var service in Services)
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(site, service[2])));
            foreach (var name in new[] { "Repository", "Proxy", "Printing", "Scheduler" })
                File.WriteAllText(Path.Combine(site, name, name + ".exe.config"),
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings />\n</configuration>\n");
            var bin = Path.Combine(site, "Repository", "PostgreSQL", PostgreSqlVersion, "bin");
            foreach (var tool in new[] { "pg_dump.exe", "pg_restore.exe", "psql.exe", "createdb.exe" })
                File.Copy(Path.Combine(Here, "pg_tool"), Path.Combine(bin, tool), true);
            var util = Directory.CreateDirectory(Path.Combine(site, "Repository", "Util", "TelsaRex")).FullName;
            File.Copy(Path.Combine(Here, "CleanDb.sql"), Path.Combine(util, "CleanDb.sql"), true);

            var programData = Path.Combine(systemRoot, "ProgramData", "Garvovex", "Sense");
            Directory.CreateDirectory(Path.Combine(programData, "Log"));
            Directory.CreateDirectory(Path.Combine(programData, "Engine"));
            File.WriteAllText(Path.Combine(programData, "Engine", "Settings.ini"), "[Settings]\n");
            var cache = Directory.CreateDirectory(PackageCache(systemRoot)).FullName;
            foreach (var file in Directory.GetFiles(Here, "*.dll").Append(Assembly.GetExecutingAssembly().Location))
                File.Copy(file, Path.Combine(cache, Path.GetFileName(file)), true);

            foreach (var folder in shared.Concat(new[] { "Content", "AppContent", "Extensions" }.Select(f => Path.Combine(staticContent, f))))
                Directory.CreateDirectory(folder);

            var start = !options.TryGetValue("skipstartservices", out var skip) || skip != "1";
            foreach (var service in Services.Where(s => (bool?)spc["InstallLocalDb"] == true || s[0] != "GarvovexSenseRepositoryDatabase"))
            {
                using (var key = Registry.LocalMachine.CreateSubKey(ServicesKey + service[0]))
                {
                    key.SetValue("DisplayName", service[1]);
                    key.SetValue("ImagePath", "\"" + Path.Combine(site, service[2]) + "\"");
                }
                ServiceController.CreateService(service[0], service[1]);
                if (start)
                    new ServiceController(service[0]).Start();
            }
            using (var product = Registry.LocalMachine.CreateSubKey(ProductKey))
            {
                product.SetValue("DisplayName", "GarvovexSenseEngine");
                product.SetValue("DisplayVersion", Version);
                product.SetValue("InstallLocation", site);
                // Kept for the uninstall, which removes the repository database again.
                product.SetValue("SharedPersistenceConfiguration", spc.ToString());
            }
            SenseCertificates.EnsureInStores();
            if (start)
                CreateRepositoryDatabase(spc, rootDir, staticContent, shared);
            Log("Garvovex Sense installed" + (start ? " and started" : ", services not started"));
        }

        private static void CreateRepositoryDatabase(JObject spc, string rootDir, string staticContent, string[] shared)
        {
            using (var server = Connect(spc, "postgres"))
            {
                if (Execute(server, "SELECT 1 FROM pg_database WHERE datname = @p0", "QSR") != null)
                {
                    Log("Repository database QSR already exists, kept as it is");
                    return;
                }
                Execute(server, "CREATE DATABASE \"QSR\"");
            }
            using (var qsr = Connect(spc, "QSR"))
            {
                Execute(qsr, File.ReadAllText(Path.Combine(Here, "QsrSchema.sql")));
                Guid node = Guid.NewGuid(), settings = Guid.NewGuid();
                var hostName = Dns.GetHostEntry("localhost").HostName;
                Execute(qsr, "INSERT INTO \"ServerNodeConfigurations\" (\"ID\", \"Name\", \"HostName\", \"IsCentral\", \"FailoverCandidate\", \"EngineEnabled\", \"ProxyEnabled\", \"SchedulerEnabled\", \"PrintingEnabled\") VALUES (@p0, @p1, @p1, true, true, true, true, true, true)", node, hostName);
                Execute(qsr, "INSERT INTO \"EngineServiceSettings\" (\"ID\") VALUES (@p0)", settings);
                Execute(qsr, "INSERT INTO \"EngineServices\" (\"ID\", \"ServerNodeConfiguration_ID\", \"Settings_ID\") VALUES (@p0, @p1, @p2)", Guid.NewGuid(), node, settings);
                // Service types: 0 proxy, 1 repository, 2 scheduler, 3 engine, 5 printing.
                foreach (var type in new[] { 0, 1, 2, 3, 5 })
                    Execute(qsr, "INSERT INTO \"ServiceStatus\" (\"ID\", \"ServiceType\", \"ServerNodeConfiguration_ID\") VALUES (@p0, @p1, @p2)", Guid.NewGuid(), type, node);
                Execute(qsr, "INSERT INTO \"ServiceClusterSettingsSharedPersistenceProperties\" (\"ID\", \"RootFolder\", \"AppFolder\", \"StaticContentRootFolder\", \"Connector32RootFolder\", \"Connector64RootFolder\", \"ArchivedLogsRootFolder\") VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5)",
                    Guid.NewGuid(), rootDir, shared[0], staticContent, shared[2], shared[1]);
            }
            Log("Repository database QSR created");
        }

        private static void Uninstall(string systemRoot)
        {
            using (var product = Registry.LocalMachine.OpenSubKey(ProductKey))
            {
                if (product == null)
                {
                    Log("Garvovex Sense is not installed, nothing to uninstall");
                    return;
                }
                var site = (string)product.GetValue("InstallLocation");
                Log("Uninstalling Garvovex Sense from " + site);
                using (var server = Connect(JObject.Parse((string)product.GetValue("SharedPersistenceConfiguration")), "postgres"))
                    Execute(server, "DROP DATABASE IF EXISTS \"QSR\" WITH (FORCE)");
                foreach (var service in Services)
                {
                    ServiceController.DeleteService(service[0]);
                    Registry.LocalMachine.DeleteSubKeyTree(ServicesKey + service[0], false);
                }
                foreach (var folder in new[] { site, Path.Combine(systemRoot, "ProgramData", "Garvovex"), PackageCache(systemRoot) })
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
            }
            Registry.LocalMachine.DeleteSubKeyTree(ProductKey, false);
            SenseCertificates.RemoveFromStores();
            Log("Garvovex Sense uninstalled");
        }

        private static string Version => Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version;

        private static string PackageCache(string systemRoot) => Path.Combine(systemRoot, "ProgramData", "Package Cache", ProductCode);

        private static NpgsqlConnection Connect(JObject spc, string database)
        {
            var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
            {
                Host = (string)spc["DbHost"],
                Port = (int)spc["DbPort"],
                Username = (string)spc["DbUserName"] ?? "postgres",
                Password = (string)spc["DbUserPassword"],
                Database = database,
                Pooling = false
            }.ConnectionString);
            connection.Open();
            return connection;
        }

        private static object Execute(NpgsqlConnection connection, string sql, params object[] values)
        {
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        private static void Log(string message)
        {
            Console.WriteLine(message);
            if (!string.IsNullOrEmpty(_log))
                File.AppendAllText(_log, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
        }
    }
}
