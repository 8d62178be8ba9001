/*
 * String constants for connector tests: type identifiers passed as the connector type on creation,
 * plus account, domain and user names used as test inputs.
 */
namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    public class UserDirectoryConstants
    {
        public const string USER_DIRECTORY_TYPE_GENERIC_LDAP = "Repository.UserDirectoryConnectors.LDAP.GenericLDAP";
        public const string USER_DIRECTORY_TYPE_ACTIVE_DIRECTORY = "Repository.UserDirectoryConnectors.LDAP.ActiveDirectory";
        /// <summary>
        /// The type string CustomDllReadyToUse looks for in the default settings.
        /// </summary>
        public const string USER_DIRECTORY_TYPE_CUSTOM = "TestCustomUDC.CustomUDC";
        public const string SERVER_UNIT_USER = @"serverunit\administrator";
        public const string SERVER_UNIT_PASSWORD = "<password>";
        public const string SUB_DOMAIN_A = "QLIKSERVICES-A";
        public const string SUB_DOMAIN_B = "QLIKSERVICES-B";
        public const string CUSTOM_UDC_USERDIR = "TESTUDC";
        public const string USER_IN_SUB_DOMAIN_B = "uid__sdb_25";
    }
}
