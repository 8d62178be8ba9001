/*
 * Turns command-line arguments into settings on a CommonUtil, checks them, reports them and asks
 * the operator to confirm before a backup, restore or database clean. DetectJobType maps the first
 * argument to a job code, and CheckAndProcessFirstArg handles an empty or help request.
 * ProcessArguments then feeds each name=value pair to InternalProcessArguments and checks
 * mandatory values. ValidateArgumentsAndNofity checks directories, prints what was given, and
 * returns the operator's yes/no answer. The shared _logger field is assigned only in DetectJobType
 * and PrintInvalidArgumentSpecified, so one of them must run before the other public methods use
 * it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TelsaRex.Util
{
    // ReSharper disable once InconsistentNaming
    internal class CommandArgumentValidator
    {
        /// <summary>
        /// Singleton logger, fetched through Logger.Instance() in DetectJobType or
        /// PrintInvalidArgumentSpecified; it stays null until one of those runs.
        /// </summary>
        private Logger _logger;
        /// <summary>
        /// Version text shown in the start banner written by ValidateArgumentsAndNofity.
        /// </summary>
        private const string TelsaRexInternalVersion = "1.3.0.0";

        /// <summary>
        /// Returns false after logging an error when LocationPath is not an existing directory;
        /// Directory.Exists also gives false for a null or empty path or when the directory cannot
        /// be read.
        /// </summary>
        private bool CheckBasePath(CommonUtil util)
        {
            if (!Directory.Exists(util.LocationPath))
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Base directory {0} does not exist or insufficient permissions to read directory",
                        util.LocationPath));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same check as CheckBasePath, but for the installer directory; it is reached only on the
        /// restore branch of ValidateArgumentsAndNofity.
        /// </summary>
        private bool CheckInstaller(CommonUtil util)
        {
            if (!Directory.Exists(util.SenseInstallerPath))
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "Error: Garvovex Sense software installer directory {0} does not exist or insufficient permissions to read directory",
                        util.SenseInstallerPath));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only writes warnings and never stops the run. If either the user or the password is
        /// missing, it warns about missing credentials. If both are given, it checks only that the
        /// user name contains a backslash, so "alice" warns and "CORP\alice" does not.
        /// </summary>
        private void CheckUserAndPassword(CommonUtil util)
        {
            if (string.IsNullOrEmpty(util.UserWithDomain) || string.IsNullOrEmpty(util.UserPassword))
            {
                _logger.Log(false,
                     "Warning: Restore mode entered without user credentials. If the product has been installed with a username and password these credentials must be provided.\n");
                _logger.Log(false,
                     "If the sytem has been installed without username and password credentials this message can be ignored.\n");
            }
            else if (!string.IsNullOrEmpty(util.UserWithDomain))
            {
                if (util.UserWithDomain.IndexOf("\\", StringComparison.Ordinal) < 0)
                {
                    _logger.Log(false,
                        "Warning: Username does not seem to have a domain bound to it. Username should be provided according to \"DOMAIN\\USER\"");
                }
            }


        }

        /// <summary>
        /// Placeholder {0} receives the host name and {1} a newline. The message ends with the
        /// header for the argument list that CheckExcludedParametersAndPrepareForRun prints right
        /// after it.
        /// </summary>
        private void PrintStartMessage(bool backup, CommonUtil util)
        {
            string chosen = backup ? "You have chosen to backup" : "You have chosen to restore";
            string infoBackup = string.Format(CultureInfo.InvariantCulture, chosen +
                " Garvovex Sense on host {0}."
                + "{1}Backing up and restoring the software with its associated content is only supported on the same version of the software."
                + "{1}All Garvovex Sense services will be shutdown during this operation; the system will become inaccessible until the operation is finished."
                + "{1}{1}The following arguments have been specified:" + "{1}",
                util.GetLocalHostname(), Environment.NewLine);
            _logger.Log(false, infoBackup);
        }

        /// <summary>
        /// Prints LocationPath as a destination for a backup or as a source for a restore; only the
        /// wording differs.
        /// </summary>
        private void NotifyAboutBasePath(bool backup, CommonUtil util)
        {
            if (backup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "\tBackup destination location={0}", util.LocationPath), true);
            }
            else
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "\tSource directory path for restoration={0}",
                        util.LocationPath), true);
            }
        }

        /// <summary>
        /// Runs only when CheckExcludedParametersAndPrepareForRun found a missing value. A missing
        /// path, or a missing installer path during a restore, throws a plain Exception that leaves
        /// ValidateArgumentsAndNofity. Missing passwords are only listed, and missing supporting
        /// content only warns.
        /// </summary>
        private void HandleExcludedParameters(CommonUtil util)
        {
            string excludedParameters = Environment.NewLine + "The following arguments have not been specified:" + Environment.NewLine;
            _logger.Log(false, excludedParameters);
            if (string.IsNullOrEmpty(util.LocationPath))
            {
                _logger.Log(false, "The path argument is mandatory for both the backup and restore procedure. Closing process...");
                throw new Exception("The path argument is mandatory for both the backup and restore procedure. Closing process...");
            }
            if (string.IsNullOrEmpty(util.SenseInstallerPath) && !util.IsBackup)
            {
                _logger.Log(false, "\tSense installer.");
                _logger.Log(false, "Sense Installer argument is mandatory during a restore procedure. Closing process...");
                throw new Exception("Sense Installer argument is mandatory during a restore procedure. Closing process...");

            }
            if (string.IsNullOrEmpty(util.GetCertificatePassword()))
            {
                _logger.Log(false, "\tCertificate password");
            }
            if (string.IsNullOrEmpty(util.DatabasePassword))
            {
                _logger.Log(false, "\tDatabase password");
            }
            if (string.IsNullOrEmpty(util.SupportingContentLocationPath))
            {
                _logger.Log(false,
                     Environment.NewLine + "Warning: No supporting content directory provided. If no supporting content is intended " +
                    "this message can be ignored\n");
            }
        }

        /// <summary>
        /// Asks for the installer file name only when the logger is not silenced. Under silence,
        /// SenseInstallerExe and InstallerManager.SenseInstaller are left as they are.
        /// </summary>
        private void ManageSenseInstallerExecutable(CommonUtil util)
        {
            if (!_logger.GetSilence())
            {
                Console.WriteLine("Is the Garvovex Sense installer executable file named 'Garvovex_Sense_setup.exe'? [y/n]");
                bool dialogFlag;

                // Any answer other than y or n, including an empty line, reads again without
                // repeating the question.
                do
                {
                    string answerAboutExecutable = Console.ReadLine();
                    if (string.Equals(answerAboutExecutable, "y", StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.Log(false, "Setting Garvovex Sense installer executable name to default ('Garvovex_Sense_setup.exe')");
                        util.SenseInstallerExe = "Garvovex_Sense_setup.exe";
                        // The full installer path is the installer directory joined with a
                        // backslash and the file name, for example C:\inst and
                        // Garvovex_Sense_setup.exe giving C:\inst\Garvovex_Sense_setup.exe.
                        util.InstallerManager.SenseInstaller = util.SenseInstallerPath + "\\" + util.SenseInstallerExe;
                        break;
                    }

                    if (string.Equals(answerAboutExecutable, "n", StringComparison.OrdinalIgnoreCase))
                    {
                        Console.WriteLine("Enter the name of the Garvovex Sense installer executable file, with file type extension," +
                        " for example Setup.exe, and press enter");
                        answerAboutExecutable = Console.ReadLine();
                        // The typed name goes through SetSenseInstallerExecutable, and the next
                        // line joins whatever that setter stored in SenseInstallerExe.
                        util.SetSenseInstallerExecutable(answerAboutExecutable);
                        util.InstallerManager.SenseInstaller = util.SenseInstallerPath + "\\" + util.SenseInstallerExe;
                        break;
                    }
                    // Reaching this point means the answer matched neither y nor n, so the flag is
                    // true and the loop reads again.
                    dialogFlag = !string.Equals(answerAboutExecutable, "n", StringComparison.OrdinalIgnoreCase) &&
                        !string.Equals(answerAboutExecutable, "y", StringComparison.OrdinalIgnoreCase);
                } while (dialogFlag);
            }
        }

        /// <summary>
        /// Logs each supplied argument and sets excludedParam when the path, supporting content,
        /// installer path, certificate password or database password is empty. The installer path
        /// counts even in a backup, so a backup without it still goes through
        /// HandleExcludedParameters. Returns true only when the operator answers y, or when
        /// silenced.
        /// </summary>
        private bool CheckExcludedParametersAndPrepareForRun(CommonUtil util)
        {
            var excludedParam = false;
            if (!string.IsNullOrEmpty(util.LocationPath))
            {
                NotifyAboutBasePath(util.IsBackup, util);
            }
            else
            {
                excludedParam = true;
            }

            // The same supporting content path is reported as a source during a backup and as a
            // destination during a restore.
            if (!string.IsNullOrEmpty(util.SupportingContentLocationPath) && util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tSupporting content source location={0}",
                        util.SupportingContentLocationPath),
                    true);
            }
            else if (!string.IsNullOrEmpty(util.SupportingContentLocationPath) && !util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tSupporting content destination location={0}",
                        util.SupportingContentLocationPath),
                    true);
            }
            else
            {
                excludedParam = true;
            }


            if (!string.IsNullOrEmpty(util.SenseInstallerPath) && !util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tGarvovex Sense installer path={0}",
                        util.SenseInstallerPath),
                    true);
            }
            else if (!string.IsNullOrEmpty(util.SenseInstallerPath) && util.IsBackup)
            {
                // During a backup a supplied installer path is only noted as ignored, and
                // excludedParam stays unchanged.
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture,
                        "\tGarvovex Sense installer has been provided, but is not needed during backup. Ignoring parameter."),
                    true);
            }
            else
            {
                excludedParam = true;
            }

            // The executable name is printed for a restore only and never affects excludedParam.
            if (!string.IsNullOrEmpty(util.SenseInstallerExe) && !util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tGarvovex Sense installer executable file name={0}",
                        util.SenseInstallerExe), true);
            }

            if (!string.IsNullOrEmpty(util.GetCertificatePassword()))
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tCertificate password was provided."), true);
            }
            else
            {
                excludedParam = true;
            }

            if (!string.IsNullOrEmpty(util.DatabasePassword))
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tDatabase password was provided."), true);
            }
            else
            {
                excludedParam = true;
            }

            // Direct is reported in both modes, but only the backup message says it will be
            // ignored.
            if (util.IsDirect && !util.IsBackup)
            {

                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tDirect=true"), true);
            }

            if (util.IsDirect && util.IsBackup)
            {

                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tDirect=true Direct parameter on backup process will be ignored."), true);
            }

            if (!string.IsNullOrEmpty(util.UserWithDomain) && !util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tUsername (with domain)={0}", util.UserWithDomain), true);
            }
            else if (!string.IsNullOrEmpty(util.UserWithDomain) && util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "Username (with domain) provided but will be ignored in a backup."),
                    true);
            }

            if (!string.IsNullOrEmpty(util.UserPassword) && !util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tUser password was provided."), true);
            }
            else if (!string.IsNullOrEmpty(util.UserPassword) && util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "User password was provided but will be ignored in a backup."),
                    true);
            }

            if (!string.IsNullOrEmpty(util.CustomInstallationPath) && !util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tCustom installation path={0}.",
                        util.CustomInstallationPath), true);
            }
            else if (!string.IsNullOrEmpty(util.CustomInstallationPath) && util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tCustom installation path was provided but will be ignored in a backup."),
                    true);
            }

            // A restore should reach here with silence off, because the "f" flag sets silence to
            // false when IsBackup is false.
            if (_logger.GetSilence() && util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tSilence flag has been set."),
                    true);
            }
            else if (_logger.GetSilence() && !util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tSilence flag was provided but will be ignored in a restore."),
                    true);
            }

            if (util.SkipLogs && util.IsBackup)
            {
                _logger.Log(false,
                   string.Format(CultureInfo.InvariantCulture, "\tskipLogs flag set; logs will be skipped during backup."), true);
            }

            if (util.CleanDb && util.IsBackup)
            {
                _logger.Log(false,
                    string.Format(CultureInfo.InvariantCulture, "\tcleanDb flag set; database will be cleaned."), true);
            }

            // Runs after every argument is printed, so the list of missing items follows the list
            // of provided ones.
            if (excludedParam)
            {
                HandleExcludedParameters(util);
            }
            // Any reply other than y or Y, including null at end of input, returns false and so
            // cancels the run.
            if (!_logger.GetSilence())
            {
                Console.WriteLine("\nAre you sure you want to continue? [y/n]");
                string answer = Console.ReadLine();
                return (string.Equals(answer, "y", StringComparison.OrdinalIgnoreCase));
            }
            return true;
        }


        /// <summary>
        /// DatabaseHostName is required for every job. InstallLocalDb is a nullable flag that must
        /// have been given for a restore, unless CleanDbOnly is set. An explicit false still counts
        /// as given.
        /// </summary>
        public void ValidateMandatoryArguments(CommonUtil util)
        {
            if (string.IsNullOrEmpty(util.DatabaseHostName))
            {
                throw new ArgumentException("Error: mandatory parameter databaseHostName not specified.");
            }
            if (!util.IsBackup && !util.CleanDbOnly && !(util.InstallLocalDb.HasValue))
            {
                throw new ArgumentException("Error: mandatory parameter installLocalDb not specified.");
            }
        }


        /// <summary>
        /// Order matters: the base directory is checked first, then the banner is logged. For a
        /// restore only, the installer directory, credentials and executable name are handled. The
        /// start message and confirmation come last. The banner uses util.IsBackup, while the other
        /// steps use the backup parameter, so callers should pass matching values.
        /// </summary>
        public bool ValidateArgumentsAndNofity(CommonUtil util, bool backup)
        {
            if (!CheckBasePath(util))
            {
                return false;
            }
            string info;
            if (util.IsBackup)
            {
                info = "Starting TelsaRex " + TelsaRexInternalVersion + " Initiating Garvovex Sense backup..." + Environment.NewLine;
            }
            else
            {
                info = "Starting TelsaRex " + TelsaRexInternalVersion + ". Initiating Garvovex Sense restore..." + Environment.NewLine;
            }
            _logger.Log(false, info);
            if (!backup)
            {
                // The restore stops here if the installer directory is missing, before any prompt
                // asks for the executable name.
                if (!CheckInstaller(util))
                {
                    return false;
                }
                CheckUserAndPassword(util);
                ManageSenseInstallerExecutable(util);
            }
            PrintStartMessage(backup, util);
            // Returns the operator's confirmation; any exception from HandleExcludedParameters
            // propagates instead.
            return CheckExcludedParametersAndPrepareForRun(util);
        }

        /// <summary>
        /// Matches the name without regard to case and stores argVal on util. argVal is null when
        /// the argument had no '='. Flag-style names ignore argVal. An unknown name throws, and
        /// ProcessArguments catches that.
        /// </summary>
        private CommonUtil InternalProcessArguments(string arg, CommonUtil util, string argVal = null)
        {
            if (string.Equals(arg, "path", StringComparison.OrdinalIgnoreCase))
            {
                util.LocationPath = argVal;
            }
            else if (string.Equals(arg, "f", StringComparison.OrdinalIgnoreCase))
            {
                // Depends on util.IsBackup already being set before parsing. In a backup "f" turns
                // silence on, and in a restore it forces silence off.
                if (util.IsBackup)
                {
                    _logger.SetSilence(true);
                }
                else if (!util.IsBackup)
                {
                    _logger.SetSilence(false);
                }
            }
            else if (string.Equals(arg, "installdir", StringComparison.OrdinalIgnoreCase))
            {
                if (!string.IsNullOrEmpty(argVal))
                {
                    // "Garvovex\Sense" is appended to the given directory, so installdir=D:\Apps
                    // becomes D:\Apps\Garvovex\Sense. An empty value leaves CustomInstallationPath
                    // unchanged.
                    util.CustomInstallationPath = Path.Combine(argVal, "Garvovex\\Sense");
                }
            }
            else if (string.Equals(arg, "supportingContentLocation", StringComparison.OrdinalIgnoreCase))
            {
                util.SupportingContentLocationPath = argVal;
            }
            else if (string.Equals(arg, "databasePort", StringComparison.OrdinalIgnoreCase))
            {
                int parsed;
                // Example: "5432" is stored as the original string. "80" or "50000" throw the
                // range error, since 1024 to 49151 is inclusive. "abc" or a missing value throws
                // the not-a-number error.
                if (int.TryParse(argVal, out parsed))
                {
                    if (parsed < 1024 || parsed > 49151)
                    {
                        throw new Exception(string.Format("The provided port({0}) is not within the valid range: 1024-49151", argVal));
                    }
                    util.DatabasePort = argVal;
                }
                else
                {
                    throw new Exception(string.Format("The provided port({0}) is not a valid number.", argVal));
                }
            }
            else if (string.Equals(arg, "databaseHostName", StringComparison.OrdinalIgnoreCase))
            {
                util.DatabaseHostName = argVal;
            }
            else if (string.Equals(arg, "certificatePassword", StringComparison.OrdinalIgnoreCase))
            {
                util.SetCertificatePassword(argVal);
            }
            else if (string.Equals(arg, "databasePassword", StringComparison.OrdinalIgnoreCase))
            {
                util.DatabasePassword = argVal;
            }
            else if (string.Equals(arg, "installer", StringComparison.OrdinalIgnoreCase))
            {
                util.SenseInstallerPath = argVal;
            }
            else if (string.Equals(arg, "u", StringComparison.OrdinalIgnoreCase))
            {
                util.UserWithDomain = argVal;
            }
            else if (string.Equals(arg, "p", StringComparison.OrdinalIgnoreCase))
            {
                util.UserPassword = argVal;
            }
            else if (string.Equals(arg, "ver", StringComparison.OrdinalIgnoreCase))
            {
                // Stored on FileManager rather than directly on util.
                util.FileManager.SenseVersion = argVal;
            }
            else if (string.Equals(arg, "t", StringComparison.OrdinalIgnoreCase))
            {
                // Sets tracing on the shared logger, so it affects every later Log call.
                _logger.TraceEnabled = true;
            }
            else if (string.Equals(arg, "cleanDb", StringComparison.OrdinalIgnoreCase))
            {
                util.CleanDb = true;
            }
            else if (string.Equals(arg, "cleanDbOnly", StringComparison.OrdinalIgnoreCase))
            {
                util.CleanDbOnly = true;
            }
            else if (string.Equals(arg, "quiet", StringComparison.OrdinalIgnoreCase))
            {
                util.Quiet = true;
            }
            else if (string.Equals(arg, "skipLogs", StringComparison.OrdinalIgnoreCase))
            {
                util.SkipLogs = true;
            }
            else if (string.Equals(arg, "installLocalDb", StringComparison.OrdinalIgnoreCase))
            {
                // Convert.ToBoolean accepts "true" or "false" in any case and returns false for a
                // null value. This makes a bare installLocalDb flag count as false, which still
                // satisfies ValidateMandatoryArguments. Any other text throws a FormatException.
                util.InstallLocalDb = Convert.ToBoolean(argVal);
            }
            else if (string.Equals(arg, "rootPath", StringComparison.OrdinalIgnoreCase))
            {
                util.SharedRootPath = argVal;
            }
            else if (string.Equals(arg, "backup", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(arg, "restore", StringComparison.OrdinalIgnoreCase))
            {
                //intentionally left blank
            }
            else
            {
                // The message gives the offending name and value. The caller's catch block logs it
                // and prints help.
                throw new Exception(string.Format("{0}You have entered an invalid parameter."
                + "{0} Check that you are not using '\\' at the end of any value."
                + "{0} Review your parameters using Garvovex Help."
                + "{0} Invalid argument = {1}{0} Invalid argument value = {2}{0}{0} Help will be displayed and this operation will close. "
                + "{0}Press any key to continue...{0}", Environment.NewLine, arg, argVal));
            }
            // Returns the same instance it received, so callers may reassign or ignore the result.
            return util;
        }

        /// <summary>
        /// Fetches the logger itself, so it works even when called before DetectJobType has run.
        /// </summary>
        private void PrintInvalidArgumentSpecified()
        {
            _logger = Logger.Instance();
            _logger.Log(false,
                "Error: Invalid argument specified, use TelsaRex -h for help and/or refer to documentation");
        }

        /// <summary>
        /// Each argument goes through CommandArgumentConstant.StripFlagChar. Arguments for which it
        /// returns false are dropped, and the rest continue with the text it leaves. Splitting at
        /// the first '=' only keeps later '=' in the value, so "databasePassword=a=b" gives name
        /// "databasePassword" and value "a=b".
        /// </summary>
        public CommonUtil ProcessArguments(IEnumerable<string> args, CommonUtil util)
        {
            try
            {
                foreach (var arg in args
                    .Select(arg => CommandArgumentConstant.StripFlagChar(ref arg) ? arg : null)
                    .Where(arg => arg != null)
                    .Select(arg => arg.Split(new[] { '=' }, 2)))
                {
                    if (arg.Length > 1)
                    {
                        util = InternalProcessArguments(arg[0], util, arg[1]);
                    }
                    else
                    {
                        util = InternalProcessArguments(arg[0], util);
                    }
                }
                // Runs after every argument is applied, so mandatory values may appear in any
                // order.
                ValidateMandatoryArguments(util);
            }

            catch (Exception ex)
            {
                
                    // The _logger field must already be set, normally by DetectJobType, or this
                    // logging call itself fails.
                    _logger.Log(false,
                        string.Format(CultureInfo.InvariantCulture,
                            "{2}Error: Program arguments processing failed.{2} msg={0},{2} code={1}{2}{2}",
                            ex.Message, ex.HResult, Environment.NewLine));
                if (!_logger.GetSilence())
                {
                    // Waits for a key so the error stays readable before help is printed, unless
                    // output is silenced.
                    Console.ReadKey();
                }
                Help.PrintHelp();

                // The original exception is rethrown after help is shown, so the caller still sees
                // the failure.
                throw;
            }
            return util;
        }

        /// <summary>
        /// An empty array logs an error and throws InvalidOperationException. The four help
        /// spellings, matched without regard to case, return PrintHelp's result. Any other first
        /// argument returns 0 so processing can continue.
        /// </summary>
        public int CheckAndProcessFirstArg(string[] args)
        {
            if (args.Length == 0)
            {
                PrintInvalidArgumentSpecified();
                throw new InvalidOperationException();
            }
            string command = args[0];
            if (string.Equals(command, "-h", StringComparison.OrdinalIgnoreCase)
                || string.Equals(command, "-help", StringComparison.OrdinalIgnoreCase)
                || string.Equals(command, "h", StringComparison.OrdinalIgnoreCase)
                || string.Equals(command, "help", StringComparison.OrdinalIgnoreCase))
            {
                return Help.PrintHelp();
            }
            return 0;
        }


        /// <summary>
        /// Also initialises _logger for the methods that follow. It reads args[0] without a length
        /// check, so an empty array must already have been rejected by CheckAndProcessFirstArg.
        /// Returns 1 for backup, 2 for restore and 3 for -cleanDbOnly. Anything else logs an error
        /// and throws.
        /// </summary>
        public int DetectJobType(string[] args)
        {
            _logger = Logger.Instance();
            string command = args[0];
            if (string.Equals(command, "-backup", StringComparison.OrdinalIgnoreCase)
                || string.Equals(command, "-b", StringComparison.OrdinalIgnoreCase))
            {
                return 1;
            }
            if (string.Equals(command, "-restore", StringComparison.OrdinalIgnoreCase)
                || string.Equals(command, "-r", StringComparison.OrdinalIgnoreCase))
            {
                return 2;
            }
            if (string.Equals(command, "-cleanDbOnly", StringComparison.OrdinalIgnoreCase))
            {
                return 3;
            }
            PrintInvalidArgumentSpecified();
            throw new InvalidOperationException();
        }
    }
}
