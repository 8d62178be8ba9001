using System;
using System.Net;
using Xunit;

namespace Garvovex.Backend.Test.Support.Tests
{
    public class ChangeMonitorTests
    {
        [Fact]
        public void ANotifiedChangeWakesTheWaiterAndIsQueued()
        {
            var monitor = new ChangeMonitor(null, "127.0.0.2", "rimtest");
            monitor.StartMonitoring();
            try
            {
                var id = Guid.NewGuid();
                using (var client = new WebClient())
                    client.UploadString("http://127.0.0.2:9999/rimtest/", "[{\"objectType\":\"App\",\"objectID\":\"" + id + "\"}]");

                Assert.True(monitor.EntityChanges.Waiter.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.True(monitor.EntityChanges.TryDequeue(out var change));
                Assert.Equal(id, change.ChangeInfo.ObjectID);
            }
            finally
            {
                monitor.StopMonitoring();
            }
        }
    }
}
