/*
 * Drives a PostgreSQL database named QSR through its command-line tools and through Npgsql.
 * Instance methods take a CommonUtil for host, port, version and paths, set
 * _binaryRelativeLocation to that version's bin folder, and run pg_dump, psql, createdb or
 * pg_restore as child processes. RestoreDataBase starts the database service, calls
 * CreateDatabase, which first asks QueryDatabaseForStatus whether QSR exists, and then restores
 * the QSR_backup file that BackupDatabase writes. Static helpers dump, restore and drop the
 * database through cmd.exe or direct SQL. Nested types carry parameterized queries, transactional
 * query lists and reflection-based mapping of result tables onto objects, and console-entered
 * credentials are cached in one static field shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Npgsql;

namespace TelsaRex.Util
{
    public class DatabaseManager
    {
        private readonly Logger _logger;
        /// <summary>
        /// Static, so it is shared by all instances: EnterDataBaseCredentials fills it on first use
        /// and hands back the same object on every later call.
        /// </summary>
        private static DatabaseCredentials _credentials;
        private readonly FileManager _fileManager;
        private readonly ServiceControllerManager _serviceManager;
        /// <summary>
        /// Each operation rewrites this to "PostgreSQL\&lt;version&gt;\bin" before using it, so it
        /// only holds whatever the most recent operation set; version "12" gives
        /// "PostgreSQL\12\bin".
        /// </summary>
        private string _binaryRelativeLocation;

        /// <summary>
        /// Stores the collaborators used later: the file manager writes the password file and the
        /// service manager starts the database service in RestoreDataBase.
        /// </summary>
        public DatabaseManager(FileManager fileManager, ServiceControllerManager serviceManager)
        {
            _logger = Logger.Instance();
            _fileManager = fileManager;
            _serviceManager = serviceManager;

            // Only set when absent, so a value already in the environment wins; child processes
            // started later inherit it, and the stderr checks in CheckDatabaseStatusAfterCreation
            // and QueryDatabaseForStatus match English message text such as "Connection refused".
            if (Environment.GetEnvironmentVariable("LC_MESSAGES") == null)
            {
                Environment.SetEnvironmentVariable("LC_MESSAGES", "English_United States.1252");                
            }            
        }

        public void BackupDatabase(CommonUtil util)
        {
            _logger.Log(false, "Backing up database...", false);
            // The password file is written before pg_dump starts, as QueryDatabaseForStatus also
            // does before its psql call.
            _fileManager.CreatePgassFile(util);           
            _binaryRelativeLocation = "PostgreSQL\\" + util.PostgreSqlVersion + "\\bin";
            using (var process = new Process())
            {
                // pg_dump flags: -b includes large objects, -F t writes a tar archive, -c adds
                // drop commands ahead of the creates, and -f writes to <backup
                // location>\QSR_backup with no extension, the same path RestoreDataBase hands to
                // pg_restore.
                var startInfo = new ProcessStartInfo
                {
                    FileName = "pg_dump.exe",
                    // -F t -> .tar file
                    Arguments = $"-h {util.DatabaseHostName} -p {util.DatabasePort} -U postgres -b -F t -c -f \"{util.DatabaseBackupLocation}\\QSR_backup\" QSR",
                    UseShellExecute = true,
                    WorkingDirectory = Path.Combine(util.DatabaseInstallPath, _binaryRelativeLocation),
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                process.StartInfo = startInfo;
                process.Start();
                process.WaitForExit();
                // A non-zero exit becomes an exception, so the "backed up" log line is reached
                // only when pg_dump reports success.
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException($"pg_dump failed with exit code {process.ExitCode}.");
                }
            }

            _logger.Log(false, "Database backed up", false);
        }


        /// <summary>
        /// Runs the CleanDb.sql script under the install path against QSR with psql, adding -q when
        /// util.Quiet is set.
        /// </summary>
        public void CleanDb(CommonUtil util)
        {
            _logger.Log(false, "Cleaning database...", false);
            _binaryRelativeLocation = "PostgreSQL\\" + util.PostgreSqlVersion + "\\bin";

            string resourceDir = Path.Combine(util.DatabaseInstallPath, _binaryRelativeLocation);
            string cleanDbSql = Path.Combine(util.DatabaseInstallPath, "Util\\TelsaRex\\CleanDb.sql");

            // Checked before any process starts, so a missing script fails with IOException and
            // psql never runs.
            if (!File.Exists(cleanDbSql))
            {
                throw new IOException("File does not exist: " + cleanDbSql);
            }

            using (var process = new Process())
            {
                // With UseShellExecute false the executable is not looked up in WorkingDirectory,
                // which is why FileName carries the full path to psql.exe.
                var startInfo = new ProcessStartInfo
                {
                    FileName = resourceDir + "\\psql.exe",
                    Arguments =
                        $"{(util.Quiet ? "-q " : "")}-h {util.DatabaseHostName} -p {util.DatabasePort} -U postgres -d QSR -f \"{cleanDbSql}\"",
                    UseShellExecute = false,
                    WorkingDirectory = Path.Combine(util.DatabaseInstallPath, _binaryRelativeLocation),
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                process.StartInfo = startInfo;
                process.Start();
                process.WaitForExit();
            }

            _logger.Log(false, "Database cleaned", false);
        }

        /// <summary>
        /// Expects an exited process whose output and error streams are redirected, since
        /// StandardOutput and StandardError throw otherwise. Returns normally when stderr is empty
        /// or reports that QSR already exists; throws when stderr reports a refused connection or
        /// holds any other text.
        /// </summary>
        private void CheckDatabaseStatusAfterCreation(Process p)
        {
            _logger.Log(false, "Checking database status after creation...", false);
            var stdOut = p.StandardOutput.ReadToEnd();
            var stdErr = p.StandardError.ReadToEnd();

            // Both streams empty is logged with the error prefix but does not throw; only stderr
            // content leads to an exception below.
            if (string.IsNullOrEmpty(stdOut) && string.IsNullOrEmpty(stdErr))
                _logger.Log(false, $"Error: Database startup failed with error: {stdErr}", false);
            else if (!string.IsNullOrEmpty(stdOut))
                _logger.Log(false, $"Database startup result is: {stdOut}", false);

            // Tested first so an already-existing database is not caught by the generic branch;
            // createdb text such as createdb: error: ... ERROR: database "QSR" already exists
            // holds all three substrings and is logged as ok.
            if (stdErr.Contains("createdb") && stdErr.Contains("ERROR") && stdErr.Contains("\"QSR\""))
                _logger.Log(false, "Database already exists (ok)", false);
            else if (stdErr.Contains("Connection refused"))
            {
                _logger.Log(false, $"Error: Connection to database failed with error: {stdErr}", false);
                // The raw stderr is kept as the inner exception so the caller's log can show the
                // tool's own message.
                throw new InvalidOperationException("Error connecting to Garvovex Sense Database Service. See Message for more info.", new InvalidOperationException(stdErr));
            }
            else if (!string.IsNullOrEmpty(stdErr))
            {
                _logger.Log(false, $"Error: Database initialization failed with error: {stdErr}", false);
                throw new InvalidOperationException("Initialize PostgreSQL database 'QSR' failed. See Message for more info.", new InvalidOperationException(stdErr));
            }
        }

        /// <summary>
        /// Three steps in fixed order: start the database service, create QSR if it is missing,
        /// then run pg_restore; a failure in either try block is logged with its message and
        /// HResult and rethrown with throw, which keeps the original stack trace.
        /// </summary>
        public void RestoreDataBase(CommonUtil util)
        {
            _serviceManager.TouchAndStartRepositoryDatabaseServiceController();

            try
            {
                _logger.Log(false, "Initializing and starting database...", false);
                CreateDatabase(util);                
            }
            catch (Exception ex)
            {
                var logMsg = string.Format(CultureInfo.InvariantCulture, "Database initialization or startup failed with msg={0}, code={1}", ex.Message, ex.HResult);
                _logger.Log(false, logMsg, false);
                throw;
            }

            try
            {
                _logger.Log(false, "Now restoring database...", false);
                _binaryRelativeLocation = "PostgreSQL\\" + util.PostgreSqlVersion + "\\bin";
                using (var restoreProcess = new Process())
                {
                    // --no-password makes pg_restore never prompt, so it depends on the password
                    // file already written by QueryDatabaseForStatus during CreateDatabase; the
                    // input path is the QSR_backup file BackupDatabase produces.
                    var restoreStartInfo = new ProcessStartInfo
                    {
                        FileName = "pg_restore.exe",
                        Arguments =
                            $"--host \"{util.DatabaseHostName}\" " +
                            $"--port \"{util.DatabasePort}\" " +
                            $"--username \"postgres\" " +
                            $"--no-password " +
                            $"--dbname \"QSR\" " +
                            $"--verbose \"{util.DatabaseBackupLocation}\\QSR_backup\"",
                        UseShellExecute = true,
                        WorkingDirectory = util.GetDatabaseReInstallationLocation(_binaryRelativeLocation),
                        CreateNoWindow = true
                    };
                    restoreProcess.StartInfo = restoreStartInfo;
                    restoreProcess.Start();
                    // The exit code is not read here, so only exceptions raised while starting or
                    // waiting for the process reach the catch below.
                    restoreProcess.WaitForExit();
                }

                _logger.Log(false, "Database restore complete...", false);
            }
            catch (Exception ex)
            {
                var logMsg = string.Format(CultureInfo.InvariantCulture,"Database restore with pg_restore.exe failed with msg={0}, code={1}", ex.Message, ex.HResult);
                _logger.Log(false, logMsg, false);
                throw;
            }
        }

        /// <summary>
        /// Runs createdb only when QueryDatabaseForStatus returns false; that includes connection
        /// failures, in which case createdb runs anyway and CheckDatabaseStatusAfterCreation turns
        /// a "Connection refused" in its stderr into an exception.
        /// </summary>
        public void CreateDatabase(CommonUtil util)
        {
            _logger.Log(false, "Creating database...", false);

            try
            {
                if (!QueryDatabaseForStatus(util))
                {
                    using (var proc = new Process())
                    {
                        var cmd = $"createdb.exe --host={util.DatabaseHostName} -U postgres -p {util.DatabasePort} QSR";
                        _logger.Log(false, $"Creating database, cmd={cmd}", false);

                        _binaryRelativeLocation = "PostgreSQL\\" + util.PostgreSqlVersion + "\\bin";
                        proc.StartInfo = util.GetCommandProcessStartInfo(_binaryRelativeLocation, cmd);
                        proc.Start();
                        // The process has exited before its streams are read in
                        // CheckDatabaseStatusAfterCreation.
                        proc.WaitForExit();

                        CheckDatabaseStatusAfterCreation(proc);
                    }
                }
            }
            catch (Exception ex)
            {
                var logMsg = string.Format(CultureInfo.InvariantCulture, "Database creation failed with msg={0}, code={1}", ex.Message, ex.HResult);
                _logger.Log(false, logMsg, false);
                throw;
            }
        }

        /// <summary>
        /// Returns true only when psql's output contains "(1 row)", meaning the pg_database lookup
        /// found QSR; any stderr text, or output containing "0", gives false. -w makes psql never
        /// prompt for a password, so it relies on the password file written just before.
        /// </summary>
        public bool QueryDatabaseForStatus(CommonUtil util)
        {
            _logger.Log(false, "Checking database existence and status...", false);
            _fileManager.CreatePgassFile(util);
            _logger.Log(false, "Password file created", false);

            using (var proc = new Process())
            {
                // Checking for existance of db in the database
                _binaryRelativeLocation = "PostgreSQL\\" + util.PostgreSqlVersion + "\\bin";

                proc.StartInfo = util.GetCommandProcessStartInfo(_binaryRelativeLocation, $"psql.exe --host {util.DatabaseHostName} -U postgres -p {util.DatabasePort} -w -c \"SELECT 1 AS result FROM pg_database WHERE datname='QSR'\"");
                proc.Start();

                // Standard output is read to the end before standard error is read.
                var stdOut = proc.StandardOutput.ReadToEnd();
                var stdErr = proc.StandardError.ReadToEnd();
                if (stdErr.Contains("Connection refused"))
                {
                    // The braces in this message are plain text, not interpolation, so they are
                    // logged literally.
                    _logger.Log(false, "Error: Checking database existence and status failed, connection refused for command \"psql.exe -U {CommonUtil.DefaultPgUser} -p {CommonUtil.DefaultPgDatabasePort}\"", false);
                    return false;
                }

                if (!string.IsNullOrEmpty(stdErr))
                {
                    _logger.Log(false, $"Error: Checking database existence and status failed with error: {stdErr}", false);
                    return false;
                }

                // A missing database prints "(0 rows)", which contains "0" and ends here with
                // false.
                if (stdOut.Contains("0"))
                {
                    _logger.Log(false, $"Error: Checking database existence and status failed with error: {stdErr}", false);
                    return false;
                }

                // if we reach here it is because the Error part above didn't occur
                _logger.Log(false, "Database exists...", false);

                // When QSR exists, psql prints a header, the value 1 and "(1 row)", which has no
                // "0", so this returns true.
                return !string.IsNullOrEmpty(stdOut) && stdOut.Contains("(1 row)");
            }
        }

        /// <summary>
        /// Command line utility pg_dump.exe needs to be in specified format.  
        /// <code>
        /// pg_dump.exe -U postgres -p 4434 QSR > backupToFile.dump or .tar
        /// </code>
        /// If database is down repository service must be restarted before doing a dump or a restore
        /// </summary>
        /// <param name="pgsqlBinPath">Path of the binary files</param>
        /// <param name="port">Port Used</param>
        /// <param name="dumpName">Name of the dump file (A Path or not)</param>
        /// <param name="format">SQL or TAR (Default is SQL)</param>
        public static void DumpDb(string pgsqlBinPath, string port, string dumpName, string format)
        {
            // "tar" in any letter case adds -F t; any other format leaves pg_dump's default plain
            // output. With port 4434, dumpName "backup" and format "tar" the command becomes /C
            // "pg_dump -U postgres -p "4434" -F t QSR >"backup.tar"", and cmd's redirect writes
            // pg_dump's output to that file.
            string formatOption = string.Equals(StripQuotes(format), "tar", StringComparison.OrdinalIgnoreCase) ? "-F t " : string.Empty;
            // StripQuotes removes any double quotes callers put around the values so the quoting
            // built here is not doubled.
            string command = $"/C \"pg_dump -U postgres -p \"{StripQuotes(port)}\" {formatOption}QSR >\"{StripQuotes(dumpName)}.{StripQuotes(format)}\"\"";

            //Doing a check to make sure that the service is up 
            ServiceHelper.VerifyServiceIsDown("Garvovex Sense Repository Service");
            // The two ServiceHelper calls for the repository service and the database service run,
            // in this order, before any process starts.
            ServiceHelper.VerifyServiceIsUp("Garvovex Sense Repository Database");

            // The bin path becomes cmd's working directory, and cmd looks in its current directory
            // when resolving the pg_dump command.
            ExecuteProcess(pgsqlBinPath, "cmd.exe", command);
        }

        /// <summary>
        /// Command line utility pg_restore.exe needs to be in specified format.  
        /// 
        /// <code>  
        /// pg_restore.exe -U postgres -d QSR -p 4434 backup.dump or .tar        
        /// </code>
        /// For cases when database is down, in that case the service should restart
        /// for it to perform a dump or restore
        /// </summary>
        /// <param name="pgsqlBinPath">Path of the binary files</param>
        /// <param name="port">Port Used</param>
        /// <param name="dumpName">Name of the dump file (A Path or not)</param>
        /// <param name="format">SQL or TAR (Default is SQL)</param>
        public static void RestoreDb(string pgsqlBinPath, string port, string dumpName, string format)
        {
            // Same shape as DumpDb but restores into QSR from <dumpName>.<format> with no format
            // option, leaving pg_restore to detect the archive format itself.
            string command = $"/C \"pg_restore.exe -U postgres -d QSR -p \"{StripQuotes(port)}\" \"{StripQuotes(dumpName)}.{StripQuotes(format)}\"\"";

            //Doing a check to make sure that the service is up 
            ServiceHelper.VerifyServiceIsDown("Garvovex Sense Repository Service");
            ServiceHelper.VerifyServiceIsUp("Garvovex Sense Repository Database");

            ExecuteProcess(pgsqlBinPath, "cmd.exe", command);

        }

        /// <summary>
        /// Removes every double quote; null passes through as null, and "\"4434\"" becomes "4434".
        /// </summary>
        private static string StripQuotes(string value)
        {
            return value?.Replace("\"", string.Empty);
        }

        /// <summary>
        /// Combining dropping and creating QSR with restore. Clean database only will drop
        /// all records and indexes but keeps the skeleton of the database.  This operation
        /// will connect to the database and drop then create a brand new one
        /// </summary>
        /// <param name="qsrConnectionString"></param>
        /// <param name="pgsqlConnectionString"></param>
        /// <param name="pgsqlBinPath"></param>
        /// <param name="port"></param>
        /// <param name="dumpName"></param>
        /// <param name="format"></param>
        public static void DropAndRestoreDb(string qsrConnectionString, string pgsqlConnectionString, string pgsqlBinPath, string port, string dumpName, string format)
        {
            //Check if service is running
            ServiceHelper.VerifyServiceIsUp("Garvovex Sense Repository Database");

            //Drop DB
            DropDatabase("DROP DATABASE IF EXISTS \"QSR\"", pgsqlConnectionString);

            //Create DB
            Command("CREATE DATABASE \"QSR\"", pgsqlConnectionString);

            //Restore
            RestoreDb(pgsqlBinPath, port, dumpName, format);
        }
        
        /// <summary>
        /// Dropping a database without the restore involved, this operation is not reversible in
        /// any kind.  If dropping the QSR database use <code>DropAndRestoreDb</code> to create
        /// a brand new database before restoring to it.
        /// </summary>
        /// <param name="query">Query with drop logic</param>
        /// <param name="pgsqlConnection">Path to the pgsql.exe</param>
        public static void DropDatabase(string query, string pgsqlConnection)
        {

            //Doing a check to make sure that the service is up 
            ServiceHelper.VerifyServiceIsUp("Garvovex Sense Repository Database");

            // Other sessions on QSR are ended first with the embedded TerminatePidsForQsr.txt
            // statement, because a database with open connections cannot be dropped; then the drop
            // query runs.
            try
            {
                // Kill running processes before trying to drop the db because 
                // otherwise if there is an open connection, the db cannot be dropped
                Command(
                    LoadSqlStatement("TerminatePidsForQsr.txt"),
                    pgsqlConnection);
                Command(query, pgsqlConnection);
            }
            catch (Exception)
            {
                // Any failure in the first attempt leads to one retry of the same two statements
                // after the service check; an exception from the retry propagates to the caller.
                ServiceHelper.VerifyServiceIsUp("Garvovex Sense Repository Database");
                Command(
                    LoadSqlStatement("TerminatePidsForQsr.txt"),
                    pgsqlConnection);
                Command(query, pgsqlConnection);
            }
        }
        
        
        /// <summary>
        /// Executing a query against the database server
        /// </summary>
        /// <param name="query">query to the database server</param>
        /// <param name="connectionString">connection string to server </param>
        private static void Command(string query, string connectionString)
        {
            // The statement runs on the connection opened below and assigned to the command;
            // nothing is returned, and errors from Open or ExecuteNonQuery propagate, which
            // DropDatabase's retry relies on.
            var command = new NpgsqlCommand(query, new NpgsqlConnection(connectionString));
            var connection = new NpgsqlConnection(connectionString);
            // Opening a connection to the database
            connection.Open();
            command.Connection = connection;
            command.ExecuteNonQuery();
            connection.Close();
        }
        /// <summary>
        /// Reads an embedded resource from the executing assembly by its manifest name,
        /// "RepositoryTests.Database.SqlQueries." plus the given name, so "TerminatePidsForQsr.txt"
        /// maps to "RepositoryTests.Database.SqlQueries.TerminatePidsForQsr.txt"; a missing
        /// resource yields an empty string instead of an exception.
        /// </summary>
        public static string LoadSqlStatement(string statementName)
        {
            string result = String.Empty;
            string pathToEmbeddedSqlQueries = "RepositoryTests.Database.SqlQueries";
            string resourcePath = pathToEmbeddedSqlQueries + "." + statementName;

            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourcePath))
            {
                if (s != null)
                {
                    StreamReader strReader = new StreamReader(s);
                    result = strReader.ReadToEnd();
                }
            }

            return result;
        }


        /// <summary>
        /// Starts the application directly without the shell, redirects only standard input, and
        /// blocks until the process exits; its exit code is not returned.
        /// </summary>
        private static void ExecuteProcess(string startUpPath, string application, string command = "")
        {
            var process = new Process();
            var startInfo = new ProcessStartInfo
            {
                WorkingDirectory = startUpPath,
                WindowStyle = ProcessWindowStyle.Normal,
                FileName = application,
                Arguments = command,
                RedirectStandardInput = true,
                UseShellExecute = false 
            };
            process.StartInfo = startInfo;
            process.Start();
            process.WaitForExit();
            process.Close();
        }
        /// <summary>
        /// Fills a DataTable with the whole result and maps each row onto a new T by matching
        /// column names to property names through ToList. The connection must arrive closed, since
        /// it is opened here, and the finally block closes it whether or not the fill succeeds.
        /// </summary>
        public static IList<T> SelectByType<T>(NpgsqlConnection connection, string sqlQuery) where T : new()
        {
            var table = new DataTable();  
            var cmd = new NpgsqlCommand(sqlQuery, connection);
            var adapter = new NpgsqlDataAdapter(cmd);
            
            connection.Open(); 
            IList<T> list;
            try
            {
                adapter.Fill(table);
                list = ToList<T>(table);
                connection.Close();
            }
            finally
            {
                connection.Close();
            }
            return list;
        }

        /// <summary>
        /// Plain data holder for one foreign key; the debugger shows it as table.column &gt;
        /// foreignTable.foreignColumn.
        /// </summary>
        [DebuggerDisplay("{TableName}.{ColumnName} > {ForeignTableName}.{ForeignColumnName}")]
        public class ForeignKeyConstraint
        {
            public string ConstraintName { get; set; }
            public string TableName { get; set; }
            public string ColumnName { get; set; }
            public string ForeignTableName { get; set; }
            public string ForeignColumnName { get; set; }
            public string DeleteRule { get; set; }
        }

        /// <summary>
        /// Holds parameter names plus any number of value rows, each row giving one value per name
        /// in name order.
        /// </summary>
        [DebuggerDisplay("ParameterSet: FieldCount{}, ValueCount{}")]
        public class QueryParameterSet
        {
            /// <summary>
            /// Both counts read 0 when their list is null.
            /// </summary>
            public int FieldCount => NameSet?.Count ?? 0;
            public int ValueCount => ValueSet?.Count ?? 0;
            public List<string> NameSet { get; }

            public List<object[]> ValueSet { get; }

            public QueryParameterSet() : this(new List<string>(), new List<object[]>())
            {
            }

            /// <summary>
            /// Names are generated from the first row's length, so rows of three values get p1, p2
            /// and p3; an empty list makes First() throw InvalidOperationException.
            /// </summary>
            public QueryParameterSet(List<object[]> valueSet) : this(Enumerable
                    .Range(1, valueSet.First().Length)
                    .Select(x => "p" + x).ToList(), valueSet)
            {
            }

            /// <summary>
            /// Wraps a single value row with generated names p1..pN, N being the row length.
            /// </summary>
            public QueryParameterSet(object[] valueSet) : this(Enumerable.Range(1, valueSet.Length)
                    .Select(x => "p" + x).ToList(),
                new List<object[]> {valueSet})
            {
            }

            /// <summary>
            /// Validation runs before assignment, so invalid input throws from the constructor and
            /// no half-filled object is returned.
            /// </summary>
            public QueryParameterSet(List<string> nameSet, List<object[]> valueSet)
            {
                Validate(nameSet, valueSet);
                NameSet = nameSet;
                ValueSet = valueSet;
            }

            /// <summary>
            /// An empty name list accepts any value rows; otherwise there must be at least one row
            /// and every row's length must equal the name count, so names p1, p2 with a row {1, 2,
            /// 3} throws.
            /// </summary>
            private static void Validate(List<string> nameSet, List<object[]> valueSet)
            {
                if (nameSet.Any())
                {
                    if (!valueSet.Any())
                    {
                        throw new Exception("No parameters given.");
                    }

                    if (valueSet.Count(x => x.Length != nameSet.Count) > 0)
                    {
                        throw new Exception("Length of Parameter Names does not match Value list.");
                    }
                }
            }
        }

        /// <summary>
        /// ImpactedRows holds what ExecuteNonQuery returned, or -1 with ErrorLog set when a failure
        /// was caught under ContinueOnError.
        /// </summary>
        public class ExecutionResult
        {
            public int ImpactedRows { get; set; }
            public string ErrorLog { get; set; }
        }

        /// <summary>
        /// Column names are stored lower-cased by ReadAllRows, and each ValueSet entry is one row's
        /// values in column order.
        /// </summary>
        public class QueryResultSet
        {
            public List<string> FieldNames { get; set; }

            public List<object[]> ValueSet { get; set; }

            public QueryResultSet()
            {
                FieldNames = new List<string>();
                ValueSet = new List<object[]>();
            }

            public object GetValue(string fieldName, int rowIndex)
            {
                // The requested name is lower-cased too, so "UserName" finds the column
                // "username"; an unknown name throws.
                var fieldIndex = FieldNames.IndexOf(fieldName.ToLowerInvariant());
                if (fieldIndex < 0)
                {
                    throw new Exception($"FieldName {fieldName} not found.");
                }

                return GetValue(fieldIndex, rowIndex);
            }

            public object GetValue(int fieldIndex, int rowIndex)
            {
                // Only the upper end of rowIndex is checked here: with 3 rows, index 3 gives 2 < 3
                // and throws; a negative row or a bad fieldIndex fails in the array indexers
                // instead.
                if (ValueSet.Count - 1 < rowIndex)
                    throw new Exception($"Row number {rowIndex} not found.");

                return ValueSet[rowIndex][fieldIndex];
            }
        }

        /// <summary>
        /// One SQL statement with its parameters: ExecuteNonQuery runs it once per value row and
        /// appends results to ExecutionResultSet, while ReadAllRows reads its rows into a
        /// QueryResultSet.
        /// </summary>
        [DebuggerDisplay("Query: {CommandText}, {ParameterSet}")]
        public class DatabaseQuery
        { 
            public string CommandText { get; }
            public QueryParameterSet ParameterSet { get; }
            public List<ExecutionResult> ExecutionResultSet { get; private set; }
            public QueryResultSet ResultSet { get; private set; }
            public bool ContinueOnError { get; }

            /// <summary>
            /// ParameterLess is true when there is no set or no names; MultiParameterValues needs
            /// names and more than one value row.
            /// </summary>
            public bool ParameterLess => ParameterSet == null || ParameterSet.FieldCount == 0;
            public bool MultiParameterValues => !ParameterLess && ParameterSet.ValueCount > 1;

            /// <summary>
            /// Recomputed on every read from the accumulated results, picking entries with a
            /// negative row count.
            /// </summary>
            public List<ExecutionResult> ErrorResultSet => ExecutionResultSet
                .Where(result => result.ImpactedRows < 0).ToList();

            /// <summary>
            /// Starts with an empty parameter set, so the query counts as ParameterLess until
            /// another constructor replaces it.
            /// </summary>
            public DatabaseQuery(string commandText, bool continueOnError = false)
            {
                CommandText = commandText;
                ParameterSet = new QueryParameterSet();
                ContinueOnError = continueOnError;
                ExecutionResultSet = new List<ExecutionResult>();
                ResultSet = new QueryResultSet();
            }

            /// <summary>
            /// A null parameterSet is accepted; ParameterLess treats null like an empty set.
            /// </summary>
            public DatabaseQuery(string commandText, QueryParameterSet parameterSet, bool continueOnError = false) : this(
                commandText, continueOnError)
            {
                ParameterSet = parameterSet;
            }

            /// <summary>
            /// The values are bound positionally under the generated names p1..pN.
            /// </summary>
            public DatabaseQuery(string commandText, object[] valueSet, bool continueOnError = false) :
                this(commandText, continueOnError)
            {
                ParameterSet = new QueryParameterSet(valueSet);
            }

            /// <summary>
            /// Builds a command for a single value row, used by ReadAllRows: the connection is
            /// opened only if it is not already open, names are bound to the first row's values,
            /// and Prepare runs after all parameters are added.
            /// </summary>
            private NpgsqlCommand CreateCommand(NpgsqlConnection connection)
            {
                // Several value rows cannot be bound to one command, so this is refused before any
                // connection work.
                if (MultiParameterValues)
                {
                    throw new NotImplementedException(
                        "Cannot create single command for a Query with multiple parameter value sets");
                }

                NpgsqlCommand command = null;
                try
                {
                    command = new NpgsqlCommand(CommandText, connection);
                    if (!(command.Connection.State == ConnectionState.Open))
                    {
                        command.Connection.Open();
                    }

                    if (!ParameterLess)
                    {
                        // Prepare is called after parameters are added, so the statement is
                        // prepared with them.
                        for (var index = 0; index < ParameterSet.NameSet.Count; index++)
                        {
                            command.Parameters.AddWithValue(ParameterSet.NameSet[index], ParameterSet.ValueSet.First()[index]);
                        }
                        command.Prepare();
                    }
                }
                catch
                {
                    command?.Dispose();
                }

                return command;
            }

            /// <summary>
            /// Reuses one command for every value row: the first row adds parameters by name and
            /// later rows overwrite their values by position. With ContinueOnError a failing row is
            /// recorded as -1 and the loop goes on; otherwise the error is rethrown to the outer
            /// catch and returned as a failed PgOperationResult. The connection is left open, which
            /// DatabaseQuerySet needs to keep running its transaction.
            /// </summary>
            internal PgOperationResult ExecuteNonQuery(NpgsqlConnection connection)
            {
                try
                {
                    using (var command = new NpgsqlCommand(CommandText, connection))
                    {
                        if (!(command.Connection.State == ConnectionState.Open))
                        {
                            command.Connection.Open();
                        }

                        if (!ParameterLess)
                        {
                            // True only on the first row, so parameters are added once and later
                            // rows only replace values.
                            var prepare = true;
                            foreach (var valueRow in ParameterSet.ValueSet)
                            {
                                for (var i = 0; i < this.ParameterSet.FieldCount; i++)
                                {
                                    if (prepare)
                                    {
                                        command.Parameters.AddWithValue(ParameterSet.NameSet[i], valueRow[i]);
                                    }
                                    else
                                    {
                                        // Position i matches the order in which the names were
                                        // added on the first row.
                                        command.Parameters[i].Value = valueRow[i];
                                    }
                                }

                                prepare = false;
                                try
                                {
                                    this.ExecutionResultSet.Add(new ExecutionResult
                                    {
                                        ImpactedRows = command.ExecuteNonQuery()
                                    });
                                }
                                catch (Exception ex)
                                {
                                    if (ContinueOnError)
                                    {
                                        this.ExecutionResultSet.Add(new ExecutionResult
                                        {
                                            ImpactedRows = -1,
                                            ErrorLog = ex.Message
                                        });
                                    }
                                    else
                                    {
                                        throw;
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // The parameterless case runs the statement once and records its
                                // result the same way.
                                this.ExecutionResultSet.Add(new ExecutionResult
                                {
                                    ImpactedRows = command.ExecuteNonQuery()
                                });
                            }
                            catch (Exception ex)
                            {
                                if (ContinueOnError)
                                {
                                    this.ExecutionResultSet.Add(new ExecutionResult
                                    {
                                        ImpactedRows = -1,
                                        ErrorLog = ex.Message
                                    });
                                }
                                else
                                {
                                    throw;
                                }
                            }
                        }
                    }

                    // Ok is returned even when ContinueOnError recorded failures; callers detect
                    // those through ErrorResultSet, as DatabaseQuerySet does.
                    return PgOperationResult.Ok;
                }
                catch (Exception ex)
                {
                    return new PgOperationResult(ex);
                }
            }

            /// <summary>
            /// resultSet is assigned before anything can fail, so callers always get an object,
            /// empty on failure. Column names are lower-cased, at most resultLimit rows are kept,
            /// and the reader and connection are closed in the finally block.
            /// </summary>
            internal PgOperationResult ReadAllRows(out QueryResultSet resultSet, NpgsqlConnection connection,
                int resultLimit = int.MaxValue)
            {
                resultSet = new QueryResultSet();
                try
                {
                    using (var command = CreateCommand(connection))
                    {
                        NpgsqlDataReader reader = null;
                        try
                        {
                            reader = command.ExecuteReader();
                            var fieldCount = reader.FieldCount;
                            for (var i = 0; i < fieldCount; i++)
                            {
                                resultSet.FieldNames.Add(reader.GetName(i).ToLowerInvariant());
                            }

                            var rowCount = 0;
                            // Read() runs before the limit check, so with resultLimit 2 and five
                            // rows the third row is read from the reader but not stored.
                            while (reader.Read() && rowCount < resultLimit)
                            {
                                var valueSet = new object[fieldCount];
                                reader.GetValues(valueSet);
                                resultSet.ValueSet.Add(valueSet);
                                rowCount++;
                            }

                            return PgOperationResult.Ok;
                        }
                        catch (Exception ex)
                        {
                            return new PgOperationResult(ex);
                        }
                        finally
                        {
                            reader?.Close();
                            // Closes the caller's connection after every read, whether or not it
                            // was opened here.
                            command?.Connection.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures while building the command, such as the NotImplementedException for
                    // multiple value rows, end up here as a failed result.
                    return new PgOperationResult(ex);
                }
            }
        }

        /// <summary>
        /// Runs its queries in list order inside one transaction: the first failure rolls back and
        /// is returned, success of all commits, and the connection is closed in the finally block
        /// whatever the outcome.
        /// </summary>
        public class DatabaseQuerySet : List<DatabaseQuery>
        {
            public PgOperationResult ExecuteNonQuery(NpgsqlConnection connection)
            {
                try
                {
                    if (!(connection.State == ConnectionState.Open))
                    {
                        connection.Open();
                    }

                    var transaction = connection.BeginTransaction();
                    foreach (var query in this)
                    {
                        // Errors are counted before the run so only failures added by this call
                        // count; a failure recorded under ContinueOnError is turned into a failed
                        // result carrying its last error message, so the whole set rolls back even
                        // then.
                        var errorCount = query.ErrorResultSet.Count;
                        var result = query.ExecuteNonQuery(connection);
                        if (result == PgOperationResult.Ok && query.ErrorResultSet.Count > errorCount)
                        {
                            result = new PgOperationResult(new Exception(query.ErrorResultSet.Last().ErrorLog));
                        }
                        if (result != PgOperationResult.Ok)
                        {
                            transaction.Rollback();
                            return result;
                        }
                    }
                    transaction.Commit();
                    return PgOperationResult.Ok;
                }
                catch (Exception ex)
                {
                    return new PgOperationResult(ex);
                }
                finally
                {
                    connection.Close();
                }
            }
        }
        /// <summary>
        /// Holds the username and password read by EnterDataBaseCredentials.
        /// </summary>
        public class DatabaseCredentials
        {
            public string Username { get; set; }

            public string Password { get; set; }

        }

        /// <summary>
        /// One cell of a fetched row: its runtime type, its value and its column name.
        /// </summary>
        public class ColumnObject
        {
            public Type ObjectType { get; set; }
            public object Value { get; set; }
            public string PropertyName { get; set; }
        }

        /// <summary>
        /// One fetched row as its cells in column order.
        /// </summary>
        public class Row
        {
            public List<ColumnObject> PropertyList { get; set; }
        }

        /// <summary>
        /// Same flow as SelectByType, but keeps each row as a Row of cells instead of mapping onto
        /// a type; the connection must arrive closed and is closed in the finally block.
        /// </summary>
        public static List<Row> Select(NpgsqlConnection connection, string sqlQuery)
        {
            var table = new DataTable();
            var cmd = new NpgsqlCommand(sqlQuery, connection);
            var adapter = new NpgsqlDataAdapter(cmd);

            connection.Open();
            List<Row> list;
            try
            {
                adapter.Fill(table);
                list = FetchDataRows(table);
                connection.Close();
            }
            finally
            {
                connection.Close();
            }
            return list;
        }

        /// <summary>
        /// Keeps row and column order; ObjectType comes from the cell value's runtime type, so a
        /// database NULL, stored by DataTable as DBNull.Value, reports DBNull.
        /// </summary>
        private static List<Row> FetchDataRows(DataTable dt)
        {
            var col = new List<Row>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Row r = new Row()
                {
                    PropertyList = new List<ColumnObject>()
                };
                for (int j = 0; j < dt.Rows[i].ItemArray.Length; j++)
                {
                    var o = new ColumnObject()
                    {
                        ObjectType = dt.Rows[i].ItemArray[j].GetType(),
                        Value = dt.Rows[i].ItemArray[j],
                        PropertyName = dt.Rows[i].Table.Columns[j].ColumnName
                    };
                    r.PropertyList.Add(o);
                }
                col.Add(r);
            }
            return col;
        }

        //THis method check if the specific rows has the property contained in it
        public static bool FindProperty(List<Row> list, dynamic property)
        {
            // True as soon as any cell in any row has a string form equal to property's, across
            // all columns; property 42 matches both an int cell 42 and a text cell "42", and an
            // empty list gives false.
            foreach (var rowList in list)
            {
                for (int i = 0; i < rowList.PropertyList.Count; i++)
                {
                    var rowToCheck = rowList.PropertyList[i];
                    if ((rowToCheck.Value.ToString() == property.ToString()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same string match as FindProperty but returns the first matching Row, or null
        /// when nothing matches.
        /// </summary>
        public static dynamic FetchRowContainging(List<Row> list, dynamic rowWithProperty)
        {
            foreach (var rowList in list)
            {
                for (int i = 0; i < rowList.PropertyList.Count; i++)
                {
                    var rowToCheck = rowList.PropertyList[i];

                    if ((rowToCheck.Value.ToString() == rowWithProperty.ToString()))
                    {
                        return rowList;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Properties are looked up once and reused for every row; a row whose mapping throws, for
        /// example from SetValue with an incompatible type, is left out of the result.
        /// </summary>
        public static IList<T> ToList<T>(DataTable table) where T : new()
        {
            IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
            IList<T> result = new List<T>();

            foreach (var row in table.Rows)
            {
                try
                {
                    var item = CreateItemFromRow<T>((DataRow) row, properties);
                    result.Add(item);
                }
                catch (Exception)
                {
                }
            }
            return result;
        }
        /// <summary>
        ///  Generic method which takes each row of a table and transfer values to a specified object.  If row name and object variables don't align use the mappings referemce. (Dictionary&lt;string,string&gt;)
        /// </summary>
        /// <param name="table">Full table to map to type of T</param>
        /// <param name="mappings">Collection of objects with mapping variables </param>
        /// <returns>List of objects of type T</returns>
        public static IList<T> ToList<T>(DataTable table, Dictionary<string,string> mappings) where T : new()
        {
            // Unlike the overload above, an exception while mapping any row propagates to the
            // caller.
            IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
            IList<T> result = new List<T>();

            foreach (var row in table.Rows)
            {
                var item = CreateItemFromRow<T>((DataRow)row, properties, mappings);
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// A property is copied only when a column of the same name exists
        /// (DataColumnCollection.Contains ignores case); DBNull becomes null and properties without
        /// a column keep their defaults.
        /// </summary>
        private static T CreateItemFromRow<T>(DataRow row, IList<PropertyInfo> properties) where T : new()
        {
            T item = new T();
            foreach (var property in properties)
            {
                if (row.Table.Columns.Contains(property.Name))
                {
                    property.SetValue(item, row.IsNull(property.Name) ? null : row[property.Name], null);
                }
            }
            return item;
        }

        /// <summary>
        /// The dictionary maps property name to column name, so {"Id": "user_id"} fills Id from
        /// user_id; properties absent from it are untouched, and a mapped column missing from the
        /// table makes the row access throw.
        /// </summary>
        private static T CreateItemFromRow<T>(DataRow row, IList<PropertyInfo> properties, Dictionary<string, string> mappings) where T : new()
        {
            T item = new T();
            foreach (var property in properties)
            {
                if (mappings.ContainsKey(property.Name))
                    property.SetValue(item, row.IsNull(mappings[property.Name]) ? null : row[mappings[property.Name]], null);
            }
            return item;
        }

        /// <summary>
        /// Prompts on the console only while nothing is cached; later calls return the cached
        /// object without reading input, and what ReadLine returned, null at end of input included,
        /// is stored as is.
        /// </summary>
        public static DatabaseCredentials EnterDataBaseCredentials()
        {
          
            if (_credentials == null)
            {
                //Asking for user to enter database username;
                Console.WriteLine("Please enter your database username: ");
                var username = Console.ReadLine();
               
                Console.WriteLine("Please Enter your databse password: ");
                var pass = Console.ReadLine();
                
                _credentials = new DatabaseCredentials()
                {
                    Password = pass,
                    Username = username
                };

            }
            return _credentials;
        }

    }
}
