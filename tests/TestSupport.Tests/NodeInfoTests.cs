/*
 * Reads node and cluster information through the Test.Support helpers and compares it with what
 * the repository client reports. The folder test writes UNC paths into the single service
 * cluster's shared persistence settings, checks that the helper returns them, and writes the saved
 * settings back in finally so later tests see the cluster as it was. The other tests check the
 * central node's name and static flags, and that each service reports the same extra version as
 * the default SenseComponentVersion.
 */
using System.Linq;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.Test.Support.Repository;
using Xunit;
using static Garvovex.Backend.SDK.Interface.Repository;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Tests
{
    /// <summary>Node and cluster information read from the Sense services stand-in.</summary>
    [Collection("SenseServices")]
    public class NodeInfoTests
    {
        private readonly Main _repository = new Main(DnsUtility.GetLocalHostName(), "INTERNAL", "sa_repository");

        [Fact]
        public void FolderSettingsAreReadFromTheServiceCluster()
        {
            // Single throws if the site has no service cluster or more than one.
            var cluster = _repository.ServiceCluster.GetAll().Single();
            var original = cluster.Settings.SharedPersistenceProperties;
            cluster.Settings.SharedPersistenceProperties = new ServiceClusterSettingsSharedPersistenceProperties
            {
                StaticContentRootFolder = @"\\fs\Sense\StaticContent", ArchivedLogsRootFolder = @"\\fs\Sense\ArchivedLogs", Connector64RootFolder = @"\\fs\Sense\Connector64"
            };
            _repository.ServiceCluster.Update(cluster.ID, cluster);
            try
            {
                // The extensions folder is the static content root with Extensions\ appended,
                // trailing separator included.
                Assert.Equal(@"\\fs\Sense\StaticContent\Extensions\", NodeFolderSettingsHelper.ExtensionsFolder);
                Assert.Equal(@"\\fs\Sense\ArchivedLogs", NodeFolderSettingsHelper.ArchivedLogsFolder);
                Assert.Equal(@"\\fs\Sense\Connector64", NodeFolderSettingsHelper.Connector64RootFolder);
            }
            finally
            {
                cluster.Settings.SharedPersistenceProperties = original;
                _repository.ServiceCluster.Update(cluster.ID, cluster);
            }
        }

        [Fact]
        public void TheCentralRepositoryNodeIsDescribed()
        {
            var info = new RepositoryNodeStaticInfoHelper();

            Assert.Equal("Central", _repository.GetCentralRepository().ServerNodeConfiguration.Name);
            Assert.False(info.HasContentServiceAsDbProvider);
            Assert.False(info.SharedPersistence);
            Assert.True(info.HasRepositoryReadAccessFiltering);
        }

        [Fact]
        public void EachServiceNamesTheSiteVersion()
        {
            var version = new SenseComponentVersion();

            Assert.Equal(_repository.About.GetAbout().BuildVersion, version.GetPatchVersion());
            foreach (var service in new[] { ServiceTypeEnum.Engine, ServiceTypeEnum.Proxy, ServiceTypeEnum.Scheduler })
                Assert.Equal(version.GetExtraVersion(), new SenseComponentVersion(service).GetExtraVersion());
        }
    }
}
