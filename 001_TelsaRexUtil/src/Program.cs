using System;
using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TelsaRex.Tests")]

namespace TelsaRex.Util
{
    internal static class Program
    {
        /// <summary>
        /// Job types from DetectJobType: 1 backup, 2 restore, 3 database cleanup only. The exit
        /// code is 0 when the job succeeded and 1 otherwise, help included.
        /// </summary>
        public static int Main(string[] args)
        {
            var validator = new CommandArgumentValidator();
            int job;
            // The validator reports an argument mistake (with help where it prints help) and then
            // throws; the job stops there.
            try
            {
                if (validator.CheckAndProcessFirstArg(args) != 0)
                {
                    return 1;
                }
                job = validator.DetectJobType(args);
            }
            catch (InvalidOperationException)
            {
                return 1;
            }
            CommonUtil util = job == 2 ? new RestoreUtil { InstallerManager = new GarvovexSenseInstallerManager() } : (CommonUtil)new BackupUtil();
            util.IsBackup = job == 1;
            util.CleanDbOnly = job == 3;
            try
            {
                util = validator.ProcessArguments(args.Skip(1), util);
                // The path, installer and confirmation checks belong to backup and restore only.
                if (job != 3 && !validator.ValidateArgumentsAndNofity(util, job == 1))
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                return 1;
            }
            var done = job == 1 ? ((BackupUtil)util).DoBackup() : job == 2 ? ((RestoreUtil)util).DoRestore() : util.DoDbCleanOnly();
            return done ? 0 : 1;
        }
    }
}
