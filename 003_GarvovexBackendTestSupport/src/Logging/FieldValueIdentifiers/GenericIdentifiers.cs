/*
 * Holds the column names that the log validation code looks up in each parsed entry, the tab that
 * splits header and data lines, and a shared wait count.
 */
namespace Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers
{
    public class GenericIdentifiers
    {
        /// <summary>
        /// Each field constant must equal a header cell of the log file exactly, because entries
        /// are dictionaries keyed by those header strings and looking up an absent name throws.
        /// </summary>
        public const string SEQUENCE_FIELD = "Sequence#";
        public const string PRODUCT_VERSION_FIELD = "ProductVersion";
        public const string TIMESTAMP_FIELD = "Timestamp";
        public const string HOSTNAME_FIELD = "Hostname";
        public const string ID_FIELD = "Id";
        public const string DESCRIPTION_FIELD = "Description";
        public const string PROXY_SESSION_ID_FIELD = "ProxySessionId";
        public const string PROXY_PACKAGE_ID_FIELD = "ProxyPackageId";
        public const string REQUEST_SEQUENCE_ID_FIELD = "RequestSequenceId";
        public const string USER_DIRECTORY_FIELD = "UserDirectory";
        public const string USER_ID_FIELD = "UserId";
        public const string OBJECT_ID_FIELD = "ObjectId";
        public const string OBJECT_NAME_FIELD = "ObjectName";
        public const string SERVICE_FIELD = "Service";
        public const string ORIGIN_FIELD = "Origin";
        public const string CONTEXT_FIELD = "Context";
        public const string COMMAND_FIELD = "Command";
        public const string RESULT_FIELD = "Result";
        public const string MESSAGE_FIELD = "Message";
        public const string ID2_FIELD = "Id2";
        public const string LEVEL_FIELD = "Level";
        public const string SECURITY_CLASS_FIELD = "SecurityClass";
        public const string CLIENT_HOST_ADDRESS_FIELD = "ClientHostAddress";
        public const string CHECKSUM_FIELD = "Checksum";
        public const string SEVERITY_FIELD = "Severity";
        /// <summary>
        /// LogReader splits both the header line and every data line on this character, so a tab
        /// inside a value changes that row's column count.
        /// </summary>
        public const char SEPARATOR = '\t';
        /// <summary>
        /// VerifyLogLevel uses this as seconds, but VerifyNbrOfRolledLogFiles uses it as a count of
        /// 500 ms polls, so there 30 polls come to about 15 seconds.
        /// </summary>
        public const int DEFAULT_WAIT_TIME_IN_S = 30;
    }
}
