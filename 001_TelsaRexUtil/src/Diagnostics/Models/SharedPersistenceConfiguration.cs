/*
 * A plain settings object with database credentials and endpoint, storage directory paths and
 * setup flags for clusters, a local database and the listener; it holds values only and has no
 * behavior.
 */
namespace TelsaRex.Util.Diagnostics.Models
{
    /// <summary>
    /// Models a shared persistence configuration object for storage in database.
    /// </summary>
    public class SharedPersistenceConfiguration
    {
        public string DbUserName { get; set; }

        public string DbUserPassword { get; set; }

        public string DbHost { get; set; }

        public int DbPort { get; set; }

        public string RootDir { get; set; }

        public string StaticContentRootDir { get; set; }

        public string CustomDataRootDir { get; set; }

        public string ArchivedLogsDir { get; set; }

        public string AppsDir { get; set; }

        public bool CreateCluster { get; set; }

        public bool InstallLocalDb { get; set; }

        public bool ConfigureDbListener { get; set; }

        /// <summary>
        /// ListenAddresses and IpRange are free-form strings, and nothing here checks their format.
        /// </summary>
        public string ListenAddresses { get; set; }

        public string IpRange { get; set; }
    }
}
