/*
 * Checks how CommandArgumentValidator turns a command line into a CommonUtil, calling
 * DetectJobType and then ProcessArguments, the order Main is described as using. The constructor
 * swaps console output for a throwaway StringWriter. Dispose puts the saved writer back and clears
 * the logger's silence, because -f on a backup leaves that shared singleton silenced for later
 * tests.
 */
using System;
using System.IO;
using TelsaRex.Util;
using Xunit;

namespace TelsaRex.Tests
{
    /// <summary>
    /// The argument rules the jobs rest on, through CommandArgumentValidator as Main calls it.
    /// </summary>
    public class ArgumentTests : IDisposable
    {
        private readonly TextWriter _console = Console.Out;

        public ArgumentTests()
        {
            Console.SetOut(new StringWriter());
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            Logger.Instance().SetSilence(false);
        }

        private static CommonUtil Process(bool backup, params string[] args)
        {
            var validator = new CommandArgumentValidator();
            // DetectJobType gets only the job switch; ProcessArguments then gets the remaining
            // arguments, with IsBackup set to match.
            validator.DetectJobType(new[] { backup ? "-backup" : "-restore" });
            return validator.ProcessArguments(args, new CommonUtil { IsBackup = backup });
        }

        [Fact]
        public void ForceSilencesABackupOnly()
        {
            Process(true, "-f", "-databaseHostName=h");
            Assert.True(Logger.Instance().GetSilence());
            // A restore with -f leaves silence off; installLocalDb is given because a restore
            // without it is refused (see RestoreNeedsInstallLocalDb).
            Process(false, "-f", "-databaseHostName=h", "-installLocalDb=false");
            Assert.False(Logger.Instance().GetSilence());
        }

        [Fact]
        public void DatabasePortDefaultsTo4432()
        {
            var util = Process(true, "-databaseHostName=h");
            util.SetConnectionString();
            Assert.Contains("Port=4432;", util.ConnectionString);
        }

        [Fact]
        public void ValuesAreSplitAtTheFirstEqualsSignAndSwitchesNeedAFlagCharacter()
        {
            // -path=/a=b keeps everything after the first '=', '/' serves as a flag character like
            // '-', an argument with neither is dropped so DatabasePassword stays null, and TRUE is
            // read as true.
            var util = Process(false, "-path=/a=b", "/installdir=/opt", "databasePassword=ignored", "-databaseHostName=h", "-installLocalDb=TRUE");
            Assert.Equal("/a=b", util.LocationPath);
            Assert.Equal(Path.Combine("/opt", "Garvovex\\Sense"), util.CustomInstallationPath);
            Assert.Null(util.DatabasePassword);
            Assert.True(util.InstallLocalDb);
        }
    }
}
