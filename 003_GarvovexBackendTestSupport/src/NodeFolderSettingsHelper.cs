/*
 * Resolves the local service cluster's shared persistence folders for tests. It fetches the
 * cluster once from the repository on the local host and caches both the cluster and each derived
 * folder in static fields. The content folders append a fixed subfolder to the static content
 * root, which falls back to a system path when the setting is missing or empty. The archived logs
 * folder has its own fallback, while the connector folders return whatever the setting holds,
 * which may be empty. Nothing here resets the caches, so settings changed after the first read are
 * not seen within the process.
 */
using System;
using System.Linq;
using System.Net;
using static Garvovex.Backend.SDK.Interface.Repository;
using NUnit.Framework;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support
{
    public class NodeFolderSettingsHelper
    {

        /// <summary>
        /// Set on first access by the ServiceCluster getter and reused by every folder property.
        /// </summary>
        private static ServiceCluster _serviceCluster;

        private static ServiceCluster ServiceCluster
        {
            get
            {
                if (_serviceCluster == null)
                {
                    var hostName = DnsUtility.GetLocalHostName();
                    var repository = new Main(hostName, "INTERNAL", "sa_repository");
                    // SingleOrDefault throws if more than one cluster comes back; none gives null,
                    // which the assertions below turn into a test failure carrying the response
                    // body.
                    var result = repository.ServiceCluster.GetAll().SingleOrDefault();
                    Assert.AreEqual(repository.LastResponse.StatusCode, HttpStatusCode.OK, "Fail to get Service Cluster: " + repository.LastResponse.Body);
                    Assert.IsFalse(result == null, "Fail to get Service Cluster: " + repository.LastResponse.Body);

                    _serviceCluster = result;
                }
                return _serviceCluster;
            }
        }

        /// <summary>
        /// Empty means not yet resolved, so the getter repeats its lookup whenever this field is
        /// empty.
        /// </summary>
        private static string _staticContentRootFolder = string.Empty;

        private static string StaticContentRootFolder
        {
            get
            {
                if (String.IsNullOrEmpty(_staticContentRootFolder))
                {
                    string result = string.Empty;

                    var serviceCluster = ServiceCluster;
                    if (serviceCluster.Settings.SharedPersistenceProperties != null)
                    {
                        result = serviceCluster.Settings.SharedPersistenceProperties.StaticContentRootFolder;
                    }

                    if (String.IsNullOrEmpty(result))
                    {
                        // Used when SharedPersistenceProperties is null or its
                        // StaticContentRootFolder is null or empty.
                        result = TestUtilities.SystemPath(@"C:\ProgramData\Garvovex\Sense\Repository\");
                    }
                    _staticContentRootFolder = result;
                }

                return _staticContentRootFolder;
            }
        }

        public static string StaticContentFolder
        {
            get
            {
                // A root R yields R\Content\; a root that already ends in a backslash yields two
                // backslashes in a row.
                return StaticContentRootFolder + @"\Content\";
            }
        }

        public static string SharedContentFolder
        {
            get
            {
                return StaticContentRootFolder + @"\SharedContent\";
            }
        }

        public static string ExtensionsFolder
        {
            get
            {
                return StaticContentRootFolder + @"\Extensions\";
            }
        }

        public static string AppContentFolder
        {
            get
            {
                return StaticContentRootFolder + @"\AppContent\";
            }
        }

        private static string _archivedLogsFolder = string.Empty;

        public static string ArchivedLogsFolder
        {
            get
            {
                if (String.IsNullOrEmpty(_archivedLogsFolder))
                {
                    string result = string.Empty;

                    var serviceCluster = ServiceCluster;
                    if (serviceCluster.Settings.SharedPersistenceProperties != null)
                    {
                        result = serviceCluster.Settings.SharedPersistenceProperties.ArchivedLogsRootFolder;
                    }

                    if (String.IsNullOrEmpty(result))
                    {
                        // Used when the setting is absent or empty, just as for the static content
                        // root.
                        result = TestUtilities.SystemPath(@"C:\ProgramData\Garvovex\Sense\Repository\Archived Logs\");
                    }
                    _archivedLogsFolder = result;
                }

                return _archivedLogsFolder;
            }
        }

        private static string _connector32RootFolder = string.Empty;

        public static string Connector32RootFolder
        {
            get
            {
                if (String.IsNullOrEmpty(_connector32RootFolder))
                {
                    string result = string.Empty;

                    var serviceCluster = ServiceCluster;
                    if (serviceCluster.Settings.SharedPersistenceProperties != null)
                    {
                        result = serviceCluster.Settings.SharedPersistenceProperties.Connector32RootFolder;
                    }

                    // There is no fallback here, so an empty result is not cached; later reads
                    // query the cached cluster again and get the same value.
                    _connector32RootFolder = result;
                }

                return _connector32RootFolder;
            }
        }

        private static string _connector64RootFolder = String.Empty;

        public static string Connector64RootFolder
        {
            get
            {
                if (String.IsNullOrEmpty(_connector64RootFolder))
                {
                    string result = string.Empty;

                    var serviceCluster = ServiceCluster;
                    if (serviceCluster.Settings.SharedPersistenceProperties != null)
                    {
                        result = serviceCluster.Settings.SharedPersistenceProperties.Connector64RootFolder;
                    }

                    _connector64RootFolder = result;
                }

                return _connector64RootFolder;
            }
        }
    }
}
