/*
 * Points PostgreSqlCommander's static connection settings at the test server, then for each test
 * rebuilds QSR with one table per entry in Tables. Each table holds a single row whose Name is the
 * table name and whose ID is kept in _ids at the same index. The tests use DatabaseModifier
 * against that data, with a snapshot file in a per-test temp folder. Dispose clears Npgsql's
 * connection pools before dropping QSR, then removes the folder.
 */
using System;
using System.IO;
using Garvovex.Backend.Test.Support.Database;
using Npgsql;
using Xunit;

namespace Garvovex.Backend.Test.Support.Tests
{
    /// <summary>
    /// The repository database helpers against a QSR of the test's own (the name the helpers use),
    /// made afresh on TEST_PGHOST/TEST_PGPORT with TEST_PGPASSWORD and dropped after each test.
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary> Entity names and the tables they pluralise to; each table has one row named after it. </summary>
        private static readonly string[][] Tables =
        {
            new[] { "App", "Apps" }, new[] { "ContentLibrary", "ContentLibraries" },
            new[] { "AppSeedInfo", "AppSeedInfoes" }, new[] { "EngineServiceSettings", "EngineServiceSettings" }
        };

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "qsr_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// _ids[i] is the ID of the one row in table Tables[i][1].
        /// </summary>
        private readonly Guid[] _ids = new Guid[Tables.Length];

        public DatabaseTests()
        {
            PostgreSqlCommander.HostName = TestServer.Host;
            PostgreSqlCommander.Port = TestServer.Port;
            PostgreSqlCommander.Password = TestServer.Password;
            Directory.CreateDirectory(_dir);

            TestServer.Sql("postgres", "DROP DATABASE IF EXISTS \"QSR\" WITH (FORCE)");
            TestServer.Sql("postgres", "CREATE DATABASE \"QSR\"");
            for (var i = 0; i < Tables.Length; i++)
            {
                _ids[i] = Guid.NewGuid();
                TestServer.Sql("QSR", $"CREATE TABLE \"{Tables[i][1]}\" (\"ID\" uuid PRIMARY KEY, \"Name\" text NOT NULL)");
                TestServer.Sql("QSR", $"INSERT INTO \"{Tables[i][1]}\" VALUES (@p0, @p1)", _ids[i], Tables[i][1]);
            }
        }

        public void Dispose()
        {
            // Pooled connections to QSR are cleared first, and WITH (FORCE) ends any other
            // sessions, so the drop can go through.
            NpgsqlConnection.ClearAllPools();
            TestServer.Sql("postgres", "DROP DATABASE IF EXISTS \"QSR\" WITH (FORCE)");
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ARowChangedByTheModifierIsBroughtBackByASnapshot()
        {
            var modifier = new DatabaseModifier();
            var snapshot = Path.Combine(_dir, "QSR.bak");
            var app = _ids[0].ToString();

            Assert.True(PostgreSqlCommander.CreateSnapshot(snapshot));
            // The new value holds an apostrophe, which UpdateEntity must store as given for the
            // next assertion to pass; the lookup takes the entity name App, not the table name.
            Assert.True(modifier.UpdateEntity(app, "App", "Name", "It's changed"));
            Assert.Equal("It's changed", modifier.GetValueFromTableColumn("App", "ID", app, "Name"));
            Assert.True(PostgreSqlCommander.RestoreSnapshot(snapshot));

            // After the restore, Name is back to its seeded value, the table name Apps.
            Assert.Equal("Apps", modifier.GetValueFromTableColumn("App", "ID", app, "Name"));
        }

        [Fact]
        public void EntityNamesArePluralisedToTheirTables()
        {
            var modifier = new DatabaseModifier();
            for (var i = 0; i < Tables.Length; i++)
                Assert.Equal(new[] { _ids[i] }, modifier.SearchForGuidsInTable(Tables[i][0], Tables[i][1].Substring(0, 4) + "%", "Name"));
        }
    }
}
