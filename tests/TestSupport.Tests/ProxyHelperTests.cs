using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.Test.Support.Proxy;
using Xunit;
using static Garvovex.Backend.SDK.Interface.Repository;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Tests
{
    /// <summary>Proxy settings on the Sense services stand-in, and an external module run with node through the cmd stand-in.</summary>
    [Collection("SenseServices")]
    public class ProxyHelperTests
    {
        private readonly Main _repository = new Main(DnsUtility.GetLocalHostName(), "INTERNAL", "sa_repository");

        [Fact]
        public void AVirtualProxyIsAddedToTheCentralProxyAndRemoved()
        {
            var added = ProxySettingsHelper.AddVirtualProxyConfiguration(_repository, new VirtualProxyConfig { Prefix = "tsvp", SessionCookieHeaderName = "X-Tsvp-Session" });
            Assert.Contains(_repository.GetCentralProxy().Settings.VirtualProxies, vp => vp.ID == added.ID);

            var proxy = ProxySettingsHelper.RemoveVirtualProxyConfiguration(_repository, added);

            Assert.DoesNotContain(proxy.Settings.VirtualProxies, vp => vp.ID == added.ID);
        }

        [Fact]
        public void AnExternalModuleIsStartedAndStopped()
        {
            // cmd.exe is the stand-in in stubs/bin, as on CI's PATH; the module needs the certificates the setup exports beside it.
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Backend.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Shares.Write(@"\\fileshare.example\share\server\test_data\ExternalModules\AuthenticationModule\AuthenticationModule.js",
                "require('fs').accessSync(__dirname + '/client.pfx'); setInterval(() => {}, 1000);");
            var folder = Path.Combine(Directory.GetCurrentDirectory(), "AuthenticationModule");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            var helper = new ExternalModuleHelper();
            helper.SetupExternalModule(_repository, DnsUtility.GetLocalHostName(), ExternalModuleType.AuthenticationModule);

            helper.StartModule(ExternalModuleType.AuthenticationModule);
            Thread.Sleep(2000);
            var module = Process.GetProcessesByName("node").OrderBy(p => p.StartTime).Last();
            Assert.True(helper.VerifyModuleIsRunning(module.Id));
            helper.StopModule();

            // Mono's WaitForExit does not wait for a process it did not start, so the stop may take a moment to show.
            Assert.True(SpinWait.SpinUntil(() => !helper.VerifyModuleIsRunning(module.Id), 5000));
            Assert.False(Directory.Exists(folder));
        }
    }
}
