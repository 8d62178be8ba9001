/*
 * Writes timestamped messages to a log file and, unless silenced, echoes them to the console.
 * Instance returns a lazily created shared logger, while InstanceNewFile returns a separate one
 * with its own file name. Both, and every Log call, take the same static lock. The file path is
 * fixed when an instance is built, and the silence flag is static, so SetSilence on any instance
 * affects all of them.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace TelsaRex.Util
{
	public class Logger
	{
		/// <summary>
		/// Static, so writes from every Logger instance are serialized, not only those of one
		/// instance.
		/// </summary>
		private static object _fileLock = new object();
		private string Logfile;

		private const string LogFileName = "telsarex_";
		private const string DefaultLogSuffix = ".log";
		private const string DatePatternForFile = "yyyyMMddhh24mmss";
		private const string DatePatternForTimestamp = "MMM dd hh:mm:ss yyyy";

		public bool TraceEnabled { get; set; } = false;

		private DateTime _dateTime;
		/// <summary>
		/// Both setup routines set this to false and nothing else in the class changes it, so the
		/// log path helpers take the temp-directory branch.
		/// </summary>
		private bool _logExistsInDefaultDirectory;
		private static Logger _instance;
		private static bool _isSilent;

		/// <summary>
		/// With both arguments null, the file goes under the temp logs folder; otherwise it goes
		/// under directory with filename as its prefix. On an exception the same setup is tried
		/// once more, and debug builds then assert.
		/// </summary>
		private Logger(string directory = null, string filename = null)
		{
			_isSilent = false;
			_logExistsInDefaultDirectory = false;
			try
			{
				GetDateFormattedForFile();
				if (directory == null && filename == null)
				{
					SetupLogFileInTempDirectory();
				}
				else
				{
					SetupCustomLogFile(directory, filename);
				}
			}
			catch (Exception)
			{
				try
				{
					if (directory == null && filename == null)
					{
						SetupLogFileInTempDirectory();
					}
					else
					{
						SetupCustomLogFile(directory, filename);
					}
				}
				catch (Exception)
				{
					Debug.Assert(false, "Cannot stat temp directory");
				}
				Debug.Assert(false, "Cannot write to current program directory");
			}
		}

		public void SetSilence(bool isSilent)
		{
			_isSilent = isSilent;
		}

		public bool GetSilence()
		{
			return _isSilent;
		}

		private string GetDateFormattedForFile()
		{
			_dateTime = DateTime.Now;
			return _dateTime.ToString(DatePatternForFile);
		}

		private string GetDateFormattedForTimestamp()
		{
			_dateTime = DateTime.Now;
			return _dateTime.ToString(DatePatternForTimestamp);
		}

		public string GetLogfileName()
		{
			// Returns the name fixed at setup, so it matches the file Log writes to.
			return Logfile;
		}

		/// <summary>
		/// Each call takes a fresh time stamp, so repeated calls can return different names. For
		/// example, defaultExecutable setup.exe gives a path under the temp logs folder named
		/// setup.exe_uninstall_cleanup_ followed by the stamp and .log.
		/// </summary>
		public string GetUninstallerLog(string defaultExecutable)
		{
			return _logExistsInDefaultDirectory
				? Directory.GetCurrentDirectory() + "\\logs\\" + defaultExecutable + "_uninstall_cleanup_" + GetDateFormattedForFile() + DefaultLogSuffix
				: Path.GetTempPath() + "\\logs\\" + defaultExecutable + "_uninstall_cleanup_" + GetDateFormattedForFile() + DefaultLogSuffix;
		}

		public string GetInstallerLog(string defaultExecutable)
		{
			return _logExistsInDefaultDirectory
				? Directory.GetCurrentDirectory() + "\\logs\\" + defaultExecutable + "_install_" + GetDateFormattedForFile() + DefaultLogSuffix
				: Path.GetTempPath() + "\\logs\\" + defaultExecutable + "_install_" + GetDateFormattedForFile() + DefaultLogSuffix;
		}

		private void SetupLogFileInTempDirectory()
		{
			var tempFileDir = Path.Combine(Path.GetTempPath(), "logs");

			if (!Directory.Exists(tempFileDir))
			{
				Directory.CreateDirectory(tempFileDir);
			}

			Logfile = tempFileDir + "\\" + LogFileName + GetDateFormattedForFile() + DefaultLogSuffix;
			_logExistsInDefaultDirectory = false;
		}

		/// <summary>
		/// A null or empty directory falls back to the temp logs folder, which is created if
		/// absent. The file name is fileName followed by a time stamp and .log, so fileName acts as
		/// a prefix.
		/// </summary>
		private void SetupCustomLogFile(string directory, string fileName)
		{
			if (string.IsNullOrEmpty(directory))
			{
				var defaultLog = Path.Combine(Path.GetTempPath(), "logs");

				if (!Directory.Exists(defaultLog))
				{
					Directory.CreateDirectory(defaultLog);
				}
				directory = defaultLog;
			}

			Logfile = directory + "\\" + fileName + GetDateFormattedForFile() + DefaultLogSuffix;
			_logExistsInDefaultDirectory = false;
		}

		public static Logger Instance()
		{
			lock (_fileLock)
			{
				// Created on the first call inside the lock, so concurrent first calls still share
				// one instance.
				return _instance ?? (_instance = new Logger());
			}
		}

		public static Logger InstanceNewFile(string directory, string filename)
		{
			lock (_fileLock)
			{
				// Not cached: each call builds a new Logger, while Instance keeps returning the
				// shared one.
				return new Logger(directory, filename);
			}
		}

		/// <summary>
		/// A message is written when TraceEnabled is on or when traceRequested is false, so trace
		/// messages are dropped while tracing is off. Silence limits output to the file. The file
		/// is opened in append mode on each call, and console output omits the timestamp even when
		/// the file line has one. Write errors are swallowed after a debug assert.
		/// </summary>
		public void Log(bool traceRequested, string message, bool ignoreTimestamp = false)
		{
			lock (_fileLock)
			{
				using (var stream = new StreamWriter(Logfile, true))
				{
					if (TraceEnabled)
					{
						try
						{
							if (_isSilent)
							{
								if (ignoreTimestamp)
								{
									stream.WriteLine(message);
								}
								else
								{
									stream.WriteLine(GetDateFormattedForTimestamp() + ": " + message);
								}
								stream.Flush();
							}
							else
							{
								if (ignoreTimestamp)
								{
									stream.WriteLine(message);
									ConsoleWriteLine(message);
								}
								else
								{
									stream.WriteLine(GetDateFormattedForTimestamp() + ": " + message);
									ConsoleWriteLine(message);
								}
								stream.Flush();
							}
						}
						catch (Exception)
						{
							Debug.Assert(false, "Could not write trace message");
						}
					}
					else if (traceRequested == false)
					{
						try
						{
							//write to file
							if (_isSilent)
							{
								if (ignoreTimestamp)
								{
									stream.WriteLine(message);
								}
								else
								{
									stream.WriteLine(GetDateFormattedForTimestamp() + ": " + message);
								}
								stream.Flush();
							}
							else
							{
								//write to file, and to output
								if (ignoreTimestamp)
								{
									stream.WriteLine(message);
									ConsoleWriteLine(message);
								}
								else
								{
									stream.WriteLine(GetDateFormattedForTimestamp() + ": " + message);
									ConsoleWriteLine(message);
								}
								stream.Flush();
							}
						}
						catch (Exception)
						{
							Debug.Assert(false, "Could not write log message");
						}
					}
				}
			}
		}

		public void ConsoleWriteLine(string mesage)
		{
			Console.WriteLine(mesage);
		}
	}
}
