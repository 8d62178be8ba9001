/*
 * Integration tests of the clients other than Repository.Main: Proxy, Scheduler,
 * Repository.Config, Setup, Status, SSLPing and TestMode. They run against the services the
 * SenseServices fixture keeps up. Each test makes its own client objects on the shared Host. Where
 * a test needs a task or a node, it creates and removes it through a Repository.Main.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Garvovex.Backend.SDK.Interface;
using Garvovex.Backend.SDK.Model;
using Xunit;

namespace Garvovex.Backend.SDK.Tests
{
    /// <summary>The proxy, scheduler, configuration, setup, status, ping and test-mode clients against the Sense services stand-in.</summary>
    [Collection("SenseServices")]
    public class ServicesTests
    {
        /// <summary>
        /// The same local host name that RepositoryTests resolves.
        /// </summary>
        private static readonly string Host = RepositoryTests.Host;

        [Fact]
        public void ProxyIssuesATicketAndKeepsASessionUntilDeleted()
        {
            // The proxy client is given port 4243 explicitly.
            var proxy = new Proxy.Main(Host, 4243).Proxy;
            // A fresh user id, so the first session posted for it should report NewUser.
            var user = "user-" + Guid.NewGuid().ToString("N");

            var ticket = proxy.PostTicket(new TicketRequest { UserDirectory = "TESTING", UserId = user });
            var added = proxy.PostSession(new SessionData { UserDirectory = "TESTING", UserId = user, SessionId = Guid.NewGuid().ToString() });
            var read = proxy.GetSession(added.SessionId);
            // Deleting the user's only session reports LastSessionForUser, after which GetUser
            // lists no sessions for that user.
            var deleted = proxy.DeleteSession(added.SessionId);

            Assert.Equal(user, ticket.UserId);
            Assert.False(string.IsNullOrEmpty(ticket.Ticket));
            Assert.True(added.NewUser);
            Assert.Equal(user, read.UserId);
            Assert.True(deleted.LastSessionForUser);
            Assert.Empty(proxy.GetUser("TESTING", user));
            Assert.True(proxy.GetStatus());
        }

        [Fact]
        public void SchedulerIsAliveAndStartsATaskItsMonitorCounts()
        {
            var main = new Repository.Main(Host);
            var task = main.ReloadTask.Add(new ReloadTask { Name = "scheduled-" + Guid.NewGuid().ToString("N"), Enabled = true });
            var master = new Scheduler.Master(Host);

            var alive = master.MasterAlive.Get();
            // Start gives an execution ID. The counters below are read while this execution is
            // still open, so ActiveExecutions should be at least 1.
            var execution = master.MasterTask.Start(task.ID, "TESTING\\scheduler");
            var counters = new Scheduler.Monitor(Host).Metrics.GetPerformanceCounters();
            // Reporting completion should set the task's last result to FinishedSuccess with this
            // execution ID.
            master.MasterExecution.TaskExecutionCompleted(task.ID, execution);
            var result = main.ReloadTask.Get(task.ID).Operational.LastExecutionResult;
            main.CleanUp();

            Assert.False(string.IsNullOrEmpty(alive.Message));
            Assert.Equal(execution, result.ExecutionID);
            Assert.Equal(StatusEnum.FinishedSuccess, result.Status);
            Assert.True(counters.Single(x => x.Name == "ActiveExecutions").Value >= 1);
        }

        [Fact]
        public void ConfigurationRegistersAndActivatesARimNode()
        {
            var name = "rim-" + Guid.NewGuid().ToString("N");
            var config = new Repository.Config(Host);
            var main = new Repository.Main(Host);

            // Registered through the config client, then found again through the repository by its
            // unique name.
            config.Configuration.RegisterServerNode(new ServerNodeRegistrationContainer { RimNodeConfiguration = new ServerNodeConfiguration { Name = name, HostName = "rim.example" } });
            var node = main.ServerNodeConfiguration.GetAll(filter: "name eq '" + name + "'").Single();
            config.Configuration.ActivateServerNode(new ServerNodeActivationContainer { RimNodeConfigurationId = node.ID, RimNodeHostName = node.HostName, CentralNodeHostName = Host });
            // Saved before Delete replaces LastResponse; activation should answer 204 No Content.
            var activated = config.LastResponse.StatusCode;
            main.ServerNodeConfiguration.Delete(node.ID);

            Assert.Equal("rim.example", node.HostName);
            Assert.Equal(HttpStatusCode.NoContent, activated);
        }

        [Fact]
        public void SetupStatusAndPingAnswer()
        {
            Assert.True(new Repository.Setup(Host).CertificateInstallation.SetupPing());
            Assert.Equal(RepositoryServiceState.Running, new Repository.Status(Host).ServiceState.GetServiceState());
            // Ping should answer with the host name, compared ignoring case.
            Assert.Equal(Host, new Repository.SSLPing(Host).Ping.Ping(), StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void TestModeTogglesLogsPerServiceAndKeepsEventListeners()
        {
            var repository = new Repository.TestMode(Host).Test;
            var proxy = new Proxy.TestMode(Host).Test;

            // An empty list of notification types still yields a non-empty handle.
            var handle = repository.AddEventListener(new TestNotificationSettings { Types = new List<TestNotificationType>(), Uri = "http://" + Host + ":1/events" });
            repository.ActivateLog(RepositoryTestModeLogFacility.SyncStream);
            // Logs are kept per service: ConnectionHandshake is switched on at the proxy, and the
            // repository's facility list should not include it.
            proxy.ActivateLog(ProxyTestModeLogFacility.ConnectionHandshake);
            var repositoryActive = repository.LogIsActive(RepositoryTestModeLogFacility.SyncStream);
            var proxyActive = proxy.LogIsActive(ProxyTestModeLogFacility.ConnectionHandshake);
            // Everything switched on is switched off again, and the listener removed, before the
            // asserts run.
            repository.DeactivateLog(RepositoryTestModeLogFacility.SyncStream);
            proxy.DeactivateLog(ProxyTestModeLogFacility.ConnectionHandshake);
            repository.RemoveEventListener(handle);

            Assert.NotEqual(Guid.Empty, handle);
            Assert.True(repositoryActive);
            Assert.True(proxyActive);
            Assert.False(repository.LogIsActive(RepositoryTestModeLogFacility.SyncStream));
            Assert.DoesNotContain("ConnectionHandshake", repository.GetLogFacilities());
        }

        [Fact]
        public void SecuritySetAnewIsWhatAResetClientUses()
        {
            var main = new Repository.Main(Host);
            // Kept so the test can show that Reset replaces this object.
            var before = Support.CertSetup;

            // Reset sets Support.CertSetup anew. The new setup should have a client certificate,
            // and the client should still work afterwards.
            main.RESTClient.Reset();

            Assert.NotSame(before, Support.CertSetup);
            Assert.NotNull(Support.CertSetup.ClientCertificate);
            Assert.NotNull(main.About.GetAbout());
        }
    }
}
