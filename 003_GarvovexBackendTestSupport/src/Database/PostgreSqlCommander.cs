/*
 * Backs up the repository database to a file and restores it from one with Devart's PgSqlDump.
 * Creating is skipped when the file already exists, and restoring runs only when it does. Each
 * call starts the operation and polls its completion for up to 30 seconds. It then calls the
 * matching End method, even if the poll timed out. Connection settings come from static properties
 * shared with DatabaseModifier, and a debug listener is attached for the length of each call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Devart.Data.PostgreSql;

namespace Garvovex.Backend.Test.Support.Database
{
    public static class PostgreSqlCommander
    {
        private static readonly MyListener _mylistener = new MyListener();
        /// <summary>
        /// These constants only seed the properties below. The database name, unlike host, port and
        /// password, cannot be changed at run time.
        /// </summary>
        private const string DBPASSWORD = "";
        private const string HOSTNAME = "localhost";
        private const string DBNAME = "QSR";
        private const string DBPORT = "4432";

        /// <summary>
        /// The server of the repository database, for this class and DatabaseModifier: the local
        /// install's unless a caller points them at another.
        /// </summary>
        public static string HostName { get; set; } = HOSTNAME;
        public static string Port { get; set; } = DBPORT;
        public static string Password { get; set; } = DBPASSWORD;

        /// <summary>
        /// Returns whether the file exists afterwards, so an existing file yields true without
        /// contacting the database. A dump failure is logged and rethrown after the connection
        /// closes.
        /// </summary>
        public static bool CreateSnapshot(string dbBackupLocation)
        {
            Debug.Listeners.Add(_mylistener);
            var file = new FileInfo(dbBackupLocation);
            Console.WriteLine(@"Check if QVR.bak exists: " + file.Exists);
            if (!file.Exists)
            {
                var connection = new PgSqlConnection(BuildConnectionString());
                Console.WriteLine(@"Trying to back up Postgres db..");
                try
                {
                    connection.Open();
                    var pgSqlDump = new PgSqlDump(connection) {IncludeDrop = true};

                    pgSqlDump.Mode = Devart.Common.DumpMode.All;
                    var result = pgSqlDump.BeginBackup(dbBackupLocation);
                    var succeded = WaitUntilDone(() => result.IsCompleted); //Assure that we have waited for file to be created.
                    if (!succeded)
                    {
                        Console.WriteLine(@"Timed out when crating snapshot.");
                    }
                    pgSqlDump.EndBackup(result);

                    Console.WriteLine(@"Done! Result: " + result.IsCompleted);

                }
                catch (Exception e)
                {
                    Console.WriteLine(@"Unable to create a database snapshot: " + e);
                    throw;
                }
                finally
                {
                    Console.WriteLine(@"Closing connection to DB");
                    connection.Close();
                }
                // FileInfo caches Exists from its first read; without Refresh the result would
                // still show the file as missing.
                file.Refresh();
            }
            Debug.Listeners.Remove(_mylistener);
            return file.Exists;
        }

        /// <summary>
        /// dbBackUpName is used only in the log message; the file read is dbBackupLocation. A
        /// missing file returns false without connecting. A PgSqlException is logged and also gives
        /// false, while other exceptions are rethrown.
        /// </summary>
        public static bool RestoreSnapshot(string dbBackupLocation, string dbBackUpName = @"QSR.bak")
        {
            Debug.Listeners.Add(_mylistener);
            var file = new FileInfo(dbBackupLocation);
            var restoreSuccessful = false;
            Console.WriteLine(@"Check if " + dbBackUpName + @" exists: " + file.Exists);
            if (file.Exists)
            {
                var connection = new PgSqlConnection(BuildConnectionString());
                // Opened outside the try, so a failed open propagates without reaching the finally
                // block.
                connection.Open();
                Console.WriteLine(@"Trying to restore Postgres db..");
                try
                {
                    var pgSqlDump = new PgSqlDump(connection);
                    var result = pgSqlDump.BeginRestore(dbBackupLocation);
                    var succeded = WaitUntilDone(() => result.IsCompleted); //Assure that we have waited for database restore.
                    if(!succeded)
                    {
                        Console.WriteLine(@"Restore did not complete");
                    }
                    pgSqlDump.EndRestore(result);

                    Console.WriteLine(@"Done! Result: " + result.IsCompleted);
                    // Success is the completion flag as read after EndRestore returns.
                    restoreSuccessful = result.IsCompleted;
                }
                catch (PgSqlException e)
                {
                    Console.WriteLine(@"Got Excpetion: {0}", e);
                }
                catch (Exception e)
                {
                    Console.WriteLine(@"Failed to restore PostgreSQL database: " + e);
                    throw;
                }
                finally
                {
                    Console.WriteLine(@"Closing connection to DB");
                    connection.Close();
                }
            }
            Debug.Listeners.Remove(_mylistener);
            return restoreSuccessful;
        }

        /// <summary>
        /// Checks at once, then every 500 ms until the condition holds or 30 s on the local clock
        /// have passed, and returns the last check's result. An operation done at 1.2 s is seen on
        /// the 1.5 s check.
        /// </summary>
        private static bool WaitUntilDone(Func<bool> condition)
        {
            var dt = DateTime.Now.AddSeconds(30);
            var conditionWasTrue = condition();
            while (!conditionWasTrue && DateTime.Now < dt)
            {
                Thread.Sleep(500);
                conditionWasTrue = condition();
            }
            return conditionWasTrue;
        }

        /// <summary>
        /// Chooses the user as DatabaseModifier.BuildConnectionString does, and reads host, port
        /// and password from the properties at call time.
        /// </summary>
        private static string BuildConnectionString()
        {
            var userName = "postgres";
            try
            {
                var sc = new ServiceController("Garvovex Sense Repository Database");
                if (sc.Status.Equals(ServiceControllerStatus.Running))
                {
                    userName = "qliksenserepository";
                }
            }
            catch (InvalidOperationException)
            {
                // If exception is thrown, that means the service is not installed
                // e.g.database is located on another machine => no impact to us, continue like nothing happened.
            }
            catch (Win32Exception e)
            {
                Console.WriteLine("Error when accessing the system API: {0}", e);
                throw;
            }

            return $"host={HostName};database={DBNAME};user={userName};password={Password};port={Port}";
        }

    }
}
