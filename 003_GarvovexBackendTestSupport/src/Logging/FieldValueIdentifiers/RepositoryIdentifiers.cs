using System;
using System.Collections.Generic;
using System.IO;

namespace Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers
{
    /// <summary>
    /// Expected values for Repository service logs, laid out like the Proxy and Scheduler classes.
    /// It uses the same fixed root and archive layout, with "Repository" as the service folder and
    /// file suffix.
    /// </summary>
    public static class RepositoryIdentifiers
    {
        // COMMAND VALUES SHOULD BE USED INSTEAD OF AD HOC DEFINED COMMAN VALUE ALONG WITH CORRECT DESCRIPTION.
        public const string COMMAND_VALUE_FOR_OPEN_APP = "Open app";

        /// <summary>
        /// Failure descriptions put the HTTP status in Result (403, 404, 400) where successes put
        /// 0. The ResultText after "Error" varies between "Error: Security", a bare "Error:",
        /// "Error." and "Error: ValidationFailed". Each is kept exactly as written.
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_OPEN_APP_FORBIDDEN_NO_LICENSE = "Command=Open app;Result=403;ResultText=Error: Security";
        public const string DESCRIPTION_VALUE_FOR_OPEN_APP_SUCCESS = "Command=Open app;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_DELETE_APP_SUCCESS = "Command=Delete app;Result=0;ResultText=Success";
        /// <summary>
        /// The ResultText ends at "Error:" with no detail after it.
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_DELETE_APP_404 = "Command=Delete app;Result=404;ResultText=Error:";
        public const string DESCRIPTION_VALUE_FOR_PUBLISH_APP_SUCCESS = "Command=Publish app;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_IMPORT_APP_SUCCESS = "Command=Import app;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_EXPORT_APP_SUCCESS = "Command=Export app;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_RELOAD_APP_SUCCESS = "Command=Reload app;Result=0;ResultText=Success";
        /// <summary>
        /// This one ends in a period, not a colon, so it is not interchangeable with the 404 value
        /// above.
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_RELOAD_APP_NO_ACCESS = "Command=Reload app;Result=403;ResultText=Error.";
        public const string DESCRIPTION_VALUE_FOR_DUPLICATE_APP_SUCCESS = "Command=Duplicate app;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_DUPLICATE_APP_FORBIDDEN = "Command=Duplicate app;Result=403;ResultText=Error: Security";
        /// <summary>
        /// The semicolon after the command name keeps this value from occurring inside the "Export
        /// certificates path" description, even under a substring search.
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_EXPORTCERTIFICATE_SUCCESS = "Command=Export certificates;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_EXPORTCERTIFICATE_PATH_SUCCESS = "Command=Export certificates path;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_ADD_LICENSE_SUCCESS = "Command=Add license;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_DOWNLOAD_LICENSE_SUCCESS = "Command=Download license;Result=0;ResultText=Success";
        /// <summary>
        /// This shares its ResultText with the invalid control number value below; only the Command
        /// tells the two apart.
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_ADD_LICENSE_INVALID_LICENSE_NUMBER = "Command=Add license;Result=400;ResultText=Error: ValidationFailed";
        public const string DESCRIPTION_VALUE_FOR_UPDATE_LICENSE_SUCCESS = "Command=Update license;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_UPDATE_LICENSE_INVALID_CONTROL_NUMBER = "Command=Update license;Result=400;ResultText=Error: ValidationFailed";
        public const string DESCRIPTION_VALUE_FOR_DELETE_LICENSE_SUCCESS = "Command=Delete license;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_ADD_USER_ACCESS_PASS = "Command=Add user access;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_UPDATE_USER_ACCESS_PASS = "Command=Update user access;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_DELETE_USER_ACCESS_PASS = "Command=Delete user access;Result=0;ResultText=Success";
        /// <summary>
        /// The constant name says request, but the logged command is "License user access".
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_REQUEST_USER_ACCESS_PASS = "Command=License user access;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_AUDIT_SECURITY = "Command=Audit security;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_ADD_RULE_SUCCESS = "Command=Add rule;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_DELETE_RULE_SUCCESS = "Command=Delete rule;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_ADD_STREAM_SUCCESS = "Command=Add stream;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_DELETE_STREAM_SUCCESS = "Command=Delete stream;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_START_REPOSITORY_SUCCESS = "Command=Start repository;Result=0;ResultText=Success";
        /// <summary>
        /// The command is written "QRS Service" with a capital S, unlike the lower-case "Start
        /// repository" above.
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_START_QRS_SERVICES = "Command=Start QRS Service;Result=0;ResultText=Success";
        /// <summary>
        /// Message values are plain text, not Command/Result strings; this one keeps its trailing
        /// period.
        /// </summary>
        public const string MESSAGE_VALUE_FOR_START_REPOSITORY_SUCCESS = "Initializing certificates.";
        /// <summary>
        /// This holds only the bracketed HTTP code with no leading text, unlike the success message
        /// below, which also carries "Success".
        /// </summary>
        public const string MESSAGE_VALUE_FOR_OPEN_APP_FORBIDDEN = "(HTTP code: 403)";
        public const string MESSAGE_VALUE_FOR_OPEN_APP_SUCCESS = "Success (HTTP code: 200)";

        #region PathToLogFolders [Fields are computed at runtime]
        /// <summary>
        /// Default path to the folder containing the audit log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToAuditLogFolder()
        {
            // This uses the same fixed root as the other services. The result is
            // C:\ProgramData\Garvovex\Sense\Log\Repository\Audit regardless of machine.
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Repository",
                                "Audit");
        }

        /// <summary>
        /// Default path to the folder containing the System log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToSystemLogFolder()
        {
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Repository",
                                "System");
        }

        /// <summary>
        /// Default path to the folder containing the Trace log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToTraceLogFolder()
        {
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Repository",
                                "Trace");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedTraceLogFolder(string hostName)
        {
            // hostName sits between the archive root and the service folder. A null hostName
            // throws ArgumentNullException, and a rooted value discards the archive root.
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Repository",
                            "Trace");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedSystemLogFolder(string hostName)
        {
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Repository",
                            "System");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedAuditLogFolder(string hostName)
        {
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Repository",
                            "Audit");
        }
        #endregion

        #region PathToLogs [Fields are computed at runtime]

        /// <summary>
        /// Expected path to the Application trace log
        /// </summary>		
        public static string PathToApplicationLog(string computerName)
        {
            // The Application, Audit, License, ManagementConsole, Performance, Security, System
            // and UserManagement logs all sit in the Trace folder. For "node1" this gives
            // ...\Repository\Trace\node1_Application_Repository.txt. A null computerName yields
            // "_Application_Repository.txt".
            return Path.Combine(PathToTraceLogFolder(),
                      computerName + "_Application_Repository.txt");
        }

        /// <summary>
        /// Expected path to the Audit trace log
        /// </summary>		
        public static string PathToAuditLog(string computerName)
        {
            // The Audit trace log is a Trace-folder file, separate from the AuditActivity and
            // AuditSecurity files in the Audit folder.
            return Path.Combine(PathToTraceLogFolder(),
                      computerName + "_Audit_Repository.txt");
        }

        /// <summary>
        /// Expected path to the License trace log
        /// </summary>		
        public static string PathToLicenseLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_License_Repository.txt");
        }

        /// <summary>
        /// Expected path to the ManagementConsole trace log
        /// </summary>		
        public static string PathToManagementConsoleLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_ManagementConsole_Repository.txt");
        }

        /// <summary>
        /// Expected path to the Performance trace log
        /// </summary>		
        public static string PathToPerformanceLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_Performance_Repository.txt");
        }

        /// <summary>
        /// Expected path to the Security trace log
        /// </summary>		
        public static string PathToSecurityLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_Security_Repository.txt");
        }

        /// <summary>
        /// Expected path to the System trace log
        /// </summary>		
        public static string PathToSystemLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_System_Repository.txt");
        }

        /// <summary>
        /// Expected path to the UserManagement trace log
        /// </summary>		
        public static string PathToUserManagementLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_UserManagement_Repository.txt");
        }

        /// <summary>
        /// Expected path to the AuditActivity audit log
        /// </summary>		
        public static string PathToAuditActivityLog(string computerName)
        {
            // Only the AuditActivity and AuditSecurity files use the Audit folder.
            return Path.Combine(PathToAuditLogFolder(),
                     computerName + "_AuditActivity_Repository.txt");
        }

        /// <summary>
        /// Expected path to the AuditSecurity audit log
        /// </summary>		
        public static string PathToAuditSecurityLog(string computerName)
        {
            return Path.Combine(PathToAuditLogFolder(),
                     computerName + "_AuditSecurity_Repository.txt");
        }

        /// <summary>
        /// Expected path to the Service system log
        /// </summary>		
        public static string PathToServiceLog(string computerName)
        {
            // The Service file goes to the System folder, while the System log above lives in
            // Trace.
            return Path.Combine(PathToSystemLogFolder(),
                    computerName + "_Service_Repository.txt");
        }
        #endregion

        #region Log Content Fields


        #region ApplicationLogFields

        /// <summary>
        /// Contains the columns used in the ApplicationLog: Repository_Application_Hostname
        /// </summary>
        public static readonly List<string> APPLICATION_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Application", "Id2" };

        #endregion

        #region AuditLogFields

        /// <summary>
        /// Contains the columns used in the AuditLog: Repository_Audit_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "Action", "ActiveUserDirectory", "ActiveUserId", "ResourceId", "Checksum" };

        #endregion

        #region LicenseLogFields

        /// <summary>
        /// Contains the columns used in the LicenseLog: Repository_License_Hostname
        /// </summary>
        public static readonly List<string> LICENSE_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "AccessTypeId", "AccessType", "Operation", "UserName", "UserId", "Checksum" };

        #endregion

        #region ManagementConsoleLogFields

        /// <summary>
        /// Contains the columns used in the ManagementConsoleLog: Repository_ManagementConsole_Hostname
        /// </summary>
        public static readonly List<string> MANAGEMENT_CONSOLE_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "Browser", "Id2" };

        #endregion

        #region PerformanceLogFields

        /// <summary>
        /// Contains the columns used in the PerformanceLog: Repository_Performance_Hostname
        /// </summary>
        public static readonly List<string> PERFORMANCE_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "tracenumber", "httpmethod", "url", "resourcetype", "method", "elapsedmilliseconds", "Id2" };

        #endregion

        #region SecurityLogFields

        /// <summary>
        /// Contains the columns used in the SecurityLog: Repository_Security_Hostname
        /// </summary>
        public static readonly List<string> SECURITY_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Id2" };

        #endregion

        #region SystemLogFields

        /// <summary>
        /// Contains the columns used in the SystemLog: Repository_System_Hostname
        /// </summary>
        public static readonly List<string> SYSTEM_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Id2" };

        #endregion

        #region UserManagementFields

        /// <summary>
        /// Contains the columns used in the UserManagementLog: Repository_UserManagement_Hostname
        /// </summary>
        public static readonly List<string> USER_MANAGEMENT_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Id2" };

        #endregion

        #region AuditActivityFields

        /// <summary>
        /// Contains the columns used in the AuditActivityLog: Repository_AuditActivity_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_ACTIVITY_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "Service", "Origin", "Context", "Command", "Result", "Message", "Id2" };

        #endregion

        #region AuditSecurityFields

        /// <summary>
        /// Contains the columns used in the AuditSecurityLog: Repository_AuditSecurity_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_SECURITY_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "SecurityClass", "ClientHostAddress", "Service", "Origin", "Context", "Command", "Result", "Message", "Checksum" };

        #endregion

        #region ServiceLogFields

        /// <summary>
        /// Contains the columns used in the ServiceLog: Repository_Service_Hostname
        /// </summary>
        public static readonly List<string> SERVICE_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Severity", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "Service", "Origin", "Context", "Command", "Result", "Message", "Id2" };
        #endregion

        #endregion
    }
}
