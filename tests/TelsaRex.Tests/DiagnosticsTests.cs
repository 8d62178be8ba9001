/*
 * Tests for the TelsaRex Diagnostics calls, each run against a fresh PostgreSQL database and temp
 * folder. xUnit builds a new instance for each test, so every test gets its own database: the
 * constructor creates it, loads the QsrSchema.sql schema and seeds it with known rows, and Dispose
 * drops it and deletes the folder. The seed has two server nodes on one host, a duplicated user,
 * apps with a missing stream and an orphaned object, and cluster folders. Each test calls one
 * Diagnostics entry point with a new connection and checks both the lines it returns and the log
 * file it writes under the test folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Garvovex.Backend.SDK.Model;
using Npgsql;
using TelsaRex.Util.Diagnostics;
using Xunit;

namespace TelsaRex.Tests
{
    /// <summary>
    /// The Diagnostics calls against a repository database of their own (QSR_diag_*, made from the stand-in
    /// schema and seeded here) on TEST_PGHOST/TEST_PGPORT with TEST_PGPASSWORD, dropped after each test.
    /// </summary>
    public class DiagnosticsTests : IDisposable
    {
        /// <summary>
        /// These ids are static, so every instance shares them. They cannot collide because each
        /// instance seeds a database of its own, and the tests use the same ids in their
        /// assertions.
        /// </summary>
        private static readonly Guid Central = Guid.NewGuid(), Rim = Guid.NewGuid();
        private static readonly Guid Keep = Guid.NewGuid(), Drop = Guid.NewGuid(), Other = Guid.NewGuid();
        private static readonly Guid LiveApp = Guid.NewGuid(), DeletedApp = Guid.NewGuid(), StreamlessApp = Guid.NewGuid();
        private static readonly Guid OwnedObject = Guid.NewGuid(), OrphanObject = Guid.NewGuid(), Segment = Guid.NewGuid();

        /// <summary>
        /// Eight hex characters from a new Guid keep each database name distinct. The name is mixed
        /// case, so every statement quotes it; PostgreSQL would otherwise fold it to lower case.
        /// </summary>
        private readonly string _host = TestServer.Host, _database = "QSR_diag_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The ConnectionChecker test expects the database server to answer on this port. int.Parse
        /// throws if TEST_PGPORT is not a number.
        /// </summary>
        private readonly int _port = int.Parse(TestServer.Port);
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "diag_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The original writer is kept so that Dispose can restore it after the constructor swaps
        /// it out.
        /// </summary>
        private readonly TextWriter _console = Console.Out;

        public DiagnosticsTests()
        {
            Console.SetOut(new StringWriter());
            Directory.CreateDirectory(_dir);

            // The new database is created from the postgres maintenance database, because a
            // connection needs a database that already exists.
            TestServer.Sql("postgres", $"CREATE DATABASE \"{_database}\"");
            // The whole schema file goes to the server as one command text, read from the test
            // output folder.
            TestServer.Sql(_database, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QsrSchema.sql")));
            var stream = Guid.NewGuid();
            var file = Guid.NewGuid();
            // The values are ID, Name, HostName, then five flags in column order: IsCentral,
            // FailoverCandidate, EngineEnabled, ProxyEnabled and SchedulerEnabled. Both nodes get
            // _host, so the checkers see one host name carrying two ids.
            const string node = @"INSERT INTO ""ServerNodeConfigurations"" (""ID"", ""Name"", ""HostName"", ""IsCentral"", ""FailoverCandidate"", ""EngineEnabled"", ""ProxyEnabled"", ""SchedulerEnabled"") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)";
            TestServer.Sql(_database, node, Central, "Central", _host, true, false, false, true, true);
            TestServer.Sql(_database, node, Rim, "Rim", _host, false, true, true, false, false);
            // There is no column list, so the values follow the table's column order: a new id,
            // the integer, then the node id. Central gets three rows and Rim gets two.
            foreach (var status in new[] { (Central, 0), (Central, 1), (Central, 2), (Rim, 1), (Rim, 3) })
                TestServer.Sql(_database, @"INSERT INTO ""ServiceStatus"" VALUES (@p0, @p1, @p2)", Guid.NewGuid(), status.Item2, status.Item1);
            const string user = @"INSERT INTO ""Users"" (""ID"", ""UserDirectory"", ""UserId"", ""Name"") VALUES (@p0, @p1, @p2, @p3)";
            // Keep and Drop share directory DIR and user id jdoe but differ in name, which makes
            // them the duplicate pair. Other has a user id of its own.
            TestServer.Sql(_database, user, Keep, "DIR", "jdoe", "John");
            TestServer.Sql(_database, user, Drop, "DIR", "jdoe", "John Doe");
            TestServer.Sql(_database, user, Other, "DIR", "asmith", "Ann");
            TestServer.Sql(_database, @"INSERT INTO ""Streams"" VALUES (@p0, @p1)", stream, "Everyone");
            TestServer.Sql(_database, @"INSERT INTO ""FileReferences"" VALUES (@p0)", file);
            const string app = @"INSERT INTO ""Apps"" (""ID"", ""Name"", ""Stream_ID"", ""Published"", ""Deleted"") VALUES (@p0, @p1, @p2, @p3, @p4)";
            TestServer.Sql(_database, app, LiveApp, "Live", stream, true, false);
            TestServer.Sql(_database, app, DeletedApp, "Deleted", stream, false, true);
            // This app points at a random stream id that no Streams row has, which gives the one
            // published app with a broken stream reference.
            TestServer.Sql(_database, app, StreamlessApp, "Streamless", Guid.NewGuid(), true, false);
            // {0} is filled with the table name by string.Format. In a verbatim string the doubled
            // quotes stand for single double quotes around identifiers.
            const string owned = @"INSERT INTO ""{0}"" (""ID"", ""App_ID"", ""File_ID"", ""Owner_ID"") VALUES (@p0, @p1, @p2, @p3)";
            TestServer.Sql(_database, string.Format(owned, "AppObjects"), OwnedObject, LiveApp, file, Drop);
            // OrphanObject refers to an app id that does not exist, which makes it the one
            // AppObject with a missing app reference. It is owned by Keep, while OwnedObject and
            // Segment are owned by Drop.
            TestServer.Sql(_database, string.Format(owned, "AppObjects"), OrphanObject, Guid.NewGuid(), file, Keep);
            TestServer.Sql(_database, string.Format(owned, "AppDataSegments"), Segment, LiveApp, file, Drop);
            TestServer.Sql(_database, @"INSERT INTO ""ServiceClusterSettingsSharedPersistenceProperties"" (""ID"", ""RootFolder"", ""AppFolder"", ""StaticContentRootFolder"", ""Connector32RootFolder"", ""Connector64RootFolder"", ""ArchivedLogsRootFolder"") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                Guid.NewGuid(), @"\\fs\Sense", @"\\fs\Sense\Apps", @"\\fs\Sense\StaticContent", @"\\fs\Sense\Connector32", @"\\fs\Sense\Connector64", @"\\fs\Sense\ArchivedLogs");
        }

        public void Dispose()
        {
            // Console.Out is restored first, so it comes back even if dropping the database
            // throws. ClearAllPools releases any pooled connections. WITH (FORCE) ends any
            // sessions still open, since DROP DATABASE fails while sessions are connected.
            Console.SetOut(_console);
            NpgsqlConnection.ClearAllPools();
            TestServer.Sql("postgres", $"DROP DATABASE IF EXISTS \"{_database}\" WITH (FORCE)");
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Reads the first column of every row of a query into a list, over a connection of its
        /// own. The Merge test uses it to inspect tables directly.
        /// </summary>
        private List<object> Column(string sql)
        {
            var column = new List<object>();
            using (var connection = new NpgsqlConnection(TestServer.ConnectionString(_database)))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        column.Add(reader.GetValue(0));
            }
            return column;
        }

        /// <summary>
        /// Each call returns a new, unopened connection to this test's database.
        /// </summary>
        private NpgsqlConnection Qsr() => new NpgsqlConnection(TestServer.ConnectionString(_database));

        /// <summary>The log file that a call wrote under the test's folder, with its prefix.</summary>
        private string LogOf(string prefix) => File.ReadAllText(Directory.GetFiles(_dir, prefix + "*.log").Single());

        // The server nodes: both share one host name.

        [Fact]
        public void SystemConfigurationListsBothNodes()
        {
            var lines = GetSystemConfiguration.Execute(Qsr(), true, _dir);

            // Both nodes together give 20 lines. The failover flag is checked on the line seven
            // places after Rim's name line.
            Assert.Equal(20, lines.Count);
            Assert.Contains("ID: " + Central, lines);
            Assert.Contains("ID: " + Rim, lines);
            Assert.Equal(2, lines.Count(x => x == "Hostname: " + _host));
            Assert.Equal("Failover candidate: True", lines[lines.IndexOf("Name: Rim") + 7]);
            Assert.Contains("Name: Central", LogOf("SystemConfiguration_"));
        }

        [Fact]
        public void DuplicateServerNodeCheckerNamesTheSharedHostWithEachId()
        {
            var lines = DuplicateServerNodeChecker.Execute(Qsr(), _dir);

            // Sorting both sides makes the check independent of row order: one line per node id,
            // each naming the shared host.
            Assert.Equal(new[] { Central, Rim }.Select(id => _host + " with id " + id + " occurs 1 time.").OrderBy(x => x), lines.OrderBy(x => x));
            Assert.Contains("Numer of Server Nodes returned from the databse: 2", LogOf("DuplicateServerNodeChecker_"));
        }

        [Fact]
        public void ServiceTypeCheckerListsTheEnabledTypesOfTheSharedHost()
        {
            var lines = ServiceTypeChecker.Execute(Qsr(), _dir);

            Assert.EndsWith("with host name " + _host, lines[0]);
            Assert.Equal(new[] { "Engine", "Proxy", "Repository", "Repository", "Scheduler" }.Select(x => x + " occurs 1 times"), lines.Skip(2).Take(5));
            Assert.Equal(8, lines.Count);
            Assert.Contains("Scheduler occurs 1 times", LogOf("ServiceTypeChecker_"));
        }

        [Fact]
        public void ConnectionCheckerProbesEachNodesPortsThenTheDatabase()
        {
            var lines = ConnectionChecker.Execute(Qsr(), true, _dir);

            // 18 port probes for each of the two nodes, followed by one probe of the database host
            // and port, which comes last and responds because the test server is running there.
            Assert.Equal(2 * 18 + 1, lines.Count);
            Assert.Equal($"{_host} with port {_port} is responding.", lines.Last());
            Assert.Contains(lines.Last(), LogOf("ConnectionChecker_"));
        }

        [Fact]
        public void PingHostReportsAClosedPortAsAnError()
        {
            // Port 0 lets the system pick a free port. Once the listener stops, the same port
            // refuses connections, so the second probe reports an error.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Assert.Equal($"127.0.0.1 with port {port} is responding.", ConnectionChecker.PingHost("127.0.0.1", port));
            listener.Stop();

            Assert.StartsWith($"Error pinging host:'127.0.0.1:{port}'", ConnectionChecker.PingHost("127.0.0.1", port));
        }

        // The repository's rows.

        [Fact]
        public void DataStructureCheckerCountsOrphansAndLogsTheirIds()
        {
            var lines = DataStructureChecker.Execute(Qsr(), true, _dir);

            // 15 lines are two nonzero counts (the orphan object and the streamless app), 12 zero
            // counts, and a closing "For more info" line. The log lists the offending ids but not
            // OwnedObject, whose app exists.
            Assert.Equal(15, lines.Count);
            Assert.Contains("AppObjects with missing app references: 1", lines);
            Assert.Contains("Published apps with broken stream references: 1", lines);
            Assert.Equal(12, lines.Count(x => x.EndsWith(": 0")));
            Assert.StartsWith("For more info", lines.Last());
            var log = LogOf("DataStructureChecker_");
            Assert.Contains(OrphanObject.ToString(), log);
            Assert.Contains(StreamlessApp.ToString(), log);
            Assert.DoesNotContain(OwnedObject.ToString(), log);
        }

        [Fact]
        public void DuplicatedUsersAreListed()
        {
            var users = DuplicatedUserHandler.GetAll(Qsr(), _dir);

            Assert.Equal(new[] { Keep, Drop }, users.Select(x => x.ID));
            Assert.All(users, x => Assert.Equal("DIR", x.UserDirectory));
            Assert.Contains("Number of Users returned from the database: 2", LogOf("DuplicatedUsers_"));
        }

        [Fact]
        public void MergeLeavesOneUserAndMovesItsReferences()
        {
            // The dictionary key is the user to keep and the value is the user to drop. Afterwards
            // Users holds Keep and Other, both AppObjects and the segment are owned by Keep, and
            // no duplicates remain for GetAll to find.
            DuplicatedUserHandler.Merge(Qsr(), new Dictionary<Guid, Guid> { { Keep, Drop } });

            Assert.Equal(new object[] { Keep, Other }.OrderBy(x => x), Column(@"SELECT ""ID"" FROM ""Users""").OrderBy(x => x));
            Assert.Equal(new object[] { Keep, Keep }, Column(@"SELECT ""Owner_ID"" FROM ""AppObjects"""));
            Assert.Equal(new object[] { Keep }, Column(@"SELECT ""Owner_ID"" FROM ""AppDataSegments"""));
            Assert.Empty(DuplicatedUserHandler.GetAll(Qsr(), _dir));
        }

        [Fact]
        public void ServiceClusterRoundTripsAFolderChange()
        {
            // Setting one folder to NULL shows that a null column can be read. The apostrophe in
            // the new path must survive the write and the read back, while the other folders stay
            // unchanged.
            TestServer.Sql(_database, @"UPDATE ""ServiceClusterSettingsSharedPersistenceProperties"" SET ""Connector32RootFolder"" = NULL");
            var cluster = ServiceClusterEditor.GetServiceCluster(Qsr(), true);
            Assert.Equal(@"\\fs\Sense\Apps", cluster.AppFolder);

            cluster.AppFolder = @"\\fs\O'Brien\Apps";
            ServiceClusterEditor.SetServiceCluster(Qsr(), cluster);

            var read = ServiceClusterEditor.GetServiceCluster(Qsr(), true);
            Assert.Equal(@"\\fs\O'Brien\Apps", read.AppFolder);
            Assert.Equal(@"\\fs\Sense", read.RootFolder);
        }

        [Fact]
        public void RemoveOldAppBinariesDeletesTheFilesOfDeletedAndUnknownApps()
        {
            var apps = Path.Combine(_dir, "Apps");
            Directory.CreateDirectory(apps);
            var unknown = Guid.NewGuid();
            // The files are named for the live app, the deleted app, an unknown id with a .lock
            // extension, and readme.txt. Only the live app's file and readme.txt should remain.
            foreach (var name in new[] { LiveApp + "", DeletedApp + "", unknown + ".lock", "readme.txt" })
                File.WriteAllText(Path.Combine(apps, name), "");

            var lines = RemoveOldAppBinaries.Execute(Qsr(), true, _dir, apps);

            Assert.Equal(2, lines.Count);
            Assert.Equal(new[] { LiveApp + "", "readme.txt" }, Directory.GetFiles(apps).Select(Path.GetFileName).OrderBy(x => x));
            Assert.Contains(DeletedApp + " was deleted.", LogOf("RemoveOldAppBinaries_"));
        }

        // The log folder: lines stamped 08:00, 09:30, 09:45 and 12:00 on 5 March 2024.

        private string WriteLogFolder()
        {
            // The Engine file holds four lines stamped with the format yyyyMMddTHHmmss.fff, then a
            // level and a message separated by tabs, and is last written at 12:00 on 5 March 2024.
            // Old.txt is last written on 1 January 2023, outside both windows used by the tests.
            var logs = Path.Combine(_dir, "Log");
            Directory.CreateDirectory(Path.Combine(logs, "Engine"));
            var file = Path.Combine(logs, "Engine", "System_Engine.txt");
            File.WriteAllLines(file, new[] { "20240305T080000.000\tERROR\tearly", "20240305T093000.000\tERROR\tinside", "20240305T094500.000\tINFO\tinside", "20240305T120000.000\tERROR\tlate" });
            File.SetLastWriteTime(file, new DateTime(2024, 3, 5, 12, 0, 0));
            var old = Path.Combine(logs, "Old.txt");
            File.WriteAllText(old, "20230101T000000.000\tERROR\told");
            File.SetLastWriteTime(old, new DateTime(2023, 1, 1));
            return logs;
        }

        [Fact]
        public void LogFetcherReturnsOnlyTheErrorsInsideAShortWindow()
        {
            // The window is 09:00 to 10:00 on 5 March with the filter Error. The 09:30 ERROR line
            // passes. The 09:45 INFO line fails the filter, and the 08:00 and 12:00 lines fall
            // outside the window. The kept line is written out in lower case.
            var lines = LogFetcher.Execute("2024-03-05", "2024-03-05", "09", "00", "00", "10", "00", "00", WriteLogFolder(), new List<string> { "Error" }, _dir);

            Assert.Contains(lines, x => x.StartsWith("Logs are now fetched"));
            Assert.Equal(new[] { "20240305t093000.000\terror\tinside" }, File.ReadAllLines(Path.Combine(_dir, "FetchLogsWithinTimeframe.log")));
        }

        [Fact]
        public void LogFetcherCopiesTheFilesOfAWindowOfDays()
        {
            // A span of days from 1 to 10 March, with all times zero and no filter, copies only
            // System_Engine.txt. Old.txt, last written in 2023, is not copied.
            var lines = LogFetcher.Execute("2024-03-01", "2024-03-10", "00", "00", "00", "00", "00", "00", WriteLogFolder(), new List<string>(), _dir);

            Assert.Single(lines);
            Assert.Equal(new[] { "System_Engine.txt" }, Directory.GetFiles(Path.Combine(_dir, "FetchLogsBetweenTwoDates")).Select(Path.GetFileName));
        }
    }
}
