/*
 * Prints the command-line usage text to the console, waits for a key press, and returns 1 to the
 * caller.
 */
using System;

namespace TelsaRex.Util
{
	internal static class Help
	{
		public static int PrintHelp()
		{

			// Each {0} in the format string becomes Environment.NewLine, so {0}{0} yields a blank
			// line. The literal text must contain no other braces, because string.Format would
			// read them as placeholders and throw FormatException.
			var helpMessage = string.Format(
				"SYNOPSIS:{0}{0}" +
				"  TelsaRex.exe -<operation> -<path>=\"YourOperationPath\" ... [-MoreArguments]=\"YourValues\"{0}{0}" +
				"DESCRIPTION:{0}{0}" +
				"\toperation=Type of operation. For backup, the argument is -backup.{0}" +
				"\tpath=(Backup:Path to the folder where to store the backup.)(Restore:Path to the backup folder from which to restore the Garvovex Sense site.){0}" +
				"\tinstaller=(Restore:Path to the folder in which the Garvovex Sense installer is located.)(Backup:NA){0}" +
				"\tver=(Backup:Garvovex Sense Version, ex. 2.0.1[Only needed if auto check does not work.]) (Restore:NA){0}" +
				"\tsupportingContentLocation=(Backup:Path to supporting content. [Use this argument to include the supporting content in the backup].){0}" +
				"\t (Restore:To customize the restore location for the supporting content. If this argument is omitted, the supporting content is restored to the location from which it was backed up.){0}" +
				"\tcertificatePassword=Certificate password.{0}" +
				"\tinstallLocalDb=true/false{0}" +
				"\tdatabaseHostname=Database hostname.{0}" +
				"\tdatabasePassword=Database password.{0}" +
				"\tusername=(Restore:Username with domain, ex. COMPANYDOMAIN\\User [restore will install as localSystem user if not used.]) (Backup:NA){0}" +
				"\tpassword=(Restore:User password) (Backup:NA){0}" +
				"\tf=(Backup:Silent backup. [Recommendation:Test your backup operation before using this argument].) (Restore:NA){0}" +
				"\tinstalldir=(Restore:Custom Sense Installation path.) (Backup:NA){0}{0}" +
				"EXAMPLES:{0}" +
				"Backing up a site:{0}{0}" +
				"TelsaRex.exe -backup -f -databaseHostName=localhost -databasePassword=MyPassw0rd{0}" +
				"{0} -path=F:\\Backups -certificatePassword=MyPassw0rd{0}{0}" +
				"Restoring a site:{0}{0}" +
				"TelsaRex.exe -restore -installLocalDb=true -databaseHostName=localhost -databasePassword=MyPassw0rd{0}" +
				"{0} -path=F:\\Backups\\Garvovex\\.2015-06-30-09.30.29-Z.backup -supportingContentLocation=E:\\Additional\\Files -installer=C:\\GarvovexInstallerDirExtracted -u=DOMAIN\\User -p=MyPassw0rd{0}" +
				"{0}{0}{0}Refer to help.garvovex.com for more information.{0}{0}Press any key to exit.", Environment.NewLine);

			Console.WriteLine(helpMessage);
			// Blocks until a key is pressed so the text stays visible. This needs an interactive
			// console, because Console.ReadKey throws InvalidOperationException when input is
			// redirected.
			Console.ReadKey();
			return 1;
		}
	}
}
