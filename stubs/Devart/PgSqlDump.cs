// Stand-in for Devart's PgSqlDump and Devart.Common.DumpMode (Devart is not served by any
// registry): a backup is a plain SQL dump written by PostgreSQL's own pg_dump, a restore runs such
// a file through psql. Both tools are taken from PATH, else from /usr/lib/postgresql/15/bin.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Devart.Common;

namespace Devart.Common
{
    public enum DumpMode
    {
        /// <summary> Schema and data. </summary>
        All
    }
}

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// Dumps and restores the database the connection names. With IncludeDrop the dump drops each
    /// object before creating it, so restoring it over a changed database brings back the dumped
    /// state. A tool that fails gives a PgSqlException from EndBackup or EndRestore.
    /// </summary>
    public class PgSqlDump
    {
        private const string PostgreSqlBin = "/usr/lib/postgresql/15/bin";
        private readonly PgSqlConnection _connection;

        public PgSqlDump(PgSqlConnection connection)
        {
            _connection = connection;
            Mode = DumpMode.All;
        }

        public bool IncludeDrop { get; set; }

        public DumpMode Mode { get; set; }

        public IAsyncResult BeginBackup(string fileName)
        {
            var clean = IncludeDrop ? " --clean --if-exists" : string.Empty;
            return Task.Run(() => Run("pg_dump", "--format=plain --no-owner" + clean + " --file=" + Quote(fileName)));
        }

        public void EndBackup(IAsyncResult result)
        {
            ((Task)result).GetAwaiter().GetResult();
        }

        public IAsyncResult BeginRestore(string fileName)
        {
            return Task.Run(() => Run("psql", "--quiet --no-psqlrc --set=ON_ERROR_STOP=1 --file=" + Quote(fileName)));
        }

        public void EndRestore(IAsyncResult result)
        {
            ((Task)result).GetAwaiter().GetResult();
        }

        private void Run(string tool, string arguments)
        {
            var settings = _connection.Settings;
            var info = new ProcessStartInfo(FindTool(tool),
                arguments + " --host=" + Quote(settings.Host) + " --port=" + settings.Port + " --username=" + Quote(settings.Username) + " --dbname=" + Quote(settings.Database))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            info.EnvironmentVariables["PGPASSWORD"] = settings.Password ?? string.Empty;
            using (var process = Process.Start(info))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEnd();
                output.Wait();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new PgSqlException(tool + " failed with exit code " + process.ExitCode + ": " + error.Trim());
            }
        }

        private static string FindTool(string tool)
        {
            var folders = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator).Concat(new[] { PostgreSqlBin });
            return folders.Where(x => x.Length > 0).Select(x => Path.Combine(x, tool)).FirstOrDefault(File.Exists) ?? tool;
        }

        private static string Quote(string value)
        {
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }
    }
}
