/*
 * Holds the string templates and names used to reach the database, run the PostgreSQL dump and
 * restore tools, and identify the services.
 */
namespace TelsaRex.Util
{
    public class SystemConstants
    {
        // Full connection string
        public const string QSR_SQL_CONNECTION = "User ID={0};Server={1};Port={2};Database=QSR;Password={3};" +
                                                 "CommandTimeout=300";
        // Dev stub header for Garvovex Sense Web API request
        public const string AUTH_HEADER_NAME = "X-Garvovex-User";

        // Service names
        public const string REPOSITORY_SERVICE_NAME = "Garvovex Sense Repository Service";
        public const string DATABASE_SERVICE_NAME = "Garvovex Sense Repository Database";
        public const string ENGINE_SERVICE_NAME = "Garvovex Sense Engine Service";
        public const string PRINTING_SERVICE_NAME = "Garvovex Sense Printing Service";
        public const string PROXY_SERVICE_NAME = "Garvovex Sense Proxy Service";
        public const string SCHEDULER_SERVICE_NAME = "Garvovex Sense Scheduler Service";
        public const string SERVICE_DISPACHER_NAME = "Garvovex Sense Service Dispatcher";

        // External bin files
        public const string CMD_EXE = "cmd.exe";
        /// <summary>
        /// This runs through cmd /C; {0} is the port, and {1}.{2} the output file name and
        /// extension. -Fc writes the custom archive format that pg_restore reads.
        /// </summary>
        public const string DUMP_DB = "/C \"pg_dump -U postgres -p {0} -Fc QSR >{1}.{2}\"";
        public const string RESTORE_DB = "/C \"pg_restore.exe -U postgres -d QSR -p {0} {1}.{2}\"";

    }
}
