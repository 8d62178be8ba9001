using System;
using System.Collections.Generic;
using System.IO;

namespace Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers
{
    /// <summary>
    /// Expected values for Scheduler service logs. Unlike the other two classes, it holds message
    /// texts only, with no Command/Result descriptions.
    /// </summary>
    public static class SchedulerIdentifiers
    {
        #region Messages

        /// <summary>
        /// The three "Task finished with state" messages differ only in the final state name:
        /// FinishedFail, FinishedSuccess or Aborted.
        /// </summary>
        public const string MESSAGE_VALUE_FOR_TASK_FINISHEDFAIL = "Task finished with state FinishedFail";
        public const string MESSAGE_VALUE_FOR_TASK_FINISHEDSUCCESS = "Task finished with state FinishedSuccess";
        public const string MESSAGE_VALUE_FOR_STARTING_DISABLED_TASKS = "Task disabled";
        /// <summary>
        /// The value ends with "App " including the trailing space, so it holds only the leading
        /// part of the message.
        /// </summary>
        public const string MESSAGE_VALUE_FOR_TASK_EXECUTIONSESSION_ALREADY_EXIST = "TaskExecutionSession already exist for App ";
        public const string MESSAGE_VALUE_FOR_TASK_FINISHED_STATE_ABORTED = "Task finished with state Aborted";
        /// <summary>
        /// This ends after "on" with no trailing space, unlike the TaskExecutionSession message
        /// above. Both this and the resumed message hold only opening words.
        /// </summary>
        public const string MESSAGE_VALUE_FOR_PAUSED_SLAVE = "Slave is paused on";
        public const string MESSAGE_VALUE_FOR_RESUMED_SLAVE = "Slave is resumed and running on";
        #endregion

        #region PathToLogFolders [Fields are computed at runtime]
        /// <summary>
        /// Default path to the folder containing the audit log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToAuditLogFolder()
        {
            // The root is fixed, giving C:\ProgramData\Garvovex\Sense\Log\Scheduler\Audit on every
            // machine.
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Scheduler",
                                "Audit");
        }

        /// <summary>
        /// Default path to the folder containing the System log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToSystemLogFolder()
        {
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Scheduler",
                                "System");
        }

        /// <summary>
        /// Default path to the folder containing the Trace log
        /// Use PathToLog if the contents of the log is to be accessed
        /// </summary>
        public static string PathToTraceLogFolder()
        {
            return Path.Combine("C:\\ProgramData\\Garvovex\\Sense\\Log\\", "Scheduler",
                                "Trace");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedTraceLogFolder(string hostName)
        {
            // A null hostName throws ArgumentNullException; a rooted hostName makes Path.Combine
            // drop the archive root.
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Scheduler",
                            "Trace");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedSystemLogFolder(string hostName)
        {
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Scheduler",
                            "System");
        }

        /// <summary>
        /// Path to the folder containing the archived logs for a given host
        /// </summary>
        public static string PathToArchivedAuditLogFolder(string hostName)
        {
            return Path.Combine(NodeFolderSettingsHelper.ArchivedLogsFolder, hostName, "Scheduler",
                            "Audit");
        }
        #endregion

        #region PathToLogs [Fields are computed at runtime]
        /// <summary>
        /// Expected path to the Audit trace log
        /// </summary>		
        public static string PathToAuditLog(string computerName)
        {
            // The Audit trace log is in Trace, not Audit. For "node1" it is
            // ...\Scheduler\Trace\node1_Audit_Scheduler.txt; a null computerName gives
            // "_Audit_Scheduler.txt".
            return Path.Combine(PathToTraceLogFolder(),
                      computerName + "_Audit_Scheduler.txt");
        }

        /// <summary>
        /// Expected path to the System trace log
        /// </summary>		
        public static string PathToSystemLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_System_Scheduler.txt");
        }

        /// <summary>
        /// Expected path to the Security trace log
        /// </summary>		
        public static string PathToSecurityLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_Security_Scheduler.txt");
        }

        /// <summary>
        /// Expected path to the Performance trace log
        /// </summary>		
        public static string PathToPerformanceLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                       computerName + "_Performance_Scheduler.txt");
        }

        /// <summary>
        /// Expected path to the Application trace log
        /// </summary>		
        public static string PathToApplicationLog(string computerName)
        {
            return Path.Combine(PathToTraceLogFolder(),
                      computerName + "_Application_Scheduler.txt");
        }

        /// <summary>
        /// Expected path to the TaskExecution trace log
        /// </summary>		
        public static string PathToTaskExecutionLog(string computerName)
        {
            // The TaskExecution log is a Trace-folder file too, named
            // node1_TaskExecution_Scheduler.txt for "node1".
            return Path.Combine(PathToTraceLogFolder(),
                      computerName + "_TaskExecution_Scheduler.txt");
        }


        /// <summary>
        /// Expected path to the AuditActivity audit log
        /// </summary>		
        public static string PathToAuditActivityLog(string computerName)
        {
            // AuditActivity is the only Scheduler file under the Audit folder.
            return Path.Combine(PathToAuditLogFolder(),
                     computerName + "_AuditActivity_Scheduler.txt");
        }

        /// <summary>
        /// Expected path to the Service system log
        /// </summary>		
        public static string PathToServiceLog(string computerName)
        {
            // The Service file is under System, whereas the System log is a Trace-folder file.
            return Path.Combine(PathToSystemLogFolder(),
                    computerName + "_Service_Scheduler.txt");
        }
        #endregion

        #region Log Content Fields
        #region SystemLogFields

        /// <summary>
        /// Contains the columns used in the System log: ServiceName_System_Hostname
        /// </summary>
        public static readonly List<string> SYSTEM_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "TaskName", "TaskId", "User", "ExecutionId", "AppName", "AppId", "Id2" };
        #endregion

        #region SecurityLogFields

        /// <summary>
        /// Contains the columns used in the SecurityLog: Scheduler_Security_Hostname
        /// </summary>
        public static readonly List<string> SECURITY_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Id2" };
        #endregion

        #region PerformanceLogFields

        /// <summary>
        /// Contains the columns used in the PerformanceLog: Scheduler_Performance_Hostname
        /// </summary>
        public static readonly List<string> PERFORMANCE_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "Id2" };
        #endregion

        #region TaskExecutionLogFields

        /// <summary>
        /// Contains the columns used in the TaskExecutionLog: Scheduler_TaskExecution_Hostname
        /// </summary>
        public static readonly List<string> TASK_EXECUTION_LOG_HEADERS =
           new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "TaskId", "TaskName", "AppId", "AppName", "ExecutionId", "ExecutingNodeId", "Status", "StartTime", "StopTime", "Duration", "FailureReason", "Id2" };

        #endregion
        #region AuditLogFields

        /// <summary>
        /// Contains the columns used in the AuditLog: Scheduler_Audit_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "ProxySessionId", "Checksum" };
        #endregion

        #region ApplicationLogFields

        /// <summary>
        /// Contains the columns used in the ApplicationLog: Scheduler_Application_Hostname
        /// </summary>
        public static readonly List<string> APPLICATION_LOG_HEADERS =
            new List<string> { "Sequence#", "Timestamp", "Level", "Hostname", "Logger", "Thread", "Id", "ServiceUser", "Message", "Exception", "StackTrace", "ProxySessionId", "Application", "Id2" };
        #endregion

        #region AuditActivityFields

        /// <summary>
        /// Contains the columns used in the AuditActivityLog: Scheduler_AuditActivity_Hostname
        /// </summary>
        public static readonly List<string> AUDIT_ACTIVITY_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "Service", "Origin", "Context", "Command", "Result", "Message", "Id2" };
        #endregion

        #region ServiceLogFields

        /// <summary>
        /// Contains the columns used in the ServiceLog: Scheduler_Service_Hostname
        /// </summary>
        public static readonly List<string> SERVICE_LOG_HEADERS =
            new List<string> { "Sequence#", "ProductVersion", "Timestamp", "Severity", "Hostname", "Id", "Description", "ProxySessionId", "ProxyPackageId", "RequestSequenceId", "UserDirectory", "UserId", "ObjectId", "ObjectName", "Service", "Origin", "Context", "Command", "Result", "Message", "Id2" };
        #endregion

        #endregion
    }
}
