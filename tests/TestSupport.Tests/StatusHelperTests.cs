/*
 * Tests in the "SenseServices" collection that check status and workflow helpers against services
 * on the local host. They cover the readiness of each service, a restart seen after a proxy
 * update, a reload task followed from started to finished, the node password set through the
 * unlock utility, and an object seen on two nodes and then removed from both.
 */
using System;
using System.Collections.Generic;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.Test.Support.Apps;
using Garvovex.Backend.Test.Support.Proxy;
using Garvovex.Backend.Test.Support.Repository;
using Garvovex.Backend.Test.Support.ServiceHelpers;
using Xunit;
using static Garvovex.Backend.SDK.Interface.Repository;
using static Garvovex.Backend.SDK.Interface.Scheduler;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Tests
{
    [Collection("SenseServices")]
    public class StatusHelperTests
    {
        private static readonly string Host = DnsUtility.GetLocalHostName();

        [Fact]
        public void EachServiceReportsReady()
        {
            Assert.True(new RepositoryStatusHelper(Host).WaitUntilReady(20), "repository");
            Assert.True(new ProxyStatusHelper(Host).WaitUntilReady(), "proxy");
            // The proxy helper is called with no argument and so uses its own default.
            Assert.True(new EngineStatusHelper().WaitUntilReady(5), "engine");
            var scheduler = new SchedulerHelper();
            Assert.True(scheduler.WaitUntilReadyStartup(), "scheduler");
            Assert.True(scheduler.IsSchedulerSlaveAlive(), "scheduler slave");
            // The setup is expected to have exactly one scheduler slave, not several.
            Assert.False(scheduler.MultipleSlavesEnvironment());
            Assert.True(new AppMigrationHelper(Host).WaitUntilReady(20), "migration");
        }

        [Fact]
        public void AChangedProxySettingIsSeenAsARestart()
        {
            var repository = new Main(Host, "INTERNAL", "sa_api");
            var proxy = repository.ProxyService.GetAll(true)[0];
            // The first proxy is written back as it was read; this update alone must be enough for
            // the status helper to report a restart.
            repository.ProxyService.Update(proxy.ID, proxy);

            var status = new ProxyStatusHelper(Host);
            Assert.True(status.WaitForProxyToRestart());
            // After a detected restart the flag must also reset successfully.
            Assert.True(status.ResetProxyRestarted());
        }

        [Fact]
        public void AStartedReloadTaskIsFollowedToItsResult()
        {
            var repository = new Main(Host, "INTERNAL", "sa_api");
            var task = repository.ReloadTask.Add(new ReloadTask { Name = "StatusHelperTests reload", Enabled = true });
            var scheduler = new SchedulerHelper();
            // The task is added through the repository first, so the scheduler is given the stored
            // task with its ID.
            scheduler.StartReloadTasks(new List<ReloadTask> { task });

            var running = scheduler.WaitForTaskStatus(StatusEnum.Started, task, 1, 10);
            // Completion is reported to the master for the execution ID taken from the started
            // result, so the following wait can reach FinishedSuccess.
            new Master(Host).MasterExecution.TaskExecutionCompleted(task.ID, running.Operational.LastExecutionResult.ExecutionID);
            // The returned task is not checked here.
            scheduler.WaitForTaskStatus(StatusEnum.FinishedSuccess, task, 5, 200);
        }

        [Fact]
        public void TheRimNodePasswordIsSetThroughTheUnlockUtility()
        {
            var unlock = new ServiceUnlockHelper();
            // Both unlock calls return a string, so success is compared with "true" rather than a
            // bool.
            Assert.Equal("true", unlock.SetRimNodePassword(Host, "StatusHelperTests"));
            Assert.Equal("true", unlock.GetRimNodeStatus(Host));
        }

        [Fact]
        public void AnObjectIsSeenOnEveryNodeAndThenGoneFromEach()
        {
            var nodes = new List<Main> { new Main(Host, "INTERNAL", "sa_api"), new Main("127.0.0.1", "INTERNAL", "sa_api") };
            var stream = nodes[0].Stream.Add(new Stream { Name = "StatusHelperTests stream" });
            MultiNodeHelper.MultinodeAssertAreEqual(stream, "Name", nodes);

            // Deleting on one node must make the stream unfound on every node in the list.
            nodes[0].Stream.Delete(stream.ID);
            MultiNodeHelper.MultinodeAssertAreNotFound(stream, nodes);
        }
    }
}
