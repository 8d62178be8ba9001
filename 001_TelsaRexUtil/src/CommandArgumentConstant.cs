/*
 * Holds the command-line switch names and removes the single prefix character that marks an
 * argument as a switch.
 */
using System.Linq;

namespace TelsaRex.Util
{
    internal static class CommandArgumentConstant
    {
        // Flags
        public const string FlagChars = "-/";
        public const string Backup = "backup";
        public const string Restore = "restore";
        public const string SupportingContentLocation = "supportingContentLocation";
        public const string Location = "path";
        public const string UsernameWithDomain = "u";
        public const string Ver = "ver";
        public const string UserPassword = "p";
        public const string CertificatePassword = "certificatePassword";
        public const string DatabaseHostName = "databaseHostName";
        public const string DatabasePort = "databasePort";
        public const string DatabasePassword = "databasePassword";
        public const string ShareRootPath = "rootPath";
        public const string Force = "f";
        public const string Trace = "t";

        public const string SenseInstallerLocation = "installer";
        public const string CustomInstallationPath = "installdir";

        public const string CleanDb = "cleanDb";
        public const string CleanDbOnly = "cleanDbOnly";

        public const string SkipLogs = "skipLogs";

        public const string Quiet = "quiet";
        public const string InstallLocalDb = "installLocalDb";
        /// <summary>
        /// Removes one leading dash or slash in place through ref and returns whether it did. Null
        /// or empty returns false with arg unchanged. Only the first character is checked, so --f
        /// becomes -f, and a plain f returns false unchanged.
        /// </summary>
        public static bool StripFlagChar (ref string arg)
        {
            if (string.IsNullOrEmpty(arg))
            {
                return false;
            }

            var firstChar = arg[0];
            var strip = FlagChars.Any(ch => ch == firstChar);
            if (strip)
            {
                arg = arg.Substring(1);
            }
            return strip;
        }
    }
}
