/*
 * Runs Program.Main end to end for help, argument errors and the checks before a backup, and reads
 * what it prints from a StringWriter set as console output in the constructor. Every case here
 * expects exit code 1, including help and a backup declined at the prompt. Console and the Logger
 * singleton are process-wide, so the assembly attribute below turns off parallel test runs, and
 * Dispose restores the saved output and input.
 */
using System;
using System.IO;
using TelsaRex.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelsaRex.Tests
{
    /// <summary>
    /// The jobs of the start (help, argument errors, the checks before a backup) run through Main,
    /// with the console captured.
    /// </summary>
    public class StartTests : IDisposable
    {
        private readonly StringWriter _output = new StringWriter();
        private readonly TextWriter _console = Console.Out;
        private readonly TextReader _input = Console.In;

        public StartTests()
        {
            Console.SetOut(_output);
            // Silence is reset because a forced backup in another test can leave the shared logger
            // silenced, which would leave the captured output empty.
            Logger.Instance().SetSilence(false);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            Console.SetIn(_input);
        }

        [Fact]
        public void HelpIsPrintedAndCountsAsNonZero()
        {
            // -h ends with 1, so a caller cannot tell help from a failure by the exit code alone.
            Assert.Equal(1, Program.Main(new[] { "-h" }));
            Assert.Contains("SYNOPSIS:", _output.ToString());
        }

        [Fact]
        public void UnknownSwitchIsReportedThenHelpIsPrinted()
        {
            // The unknown switch is reported without its leading dash, and the help text follows
            // the error.
            Assert.Equal(1, Program.Main(new[] { "-backup", "-colour=red" }));
            Assert.Contains("Invalid argument = colour", _output.ToString());
            Assert.Contains("SYNOPSIS:", _output.ToString());
        }

        [Fact]
        public void MissingDatabaseHostNameIsRefused()
        {
            Assert.Equal(1, Program.Main(new[] { "-backup", "-path=" + Path.GetTempPath() }));
            Assert.Contains("databaseHostName not specified", _output.ToString());
        }

        [Theory]
        [InlineData("80", "not within the valid range: 1024-49151")]
        [InlineData("port", "is not a valid number")]
        public void PortOutsideRangeIsRefused(string port, string error)
        {
            // -b is accepted in place of -backup; 80 falls below the lower bound of 1024 and
            // 'port' fails to parse, and each gets its own message.
            Assert.Equal(1, Program.Main(new[] { "-b", "-databaseHostName=localhost", "-databasePort=" + port }));
            Assert.Contains(error, _output.ToString());
        }

        [Fact]
        public void ValidBackupLineReachesTheConfirmationPrompt()
        {
            // The scripted answer n declines the confirmation, so Main returns 1 after printing
            // the prompt.
            Console.SetIn(new StringReader("n" + Environment.NewLine));
            // 1024 is the lowest port the range check accepts.
            var code = Program.Main(new[] { "-b", "-databaseHostName=localhost", "-databasePort=1024", "-path=" + Path.GetTempPath() });
            Assert.Equal(1, code);
            Assert.Contains("Backup destination location=" + Path.GetTempPath(), _output.ToString());
            Assert.Contains("Are you sure you want to continue? [y/n]", _output.ToString());
        }

        [Fact]
        public void BackupPathThatDoesNotExistEndsBeforeThePrompt()
        {
            // A fresh GUID under the temp folder gives a path that does not exist.
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Assert.Equal(1, Program.Main(new[] { "-backup", "-databaseHostName=localhost", "-path=" + missing }));
            Assert.Contains("Base directory " + missing + " does not exist", _output.ToString());
            Assert.DoesNotContain("Are you sure", _output.ToString());
        }

        [Fact]
        public void UnknownOrMissingJobSwitchIsRefused()
        {
            // Neither an empty line nor a line with no job switch names a job.
            Assert.Equal(1, Program.Main(new string[0]));
            Assert.Equal(1, Program.Main(new[] { "-path=/tmp" }));
            Assert.Contains("Error: Invalid argument specified", _output.ToString());
        }

        [Fact]
        public void RestoreNeedsInstallLocalDb()
        {
            Assert.Equal(1, Program.Main(new[] { "-restore", "-databaseHostName=localhost" }));
            Assert.Contains("installLocalDb not specified", _output.ToString());
        }
    }
}
