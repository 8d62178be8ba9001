/*
 * Tests in the shared "SenseServices" collection that drive test-support helpers against services
 * on the local host. The first starts a uniquely named copy of /bin/sleep through the hybrid
 * manager mock, sends two requests through a REST client, then stops it by host and expects that
 * process to exit. The second builds engine and proxy repositories through their factories and
 * checks that the /debug endpoint on two ports reports the same logging states.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Garvovex.Backend.SDK;
using Garvovex.Backend.Test.Support.Factories;
using Xunit;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Tests
{
    [Collection("SenseServices")]
    public class ProcessAndServiceRepositoryTests
    {
        private static readonly string Host = DnsUtility.GetLocalHostName();

        [Fact]
        public void AHybridManagerMockIsStartedAskedTwiceAndStopped()
        {
            // Stop kills by process name: a copy of sleep under a name no other process has.
            var path = Path.Combine(Path.GetTempPath(), "hm" + Guid.NewGuid().ToString("N").Substring(0, 12));
            // File.Copy throws if the target exists, which the random GUID suffix makes unlikely;
            // the copy runs sleep's own code under the new name.
            File.Copy("/bin/sleep", path);
            try
            {
                var manager = new HybridManagerMock.HybridManagerMock();
                // With "60" the copy would live up to a minute, so the 5000 ms WaitForExit below
                // only passes if Stop ends it.
                manager.Start(path, "60");
                // Mono gives a just started process its file name only once the program runs.
                Process process = null;
                // The lambda keeps the found process for the exit check; SingleOrDefault would
                // throw if two processes shared the name, which the unique name rules out.
                Assert.True(SpinWait.SpinUntil(() => (process = Process.GetProcessesByName(Path.GetFileName(path)).SingleOrDefault()) != null, 5000));
                var client = new RESTClient(Host, "/qrs", 4242, "INTERNAL", "sa_api");
                manager.SendRequest(client, "first", "/about", HttpStatusCode.OK);
                manager.SendRequest(client, "second", "/about", HttpStatusCode.OK);

                // Stop gets only the host, so finding the process relies on its unique name.
                manager.Stop(Host);
                // WaitForExit returns false if the process is still running after 5000 ms.
                Assert.True(process.WaitForExit(5000));
            }
            finally
            {
                // Runs even when an assertion fails, so the copy never stays in the temp folder.
                File.Delete(path);
            }
        }

        [Fact]
        public void TheFactoriesLogInToTheServiceAndSwitchItsLoggingOn()
        {
            var engine = EngineServiceRepositoryFactory.CreateLoggingEnabledEngineServiceRepository(Host);
            Assert.True(engine.Platform.UsePasswordInBase64());
            // The returned repository is discarded; only the factory's effect on the service
            // counts here.
            ProxyServiceRepositoryFactory.CreateloggingEnabledProxyServiceRepository(Host, "INTERNAL\\sa_proxy", "password", useSSL: true);

            foreach (var port in new[] { 4747, 4243 })
                Assert.Equal("[\"Default\",\"On\",\"On\"]", new RESTClient(Host, "/", port, "INTERNAL", "sa_api", false).RawGet("/debug"));
        }
    }
}
