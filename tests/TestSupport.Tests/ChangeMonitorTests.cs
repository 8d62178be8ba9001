/*
 * Subscribes a ChangeMonitor to Stream changes on the local repository, then adds and deletes a
 * stream and expects the change to arrive on the monitor's queue. The queue's Waiter is awaited
 * for up to ten seconds before dequeuing. Monitoring is stopped in finally, so a failed assertion
 * does not leave it running.
 */
using System;
using Garvovex.Backend.SDK.Model;
using Xunit;
using static Garvovex.Backend.SDK.Interface.Repository;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Tests
{
    [Collection("SenseServices")]
    public class ChangeMonitorTests
    {
        [Fact]
        public void TheRepositoryNotifiesTheSubscribedChange()
        {
            var host = DnsUtility.GetLocalHostName();
            var repository = new Main(host, "INTERNAL", "sa_api");
            var monitor = new ChangeMonitor(repository, host, "ChangeMonitorTests");
            monitor.AddSubscription("Stream");
            monitor.StartMonitoring();
            try
            {
                var stream = repository.Stream.Add(new Stream { Name = "ChangeMonitorTests stream" });
                repository.Stream.Delete(stream.ID);

                Assert.True(monitor.EntityChanges.Waiter.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.True(monitor.EntityChanges.TryDequeue(out var change));
                Assert.Equal(stream.ID, change.ChangeInfo.ObjectID);
            }
            finally
            {
                monitor.StopMonitoring();
            }
        }
    }
}
