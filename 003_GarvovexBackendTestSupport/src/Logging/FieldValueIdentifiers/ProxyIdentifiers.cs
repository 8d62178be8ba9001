using System;
using System.Collections.Generic;
using System.IO;

namespace Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers
{
    /// <summary>
    /// Expected values for Proxy service logs. Paths are built fresh on every call and depend on no
    /// configuration except the archive root. Header lists are shared static instances, so a caller
    /// that changes one changes it for every later test in the process.
    /// </summary>
    public static class ProxyIdentifiers
    {
        /// <summary>
        /// Each description joins Command, Result and ResultText with semicolons, and a test
        /// expects exactly this text. Get session and Logout carry HTTP-style results (200, 204)
        /// where the other proxy successes carry 0, so Result cannot be assumed from the command.
        /// </summary>
        public const string DESCRIPTION_VALUE_FOR_GET_SESSION_SUCCESS = "Command=Get session;Result=200;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_CREATE_TICKET_SUCCESS = "Command=Create ticket;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_GET_TICKET_SUCCESS = "Command=Get ticket;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_LOGIN_SUCCESS = "Command=Login;Result=0;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_LOGOUT_SUCCESS = "Command=Logout;Result=204;ResultText=Success";
        public const string DESCRIPTION_VALUE_FOR_START_PROXY_SUCCESS = "Command=Start proxy;Result=0;ResultText=Success";
        /// <summary>
        /// This is a Message value, not a Description, so it has no Command/Result form.
        /// </summary>
        public const string MESSAGE_VALUE_FOR_START_PROXY_SUCCESS = "Starting proxy instance";
        public const string DESCRIPTION_VALUE_FOR_STOP_PROXY_SUCCESS = "Command=Stop proxy;Result=0;ResultText=Success";

        #region PathToLogFolders [Fields are computed at runtime]

        /// <summary>
        /// Default path to the folder containing the audit log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToAuditLogFolder()
        {
            // The root already ends in a separator, so Path.Combine adds none. The result is
            // C:\ProgramData\Garvovex\Sense\Log\Proxy\Audit on any machine.
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Proxy",
                                "Audit");
        }

        /// <summary>
        /// Default path to the folder containing the System log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToSystemLogFolder()
        {
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Proxy",
                                "System");
        }

        /// <summary>
        /// Default path to the folder containing the Trace log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToTraceLogFolder()
        {
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Proxy",
                                "Trace");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedTraceLogFolder(string hostName)
        {
            // A null hostName makes Path.Combine throw ArgumentNullException, and a rooted
            // hostName makes it drop the archive root. For host "node1" the result is the archive
            // root followed by node1\Proxy\Trace.
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Proxy",
                            "Trace");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedSystemLogFolder(string hostName)
        {
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Proxy",
                            "System");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedAuditLogFolder(string hostName)
        {
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Proxy",
                            "Audit");
        }
        #endregion


        #region PathToLogs [Fields are computed at runtime]

        /// <summary>
        /// Expected path to the Audit trace log
        /// </summary>		
        public static string PathToAuditLog(string computerName)
        {
            // The Audit trace log sits in the Trace folder, not the Audit folder. For "node1" it
            // is ...\Proxy\Trace\node1_Audit_Proxy.txt. String concatenation treats null as empty,
            // so a null computerName gives "_Audit_Proxy.txt" with no error.
            return Path.Combine(PathToTraceLogFolder(),
                      computerName + "_Audit_Proxy.txt");
        }

        /// <summary>
        /// Expected path to the System trace log
        /// </summary>		
        public static string PathToSystemLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_System_Proxy.txt");
        }

        /// <summary>
        /// Expected path to the Security trace log
        /// </summary>		
        public static string PathToSecurityLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_Security_Proxy.txt");
        }

        /// <summary>
        /// Expected path to the Performance trace log
        /// </summary>		
        public static string PathToPerformanceLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_Performance_Proxy.txt");
        }

        /// <summary>
        /// Expected path to the AuditActivity audit log
        /// </summary>		
        public static string PathToAuditActivityLog(string computerName)
        {
            // AuditActivity and AuditSecurity are the only proxy files under the Audit folder. For
            // "node1" this gives node1_AuditActivity_Proxy.txt.
            return Path.Combine(PathToAuditLogFolder(),
                     computerName + "_AuditActivity_Proxy.txt");
        }

        /// <summary>
        /// Expected path to the AuditSecurity audit log
        /// </summary>		
        public static string PathToAuditSecurityLog(string computerName)
        {
            return Path.Combine(PathToAuditLogFolder(),
                     computerName + "_AuditSecurity_Proxy.txt");
        }

        /// <summary>
        /// Expected path to the Service system log
        /// </summary>		
        public static string PathToServiceLog(string computerName)
        {
            // The Service file is the only one under the System folder; the System log itself is a
            // Trace-folder file.
            return Path.Combine(PathToSystemLogFolder(),
                    computerName + "_Service_Proxy.txt");
        }
        #endregion

        #region Log Content Fields


        #region SystemLogFields

        /// <summary>
        /// Contains the columns used in the System log: ServiceName_System_Hostname
        /// </summary>
        public static readonly List<string> SYSTEM_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Id2" };

        #endregion

        #region AuditLogFields

        /// <summary>
        /// Contains the columns used in the AuditLog: Proxy_Audit_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "ConnectionId", "ActiveUserDirectory", "ActiveUserId", "TicketId", "IpAddress", "AppId", "TargetHost", "VirtualProxy", "Checksum" };

        #endregion

        #region SecurityLogFields

        /// <summary>
        /// Contains the columns used in the SecurityLog: Proxy_Security_Hostname
        /// </summary>
        public static readonly List<string> SECURITY_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Id2" };

        #endregion

        #region PerformanceLogFields

        /// <summary>
        /// Contains the columns used in the PerformanceLog: Proxy_Performance_Hostname
        /// </summary>
        public static readonly List<string> PERFORMANCE_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "ActiveConnections", "ActiveStreams", "ActiveSessions", "LoadBalancingDecisions", "PrintingLoadBalancingDecisions", "Tickets", "ActiveClientWebsockets", "ActiveEngineWebsockets", "WorkerThreads", "HandleCount", "Id2" };

        #endregion

        #region AuditSecurityFields

        /// <summary>
        /// Contains the columns used in the AuditSecurityLog: Proxy_AuditSecurity_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_SECURITY_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "SecurityClass", "ClientHostAddress", "Service", "Origin", "Context", "Command", "Result", "Message", "Checksum" };

        #endregion

        #region AuditActivityFields

        /// <summary>
        /// Contains the columns used in the AuditActivityLog: Proxy_AuditActivity_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_ACTIVITY_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "Service", "Origin", "Context", "Command", "Result", "Message", "Id2" };

        #endregion

        #region ServiceLogFields

        /// <summary>
        /// Contains the columns used in the ServiceLog: Proxy_Service_Hostname
        /// </summary>
        public static readonly List<string> SERVICE_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Severity", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "Service", "Origin", "Context", "Command", "Result", "Message", "Id2" };

        #endregion
        #endregion
    }
}
