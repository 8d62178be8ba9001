/*
 * Runs the installer and uninstaller as hidden child processes and removes leftover data folders
 * after an uninstall. Install and Uninstall both need the public SenseInstaller field set to an
 * existing executable before they are called. They also need a CommonUtil that carries paths,
 * credentials and the file manager. Install builds its command line from the credentials in
 * CommonUtil and logs a copy with the password masked. Uninstall finds the installation from
 * stored JSON values, picks a cached setup packet or falls back to SenseInstaller, runs it
 * silently with cleanup flags, then deletes the data folders.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace TelsaRex.Util
{
	public class GarvovexSenseInstallerManager
	{
		private readonly Logger _logger;
		/// <summary>
		/// Full path of the installer executable. It starts empty and must be assigned by the
		/// caller, because CheckPrerequisitesForInstaller throws when it does not name an existing
		/// file.
		/// </summary>
		public string SenseInstaller;
		public GarvovexSenseInstallerManager()
		{
			_logger = Logger.Instance();
			SenseInstaller = string.Empty;
		}

		/// <summary>
		/// Logs whether an install or uninstall is starting, then checks SenseInstaller. It either
		/// returns true or throws IOException, so the false-return guards in Install and Uninstall
		/// are not taken through this method. The uninstall flag only changes the logged text.
		/// </summary>
		private bool CheckPrerequisitesForInstaller(CommonUtil util, bool uninstall)
		{
			var str = uninstall ? string.Format(CultureInfo.InvariantCulture, "Uninstalling system.") : string.Format(CultureInfo.InvariantCulture, "Installing system; calling installer product from path {0}", util.SenseInstallerPath);

			_logger.Log(false, str);

			if (!File.Exists(SenseInstaller))
			{
				_logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Error: Garvovex Sense installer executable {0} cannot be read", SenseInstaller));
				throw new IOException(string.Format(CultureInfo.InvariantCulture, "Error: Garvovex Sense installer executable {0} cannot be read", SenseInstaller));
			}
			return true;
		}

		/// <summary>
		/// Removes the ProgramData data folder under the system drive root, then the given
		/// installation folder. Each part runs only if its folder exists. Any deletion error is
		/// logged and rethrown, so a failure in the first part leaves senseDirectory in place.
		/// </summary>
		private void DeleteGarvovexDirectories(string senseDirectory)
		{
			// The data folder sits on the root of the system drive, for example
			// C:\ProgramData\Garvovex.
			if (Directory.Exists(Path.Combine(CommonUtil.SystemDriveRoot(), "ProgramData\\Garvovex")))
			{
				try
				{
					var filesInProgramDataGarvovex = Directory.GetFiles(Path.Combine(CommonUtil.SystemDriveRoot(), "ProgramData\\Garvovex"));
					var directoriesInProgramDataGarvovex =Directory.GetDirectories(Path.Combine(CommonUtil.SystemDriveRoot(), "ProgramData\\Garvovex"));
					foreach (var file in filesInProgramDataGarvovex)
					{
						// Clearing attributes first lets read-only files be deleted, since
						// File.Delete fails on read-only files.
						File.SetAttributes(file, FileAttributes.Normal);
						File.Delete(file);
					}
					foreach (var directory in directoriesInProgramDataGarvovex)
					{
						File.SetAttributes(directory, FileAttributes.Normal);
						Directory.Delete(directory, true);
					}
					// Deletes the emptied root folder itself; the call is recursive, so it does
					// not fail if entries remain.
					Directory.Delete(Path.Combine(CommonUtil.SystemDriveRoot(), "ProgramData\\Garvovex"), true);
				}
				catch (Exception)
				{
					_logger.Log(false, "Error: Failed to delete system directory ProgramData\\Garvovex recursively. The uninstaller may have failed. Check uninstaller log files for further information");
					throw;
				}
			}
			if (Directory.Exists(senseDirectory))
			{
				try
				{
					Directory.Delete(senseDirectory, true);
				}
				catch (Exception)
				{
					_logger.Log(false, string.Format("Error: Failed to delete system directory {0} recursively. The uninstaller may have failed. Check uninstaller log files for further information", senseDirectory));
					throw;
				}
			}
		}
		/// <summary>
		/// Builds two command lines. The real one carries the user password and goes to the
		/// process. A copy with the password replaced by the placeholder YourPassword is stored in
		/// PasswordCoverInstallerArguments for logging. With a custom path, an empty
		/// DatabasePassword selects the short form with only spc and installdir; otherwise the
		/// user, password and skipstartservices=1 are added.
		/// </summary>
		private void SetStartInfoWithUserCredentialsAvailable(CommonUtil util, ProcessStartInfo processInfo)
		{
			if (util.CustomInstallationIsSpecified())
			{
				_logger.Log(false, "User credentials, and custom installation path found. They will be passed to installer...");
				
				processInfo.Arguments =
					string.IsNullOrEmpty(util.DatabasePassword) ?
					"-s spc=\"" + util.SpcPath + "\" -installdir \"" + util.CustomInstallationPath + "\"" :
					"-s spc=\"" + util.SpcPath + "\" userwithdomain=" + util.UserWithDomain + " userpassword=\"" + util.UserPassword + "\" installdir=\"" + util.CustomInstallationPath + "\" skipstartservices=1";

				util.PasswordCoverInstallerArguments =
					string.IsNullOrEmpty(util.DatabasePassword) ?
					"-s spc=" + util.SpcPath + " -installdir \"" + util.CustomInstallationPath + "\"" :
					"-s spc=" + util.SpcPath + " userwithdomain=" + util.UserWithDomain + " userpassword=YourPassword installdir=\"" + util.CustomInstallationPath + "\" skipstartservices=1";
			}
			else
			{
				_logger.Log(false, "User credentials found, and will be passed to installer. Custom installation not used, Sense will be intalled to default location...");
				processInfo.Arguments =
					$"-s spc=\"{util.SpcPath}\" userwithdomain={util.UserWithDomain} userpassword=\"{util.UserPassword}\" skipstartservices=1";

				util.PasswordCoverInstallerArguments =
					$"-s spc=\"{util.SpcPath}\" userwithdomain={util.UserWithDomain} userpassword=YourPassword skipstartservices=1";
			}
		}

		/// <summary>
		/// Callers must set SenseInstaller first. When no user credentials are specified, the
		/// method logs a prompt and returns before any process starts.
		/// </summary>
		public void Install(CommonUtil util)
		{
			if (!CheckPrerequisitesForInstaller(util, false)) return;

			_logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Installer log file is: {0}, review this log file upon error", _logger.GetInstallerLog(util.SenseInstallerExe)));

			using (var proc = new Process())
			{
				var processInfo = new ProcessStartInfo
				{
					FileName = SenseInstaller
				};

				if (util.UserCredentialsAreSpecified())
				{
					SetStartInfoWithUserCredentialsAvailable(util, processInfo);
				}
				else
				{
					_logger.Log(false, "Please enter your user credentials.");
					return; //don't try to run empty args. Installer will fail.
				}

				// Logs the masked arguments so the password does not reach the log.
				_logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Installer called with args={0}", util.PasswordCoverInstallerArguments));

				// Must be false, or standard error redirection is not allowed.
				processInfo.UseShellExecute = false;
				// Standard error is redirected and read to the end before WaitForExit, so error
				// output cannot fill the pipe and block the installer.
				processInfo.RedirectStandardError = true;
				processInfo.CreateNoWindow = true;
				processInfo.WorkingDirectory = util.SenseInstallerPath;

				proc.StartInfo = processInfo;
				proc.Start();
				proc.StandardError.ReadToEnd();
				proc.WaitForExit();
				proc.Close();
			}
		}

		/// <summary>
		/// Runs only when GetBaseInstallationLocations reports an installation. The folder to
		/// delete afterwards is the parent of the stored SenseRootPath value.
		/// </summary>
		public void Uninstall(CommonUtil util)
		{
            if (util.GetBaseInstallationLocations())
			{
				var senseExec = util.FileManager.ReadJsonLineFromFile("SenseRootPath",util);
				var pathToParent = Directory.GetParent(senseExec).ToString();

				var senseUninstallPath = util.FileManager.ReadJsonLineFromFile("SenseSetupPacketFileFullPath", util);
				// With no stored packet path, the package cache is searched recursively and the
				// first match is taken. With no match, indexing [0] throws
				// IndexOutOfRangeException, which is logged. senseUninstallPath then stays empty,
				// so the File.Exists test below chooses SenseInstaller.
				if (string.IsNullOrEmpty(senseUninstallPath))
				{                    
					try
					{
						var programDataDir = string.Format(CommonUtil.SystemDriveRoot() +@"ProgramData\Package Cache\");
						var uninstallerPacket = Directory.GetFiles(programDataDir, "Garvovex_Sense_setup.exe", SearchOption.AllDirectories)[0];
						senseUninstallPath = uninstallerPacket;
					}
					catch (Exception ex)
					{
						_logger.Log(false,$"Warning: Unable to auto detect the uninstall packet. {Environment.NewLine}" +
						                  $" The setup file will be used to uninstall Sense. Ex Message:{ex.Message}{Environment.NewLine}" +
						                  $" Ex HR: {ex.HResult}.{Environment.NewLine}" +
						                  $" Process continues...");
					}                    
				}
				// Runs even when a cached packet was found, so SenseInstaller must still name an
				// existing file or an IOException ends the uninstall here.
				if (!CheckPrerequisitesForInstaller(util, true)) return;
				_logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Uninstaller log file is: {0}, review this log file upon error", _logger.GetUninstallerLog(util.SenseInstallerExe)));
				// Both branches pass the same silent, logged uninstall-and-cleanup arguments; only
				// the executable differs.
				if (!File.Exists(senseUninstallPath))
				{
					using (var proc = new Process())
					{
						_logger.Log(false, string.Format("Calling uninstaller from path {0}", SenseInstaller));

						var processInfo = new ProcessStartInfo
						{
							FileName = SenseInstaller,
							Arguments = "-s -l \""+_logger.GetUninstallerLog(util.SenseInstallerExe)+"\" -uninstall -cleanup"
						};
						_logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Uninstaller called with args={0}", processInfo.Arguments));
						processInfo.UseShellExecute = false;
						processInfo.RedirectStandardError = true;
						processInfo.CreateNoWindow = true;
						processInfo.WorkingDirectory = util.SenseInstallerPath;
						proc.StartInfo = processInfo;
						proc.Start();
						proc.WaitForExit();
						proc.Close();
					}
					// Directories are deleted only after WaitForExit returns, so the uninstaller
					// has finished before its folders are removed.
					DeleteGarvovexDirectories(pathToParent);
				}
				else
				{
					using (var proc = new Process())
					{
						_logger.Log(false, string.Format("Calling uninstaller from path {0}", senseUninstallPath));

						var processInfo = new ProcessStartInfo
						{
							FileName = senseUninstallPath,
							Arguments = "-s -l \"" + _logger.GetUninstallerLog(util.SenseInstallerExe) + "\" -uninstall -cleanup"
						};
						_logger.Log(false, string.Format(CultureInfo.InvariantCulture, "Uninstaller called with args={0}", processInfo.Arguments));
						processInfo.UseShellExecute = false;
						processInfo.RedirectStandardError = true;
						processInfo.CreateNoWindow = true;
						processInfo.WorkingDirectory = util.SenseInstallerPath;
						proc.StartInfo = processInfo;
						proc.Start();
						proc.WaitForExit();
						proc.Close();
					}
					DeleteGarvovexDirectories(pathToParent);
				}
			}
			else
			{
				_logger.Log(false, "Warning: Unable to detect Sense Installation. Skiping Uninstall sequence.");
			}            
		}
	}
}
