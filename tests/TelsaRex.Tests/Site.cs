using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Npgsql;

namespace TelsaRex.Tests
{
    /// <summary>
    /// A stand-in Sense site in a temp folder: its own system drive, registry, service manager,
    /// APPDATA, temp and shared folders, and the repository database QSR on TEST_PGHOST/TEST_PGPORT
    /// (user postgres, TEST_PGPASSWORD). Its programs (installer, services, TelsaRex) run as child
    /// processes in a private mount namespace where copies of Mono's certificate stores stand in for
    /// the machine's, so the machine's stores stay as they were.
    /// </summary>
    internal sealed class Site : IDisposable
    {
        public const string App1 = "11111111-1111-1111-1111-111111111111", App2 = "22222222-2222-2222-2222-222222222222";
        private const string MachineStores = "/usr/share/.mono";

        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string InstallerFolder = Stub("SenseInstaller");
        public readonly string Host, Port, Password;
        public readonly string Root, SystemRoot, Share, Support, Backups, Stores, UserStores;
        private readonly Dictionary<string, string> _environment;
        private Process _services;

        public Site()
        {
            Host = TestServer.Host;
            Port = TestServer.Port;
            Password = TestServer.Password;
            Root = Path.Combine(Path.GetTempPath(), "telsarex-site-" + Guid.NewGuid().ToString("N"));
            SystemRoot = Path.Combine(Root, "C");
            Share = Path.Combine(Root, "share");
            Support = Path.Combine(Root, "support");
            Backups = Directory.CreateDirectory(Path.Combine(Root, "backups")).FullName;
            Stores = Directory.CreateDirectory(Path.Combine(Root, "stores")).FullName;
            UserStores = Path.Combine(Root, "config", ".mono");
            var user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono");
            Directory.CreateDirectory(MachineStores);
            Exec("cp", $"-a \"{MachineStores}/.\" \"{Stores}\"");
            Directory.CreateDirectory(Path.GetDirectoryName(UserStores));
            if (Directory.Exists(user))
                Exec("cp", $"-a \"{user}\" \"{UserStores}\"");
            _environment = new Dictionary<string, string>
            {
                ["MONO_IOMAP"] = "all",
                ["PATH"] = Path.Combine(Repository, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"),
                ["SENSE_SYSTEM_ROOT"] = SystemRoot,
                ["MONO_REGISTRY_PATH"] = Path.Combine(Root, "registry"),
                ["WINDOWS_SERVICES_DIR"] = Path.Combine(Root, "services"),
                ["APPDATA"] = Path.Combine(Root, "appdata"),
                ["TMPDIR"] = Directory.CreateDirectory(Path.Combine(Root, "tmp")).FullName,
                ["XDG_CONFIG_HOME"] = Path.Combine(Root, "config")
            };
            Sql("postgres", "DROP DATABASE IF EXISTS \"QSR\" WITH (FORCE)");
        }

        private static string Repository => Path.GetFullPath(Path.Combine(Bin, "..", "..", "..", "..", ".."));

        private static string Stub(string name) => Path.Combine(Repository, "stubs", name, "bin", new DirectoryInfo(Bin).Parent.Name, "net48");

        /// <summary>Installs the site with the stand-in installer, which also creates QSR, and fills its folders.</summary>
        public void Install()
        {
            var spc = Path.Combine(Root, "site.spc");
            File.WriteAllText(spc, $"{{\"DbHost\":\"{Host}\",\"DbPort\":{Port},\"DbUserPassword\":\"{Password}\",\"RootDir\":\"{Share}\",\"InstallLocalDb\":true}}");
            var installed = Run(Path.Combine(InstallerFolder, "Garvovex_Sense_setup.exe"), null, "-s", "spc=" + spc);
            if (installed.Item1 != 0)
                throw new InvalidOperationException("The stand-in installer failed: " + installed.Item2);
            foreach (var file in new[] { "share/Apps/" + App1, "share/Apps/" + App2, "share/StaticContent/Extensions/ext/ext.js", "share/StaticContent/Content/c.txt",
                "share/StaticContent/AppContent/ac.txt", "share/ArchivedLogs/old.log", "C/ProgramData/Garvovex/Sense/Log/Repository.log",
                "C/ProgramData/Garvovex/Sense/Log/Engine.log", "support/s.txt" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, file)));
                File.WriteAllText(Path.Combine(Root, file), file);
            }
            Sql("QSR", "INSERT INTO \"Apps\" (\"ID\", \"Name\") VALUES (@p0, 'One'), (@p1, 'Two')", Guid.Parse(App1), Guid.Parse(App2));
        }

        /// <summary>Starts the Sense services stand-in, so that TelsaRex finds the site up at once.</summary>
        public void StartServices()
        {
            StopServices();
            _services = Start(Path.Combine(Stub("SenseServices"), "SenseServices.exe"), new string[0]);
            // A port taken by another stand-in leaves TelsaRex's wait for the site to run its course.
            _services.StandardOutput.ReadLine();
        }

        public void StopServices()
        {
            if (_services == null)
                return;
            _services.StandardInput.Close();
            if (!_services.WaitForExit(10000))
                _services.Kill();
            _services = null;
        }

        /// <summary>Runs TelsaRex with the answers given on its input; gives its exit code.</summary>
        public int TelsaRex(string input, params string[] args) => Run(Path.Combine(Bin, "TelsaRex.exe"), input, args).Item1;

        /// <summary>TelsaRex's log files, oldest first.</summary>
        public string Log() => string.Concat(Directory.GetFiles(Path.Combine(Root, "tmp", "logs"), "telsarex_*.log")
            .OrderBy(File.GetLastWriteTimeUtc).Select(File.ReadAllText));

        public string Backup() => Directory.GetDirectories(Backups, ".*-Z.backup").Single();

        public object Sql(string database, string sql, params object[] values) => TestServer.Sql(database, sql, values);

        public static string Exec(string file, string args)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + error.Result;
            }
        }

        private Tuple<int, string> Run(string program, string input, params string[] args)
        {
            using (var process = Start(program, args))
            {
                process.StandardInput.Write(input ?? "");
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(300000))
                    process.Kill();
                return Tuple.Create(process.ExitCode, output + error.Result);
            }
        }

        /// <summary>
        /// Starts a Mono program in a mount namespace of its own, with this site's copy of the
        /// machine's certificate stores in their place (the user's stores follow XDG_CONFIG_HOME).
        /// </summary>
        private Process Start(string program, IEnumerable<string> args)
        {
            var start = new ProcessStartInfo("unshare",
                $"--mount --propagation private sh -c 'mount --bind \"$0\" {MachineStores} && exec mono \"$@\"' '{Stores}' '{program}' "
                + string.Join(" ", args.Select(a => "'" + a + "'")))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Root
            };
            foreach (var variable in _environment)
                start.EnvironmentVariables[variable.Key] = variable.Value;
            return Process.Start(start);
        }

        public void Dispose()
        {
            StopServices();
            NpgsqlConnection.ClearAllPools();
            Sql("postgres", "DROP DATABASE IF EXISTS \"QSR\" WITH (FORCE)");
            Directory.Delete(Root, true);
        }
    }
}
