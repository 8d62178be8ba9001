/*
 * Reads and writes the folder settings of the service cluster's shared persistence.
 * GetServiceCluster returns the first row that has a RootFolder, skipping deleted rows when that
 * column exists, or null if no row matches. SetServiceCluster writes six folder paths back in an
 * UPDATE with no WHERE clause, so every row in the table gets the same values.
 */
using Npgsql;
using Garvovex.Backend.SDK.Model;
using System.Linq;

namespace TelsaRex.Util.Diagnostics
{
    public static class ServiceClusterEditor
    {
        #region Read Service Cluster

        private static string GetQuery(bool deletedColumnExists)
        {
            return @"SELECT * 
					  FROM ""ServiceClusterSettingsSharedPersistenceProperties""
			         WHERE ""RootFolder"" is not null" + (deletedColumnExists ? @" AND ""Deleted"" = false" : "");
        }

        public static ServiceClusterSettingsSharedPersistenceProperties GetServiceCluster(NpgsqlConnection connection, bool deletedColumnExists)
        {
            var result = DatabaseManager.SelectByType<ServiceClusterSettingsSharedPersistenceProperties>(connection, GetQuery(deletedColumnExists));

            return result.FirstOrDefault();
        }

        #endregion

        #region Write Service Cluster

        public static void SetServiceCluster(NpgsqlConnection connection, ServiceClusterSettingsSharedPersistenceProperties serviceClusterSettingsSharedPersistenceProperties)
        {
            // Values are inlined as quoted literals after their single quotes are doubled. A null
            // property interpolates as an empty string, so its column is set to ''.
            DatabaseManager.SelectByType<ServiceClusterSettingsSharedPersistenceProperties>(connection, $@"Update ""ServiceClusterSettingsSharedPersistenceProperties"" SET ""RootFolder"" = '{EscapeSqlLiteral(serviceClusterSettingsSharedPersistenceProperties.RootFolder)}', ""AppFolder"" = '{EscapeSqlLiteral(serviceClusterSettingsSharedPersistenceProperties.AppFolder)}', ""StaticContentRootFolder"" = '{EscapeSqlLiteral(serviceClusterSettingsSharedPersistenceProperties.StaticContentRootFolder)}', ""Connector32RootFolder"" = '{EscapeSqlLiteral(serviceClusterSettingsSharedPersistenceProperties.Connector32RootFolder)}', ""Connector64RootFolder"" = '{EscapeSqlLiteral(serviceClusterSettingsSharedPersistenceProperties.Connector64RootFolder)}', ""ArchivedLogsRootFolder"" = '{EscapeSqlLiteral(serviceClusterSettingsSharedPersistenceProperties.ArchivedLogsRootFolder)}'; ");
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubling quotes keeps a value like it's inside one SQL literal as it''s; a null
            // value stays null.
            return value?.Replace("'", "''");
        }

        #endregion
    }
}
