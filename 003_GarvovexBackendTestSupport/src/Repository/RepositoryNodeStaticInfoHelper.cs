/*
 * Answers questions about the local repository node's setup by querying the repository REST API as
 * the INTERNAL sa_repository user: content service as database provider, shared persistence, and
 * read access control mode. Each answer is fetched on first access and cached in the instance. A
 * failed fetch throws InvalidOperationException and leaves the cache empty, so the next access
 * tries again. Every fetch replaces the static Repository client, so that field holds whichever
 * client was created last by any instance.
 */
using System;
using System.Net;
using static Garvovex.Backend.SDK.Interface.Repository;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Repository
{
    public class RepositoryNodeStaticInfoHelper
    {
        private bool? _hasContentServiceAsDbProvider;
        private bool? _sharedPersistence;
        private static readonly string _readAccessControlModeRepositoryFiltering = "repositoryfiltering";
        private static readonly string _readAccessControlModeContentServiceFiltering = "contentservicefiltering";
        private static readonly string _readAccessControlModeDualTestMode = "dualtestmode";
        private string _readAccessControlMode;

        public static SDK.Interface.Repository.Main Repository;

        public bool HasContentServiceAsDbProvider
        {
            get
            {
                if (!_hasContentServiceAsDbProvider.HasValue)
                {
                    _hasContentServiceAsDbProvider = IsContentServiceAsDbProvider();
                }
                return _hasContentServiceAsDbProvider.Value;
            }
        }

        public bool SharedPersistence
        {
            get
            {
                if (!_sharedPersistence.HasValue)
                {
                    _sharedPersistence = GetSharedPersistence();
                }
                return _sharedPersistence.Value;
            }
        }

        /// <summary>
        /// All three mode checks compare case-insensitively against the same cached mode, so at
        /// most one is true. A mode outside the three makes all of them false.
        /// </summary>
        public bool HasRepositoryReadAccessFiltering => _readAccessControlModeRepositoryFiltering.Equals(ReadAccessControlMode, StringComparison.OrdinalIgnoreCase);

        public bool HasContentServiceReadAccessFiltering => _readAccessControlModeContentServiceFiltering.Equals(ReadAccessControlMode, StringComparison.OrdinalIgnoreCase);

        public bool HasDualTestModeReadAccessFiltering => _readAccessControlModeDualTestMode.Equals(ReadAccessControlMode, StringComparison.OrdinalIgnoreCase);

        private bool IsContentServiceAsDbProvider()
        {
            Repository = new SDK.Interface.Repository.Main(DnsUtility.GetLocalHostName(),
                                                                     "INTERNAL",
                                                                     "sa_repository");

            var about = Repository.About.GetAbout();

            // The client records the last HTTP response, so the status is read right after the
            // call. A non-OK status or a blank provider name throws.
            if (Repository.LastResponse.StatusCode != HttpStatusCode.OK || string.IsNullOrWhiteSpace(about.DatabaseProvider))
            {
                throw new InvalidOperationException("Falied to get db provider info from qrs/about endpoint");
            }
            return about.DatabaseProvider.Equals("ContentService", StringComparison.OrdinalIgnoreCase);
        }

        private bool GetSharedPersistence()
        {
            Repository = new SDK.Interface.Repository.Main(DnsUtility.GetLocalHostName(),
                                                                     "INTERNAL",
                                                                     "sa_repository");

            var about = Repository.About.GetAbout();

            // The provider name is checked here too, so a blank provider makes SharedPersistence
            // throw even though only the persistence flag is returned.
            if (Repository.LastResponse.StatusCode != HttpStatusCode.OK || string.IsNullOrWhiteSpace(about.DatabaseProvider))
            {
                throw new InvalidOperationException("Falied to get db provider info from qrs/about endpoint");
            }

            return about.SharedPersistence;
        }

        private string GetReadAccessControlMode()
        {
            Repository = new SDK.Interface.Repository.Main(DnsUtility.GetLocalHostName(),
                                                                     "INTERNAL",
                                                                     "sa_repository");

            var readAccessControl = Repository.SecurityRule.GetReadAccessControlMode();

            if (Repository.LastResponse.StatusCode != HttpStatusCode.OK || string.IsNullOrWhiteSpace(readAccessControl))
            {
                throw new InvalidOperationException("Falied to get the read access control mode from qrs/systemrule/security/readaccesscontrolmode endpoint ");
            }
            return readAccessControl;
        }

        private string ReadAccessControlMode
        {
            get
            {
                // Blank means not loaded yet. GetReadAccessControlMode never returns blank, so
                // after one success the endpoint is not queried again.
                if (string.IsNullOrWhiteSpace(_readAccessControlMode))
                {
                    _readAccessControlMode = GetReadAccessControlMode();
                }
                return _readAccessControlMode;
            }
        }
    }
}
