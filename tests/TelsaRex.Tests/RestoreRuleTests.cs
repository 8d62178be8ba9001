/*
 * Tests the restore checks directly on a backup folder laid out in temp, without a site or a
 * running program. The constructor creates the backup's subfolders and one supporting-content
 * file, and it silences console output. Record appends key/value lines to the backup's
 * Configuration.json. Dispose puts the console streams back and deletes the folder. The nested
 * Restore class reaches private RestoreUtil methods by name through reflection, so a renamed
 * method fails only when Call runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using TelsaRex.Util;
using Xunit;

namespace TelsaRex.Tests
{
    /// <summary>
    /// The checks and placements a restore rests on, on a backup set made up here; none needs the
    /// database or a site.
    /// </summary>
    public class RestoreRuleTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own random folder.
        /// </summary>
        private readonly string _backup = Path.Combine(Path.GetTempPath(), "telsarex-backup-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The real console streams are saved before the constructor and tests replace them, so
        /// Dispose can put them back.
        /// </summary>
        private readonly TextWriter _console = Console.Out;
        private readonly TextReader _input = Console.In;

        public RestoreRuleTests()
        {
            Console.SetOut(new StringWriter());
            foreach (var folder in new[] { "Certificate", "Database", "Logs", "Apps", "AppContent", "Content", "Extensions", "ArchivedLogs", "SupportingContent" })
                Directory.CreateDirectory(Path.Combine(_backup, folder));
            // This is the one file the supporting-content test expects to see copied.
            File.WriteAllText(Path.Combine(_backup, "SupportingContent", "s.txt"), "s");
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            Console.SetIn(_input);
            Directory.Delete(_backup, true);
        }

        /// <summary>
        /// Each call appends one line: the {"Key":...,"Value":...} object that JsonConvert writes
        /// for a KeyValuePair, the same shape the backup test finds in Configuration.json.
        /// </summary>
        private void Record(string key, string value) =>
            File.AppendAllText(Path.Combine(_backup, "Configuration.json"), JsonConvert.SerializeObject(new KeyValuePair<string, string>(key, value)) + Environment.NewLine);

        [Fact]
        public void BackupOfAnotherSenseVersionIsRefusedBeforeTheUninstall()
        {
            Record("Hostname", "localhost");
            Record("SenseVersion", "1.9.0.0");
            // Two answers on standard input for Main's prompts, so it does not block on the
            // console.
            Console.SetIn(new StringReader("y\ny\n"));
            // ThrowsAny accepts any exception type, since the test pins only the message.
            var ex = Assert.ThrowsAny<Exception>(() => Program.Main(new[] { "-restore", "-installLocalDb=true", "-databaseHostName=localhost", "-path=" + _backup,
                "-installer=" + Site.InstallerFolder, "-u=DOMAIN\\user", "-p=user-secret" }));
            Assert.Contains("Version mismatch", ex.Message);
        }

        [Fact]
        public void BackupOfAnotherPostgreSqlVersionIsRefused()
        {
            Record("PostgreSQLVer", "9.6");
            // Invoke wraps the method's exception in TargetInvocationException, so the message is
            // read from InnerException.
            var ex = Assert.Throws<TargetInvocationException>(() => new Restore(_backup) { PostgreSqlVersion = "15" }.Call("VerifyPostgreSqlVersion"));
            Assert.Contains("PostgreSQL version mismatch", ex.InnerException.Message);
        }

        [Fact]
        public void SupportingContentGoesToTheGivenFolderOrIntoAnOriginalThatExists()
        {
            var original = Directory.CreateDirectory(Path.Combine(_backup, "original")).FullName;
            var given = Path.Combine(_backup, "given");
            Record("SupportingContent", original);
            // With a given location, the content goes there even though the recorded original
            // exists; without one, the next call puts it into the recorded original folder.
            new Restore(_backup) { SupportingContentLocationPath = given }.Call("RestoreSupportingContent");
            Assert.True(File.Exists(Path.Combine(given, "s.txt")));
            new Restore(_backup).Call("RestoreSupportingContent");
            Assert.True(File.Exists(Path.Combine(original, "s.txt")));
        }

        /// <summary>A restore whose backup set is the one made up here.</summary>
        private sealed class Restore : RestoreUtil
        {
            public Restore(string backup)
            {
                // Points the restore at this backup's SupportingContent folder and at the
                // Configuration.json that Record writes.
                SupportingContentBackupLocation = Path.Combine(backup, "SupportingContent");
                FileManager.ConfigurationFileFullPath = Path.Combine(backup, "Configuration.json");
            }

            /// <summary>
            /// Looks up a non-public instance method declared on RestoreUtil and invokes it on this
            /// instance with no arguments.
            /// </summary>
            public void Call(string method) => typeof(RestoreUtil).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
        }
    }
}
