/*
 * Drives TelsaRex end to end. Each test builds its own Site, installs it and runs TelsaRex as a
 * child process with arguments from Arguments. It then checks the exit code, the files on disk,
 * the rows in QSR and the order of TelsaRex's log messages through AssertInOrder. Disposing each
 * Site at the end of its using block stops its services and drops QSR, so the tests share no
 * database state. The last test calls BackupUtil in-process against a QSR built by hand from the
 * installer's schema.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using TelsaRex.Util;
using Xunit;

namespace TelsaRex.Tests
{
    /// <summary>
    /// Backup, database cleanup and restore through TelsaRex's Main, each on a stand-in site of its
    /// own (see Site), as a user runs them; and the custom app folder the backup reads from QSR.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Appends the site's database host, port and password after the caller's own flags, so
        /// every run reaches that site's database; for example Arguments(site, "-cleanDbOnly")
        /// gives four arguments, with "-cleanDbOnly" first.
        /// </summary>
        private static string[] Arguments(Site site, params string[] args) =>
            args.Concat(new[] { "-databaseHostName=" + site.Host, "-databasePort=" + site.Port, "-databasePassword=" + site.Password }).ToArray();

        /// <summary>
        /// Each part must be found at or after the index where the previous part matched, compared
        /// ordinally, so a part that is present only earlier in the text fails the test.
        /// </summary>
        private static void AssertInOrder(string text, params string[] parts)
        {
            var at = 0;
            foreach (var part in parts)
            {
                // The search starts at the previous match's index rather than past its end, so one
                // occurrence can satisfy two equal consecutive parts; the failure message carries
                // the whole text.
                at = text.IndexOf(part, at, StringComparison.Ordinal);
                Assert.True(at >= 0, "'" + part + "' is missing or out of order in:" + Environment.NewLine + text);
            }
        }

        [Fact]
        public void BackupCopiesTheSiteIntoATimestampedFolderBetweenStoppingAndStartingTheServices()
        {
            using (var site = new Site())
            {
                site.Install();
                site.StartServices();
                // Services are started first, so the backup runs against a site that is up; exit
                // code 0 is required before the backup folder is inspected.
                Assert.Equal(0, site.TelsaRex(null, Arguments(site, "-backup", "-f", "-path=" + site.Backups, "-certificatePassword=pfx-secret", "-supportingContentLocation=" + site.Support)));

                // Backup calls Single on the folders matching the backup pattern, so it throws if
                // this site holds none or more than one.
                var backup = site.Backup();
                // Paths are relative to the backup folder and cover the share, the logs, the
                // supporting content and the three exported certificates.
                foreach (var file in new[] { "Apps/" + Site.App1, "Apps/" + Site.App2, "AppContent/ac.txt", "Content/c.txt", "Extensions/ext/ext.js", "Logs/Repository.log",
                    "Logs/Engine.log", "ArchivedLogs/old.log", "SupportingContent/s.txt", "Certificate/root.pfx", "Certificate/service.pfx", "Certificate/client.pfx" })
                    Assert.True(File.Exists(Path.Combine(backup, file)), file + " is not in the backup");
                var configuration = File.ReadAllText(Path.Combine(backup, "Configuration.json"));
                // Configuration.json is matched as raw text, so each entry must appear in exactly
                // this compact key/value JSON form.
                foreach (var entry in new[] { "{\"Key\":\"Hostname\",\"Value\":\"localhost\"}", "{\"Key\":\"SenseVersion\",\"Value\":\"2.0.1.0\"}", "{\"Key\":\"PostgreSQLVer\",\"Value\":\"15\"}" })
                    Assert.Contains(entry, configuration);
                // pg_restore --list reads only the dump's table of contents, which shows that the
                // Apps table data was dumped into Database/QSR_backup.
                Assert.Contains("TABLE DATA public Apps", Site.Exec("/usr/lib/postgresql/15/bin/pg_restore", "--list \"" + Path.Combine(backup, "Database", "QSR_backup") + "\""));
                // Services are stopped in one order and started in the reverse order, and the
                // database is backed up only after the repository service is down.
                AssertInOrder(site.Log(), "Migration service stopped", "Printing service stopped", "Scheduler service stopped", "Proxy service stopped",
                    "Engine service stopped", "Repository service stopped", "Database backed up", "Starting repository service", "Starting engine service",
                    "Starting proxy service", "Starting scheduler service", "Starting printing service", "Starting migration service", "All services started for localhost");
            }
        }

        [Fact]
        public void BackupThatFailsAfterStoppingTheServicesStartsThemAgain()
        {
            using (var site = new Site())
            {
                site.Install();
                // The supporting-content folder does not exist, so the backup must fail; only a
                // non-zero exit code is required.
                Assert.NotEqual(0, site.TelsaRex(null, Arguments(site, "-backup", "-f", "-path=" + site.Backups, "-certificatePassword=pfx-secret", "-supportingContentLocation=" + Path.Combine(site.Root, "missing"))));
                // The failure about the supporting content comes after the services were stopped,
                // and every service is restarted before the controllers are freed.
                AssertInOrder(site.Log(), "Repository service stopped", "Supporting content directory", "Starting repository service", "Starting migration service", "All service controllers freed");
            }
        }

        [Fact]
        public void CleanDbOnlyEmptiesTheRepositoryDatabaseWhileTheServicesAreStoppedAndStartsThemAgainOnAFailure()
        {
            using (var site = new Site())
            {
                site.Install();
                Assert.Equal(0, site.TelsaRex(null, Arguments(site, "-cleanDbOnly")));
                // Install inserted two rows, so a count of zero shows the cleanup emptied the
                // table.
                Assert.Equal(0L, site.Sql("QSR", "SELECT count(*) FROM \"Apps\""));
                AssertInOrder(site.Log(), "Repository service stopped", "Database cleaned", "Starting repository service");

                // Deleting the one CleanDb.sql under the system root makes the second cleanup
                // throw; Single fails the test if there are zero or several copies.
                File.Delete(Directory.GetFiles(site.SystemRoot, "CleanDb.sql", SearchOption.AllDirectories).Single());
                Assert.Equal(1, site.TelsaRex(null, Arguments(site, "-cleanDbOnly")));
                // Log concatenates the files oldest first, so the first run's "Database cleaned"
                // comes before the second run's stop, failure and restart messages.
                AssertInOrder(site.Log(), "Database cleaned", "Repository service stopped", "cleanup process has thrown", "Starting repository service", "Starting migration service");
            }
        }

        [Fact]
        public void RestoreReinstallsTheSiteAndBringsBackWhatABackupWithCleanDbHeld()
        {
            using (var site = new Site())
            {
                site.Install();
                site.StartServices();
                // The backup is run with -cleanDb, so Apps is empty afterwards and the later
                // restore must bring both rows back from the dump.
                Assert.Equal(0, site.TelsaRex(null, Arguments(site, "-b", "-f", "-cleanDb", "-path=" + site.Backups, "-certificatePassword=pfx-secret", "-supportingContentLocation=" + site.Support)));
                Assert.Equal(0L, site.Sql("QSR", "SELECT count(*) FROM \"Apps\""));
                // These files are deleted after the backup, and the restore must put each one
                // back.
                var lost = new[] { Path.Combine(site.Share, "Apps", Site.App2), Path.Combine(site.Share, "StaticContent", "Extensions", "ext", "ext.js"), Path.Combine(site.Support, "s.txt") };
                Array.ForEach(lost, File.Delete);
                // The supporting-content folder itself is removed as well, yet s.txt is required
                // back inside it.
                Directory.Delete(site.Support);
                var backup = site.Backup();

                // The two "y" lines answer TelsaRex's prompts on standard input, so the run does
                // not wait on the console.
                Assert.Equal(0, site.TelsaRex("y\ny\n", Arguments(site, "-r", "-installLocalDb=true", "-path=" + backup, "-installer=" + Site.InstallerFolder,
                    "-certificatePassword=pfx-secret", "-rootPath=" + site.Share, "-u=DOMAIN\\user", "-p=user-secret")));
                // Both rows that Install inserted are back, so the dump taken before -cleanDb
                // emptied the table is what was restored.
                Assert.Equal(2L, site.Sql("QSR", "SELECT count(*) FROM \"Apps\""));
                foreach (var file in lost.Append(Path.Combine(site.SystemRoot, "ProgramData", "Garvovex", "Sense", "Log", "Engine.log")))
                    Assert.True(File.Exists(file), file + " is not back");
                AssertInOrder(site.Log(), "Uninstaller called", "Installer called", "Restoring root certificate", "Database restore complete", "All services started for localhost");
                // The services stand-in keeps the certificates in the stores only when all three are there with their keys.
                site.StartServices();
                // Thumbprints of the three certificates in the backup, read with the password they
                // were exported with.
                var saved = new[] { "root", "service", "client" }.Select(n => new X509Certificate2(Path.Combine(backup, "Certificate", n + ".pfx"), "pfx-secret").Thumbprint);
                // Searches the machine Trust and My stores and the user My store; only
                // certificates carrying this extension count, so other certificates in the stores
                // are ignored.
                var stored = new[] { Path.Combine(site.Stores, "certs", "Trust"), Path.Combine(site.Stores, "certs", "My"), Path.Combine(site.UserStores, "certs", "My") }
                    .SelectMany(folder => Directory.GetFiles(folder, "*.cer")).Select(file => new X509Certificate2(file))
                    .Where(certificate => certificate.Extensions["1.3.6.1.5.5.7.13.3"] != null).Select(certificate => certificate.Thumbprint);
                // Both sides are sorted, so the stores must hold exactly the three backed-up
                // certificates, in any order.
                Assert.Equal(saved.OrderBy(t => t), stored.OrderBy(t => t));
            }
        }

        [Fact]
        public void CustomAppFolderIsTheCentralNodes()
        {
            using (var site = new Site())
            {
                // No site is installed; QSR is created from the installer's schema, with two nodes
                // each linked to its own engine settings row.
                site.Sql("postgres", "CREATE DATABASE \"QSR\"");
                site.Sql("QSR", File.ReadAllText(Path.Combine(Site.InstallerFolder, "QsrSchema.sql")));
                Guid central = Guid.NewGuid(), settings = Guid.NewGuid(), rim = Guid.NewGuid(), rimSettings = Guid.NewGuid();
                // The rim settings row is inserted first, so a lookup that just took the first row
                // would return the wrong path.
                site.Sql("QSR", "INSERT INTO \"EngineServiceSettings\" VALUES (@p0, '/rim-apps')", rimSettings);
                site.Sql("QSR", "INSERT INTO \"EngineServiceSettings\" VALUES (@p0, '/central-apps')", settings);
                site.Sql("QSR", "INSERT INTO \"ServerNodeConfigurations\" (\"ID\", \"Name\", \"HostName\", \"IsCentral\") VALUES (@p0, 'central', 'central', true)", central);
                site.Sql("QSR", "INSERT INTO \"ServerNodeConfigurations\" (\"ID\", \"Name\", \"HostName\", \"IsCentral\") VALUES (@p0, 'rim', 'rim', false)", rim);
                site.Sql("QSR", "INSERT INTO \"EngineServices\" VALUES (@p0, @p1, @p2)", Guid.NewGuid(), rim, rimSettings);
                site.Sql("QSR", "INSERT INTO \"EngineServices\" VALUES (@p0, @p1, @p2)", Guid.NewGuid(), central, settings);
                // The connection settings are assigned before SetConnectionString is called, and
                // the configuration path points into the site's root.
                var util = new BackupUtil { IsBackup = true, DatabaseHostName = site.Host, DatabasePort = site.Port, DatabasePassword = site.Password };
                util.SetConnectionString();
                util.FileManager.ConfigurationFileFullPath = Path.Combine(site.Root, "Configuration.json");
                Assert.Equal("/central-apps", util.FileManager.CheckForCustomAppLocation(util));
            }
        }
    }
}
