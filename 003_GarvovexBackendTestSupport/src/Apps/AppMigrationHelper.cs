/*
 * Polls a migration service's ping endpoint until it answers HTTP 200 or a budget of seconds runs
 * out, and returns whether it did. Each attempt is waited on for at most ten seconds. A wait that
 * times out retries at once, while a null or non-200 response pauses one second first.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using Garvovex.Backend.SDK;

namespace Garvovex.Backend.Test.Support.Apps
{
    public class AppMigrationHelper
    {
        private readonly RESTClient _restClient;

        public AppMigrationHelper(string hostName)
        {
            _restClient = new RESTClient(hostName, "/migrate/ping", 4545, "INTERNAL", "sa_repository", true);
        }

        /// <summary>
        /// Elapsed time is checked only before each attempt, so with waitFor = 60 the call can
        /// return roughly 11 s late. Zero makes no attempt and returns false.
        /// </summary>
        public bool WaitUntilReady(int waitFor = 60)
        {
            var success = false;
            var timeSpan = TimeSpan.FromSeconds(waitFor);

            var sw = Stopwatch.StartNew();
            sw.Start();

            while (sw.Elapsed < timeSpan)
            {
                var maxWaitTime = new TimeSpan(0, 0, 0, 10);

                var task = new Task<RESTResponse>(() => GetMigrationServiceResponse(_restClient));
                task.Start();

                if (task.Wait(maxWaitTime) == false)
                {
                    continue;
                }

                if (task.Result == null)
                {
                    Thread.Sleep(1000);
                    continue;
                }

                if (task.Result.StatusCode == HttpStatusCode.OK)
                {
                    success = true;
                    break;
                }
                
                //NOTE: if we are not successfull await before asking 
                Thread.Sleep(1000);
            }

            sw.Stop();

            return success;
        }

        /// <summary>
        /// An empty path requests the client's base path, and the result is read back from the
        /// client's LastResponse.
        /// </summary>
        private RESTResponse GetMigrationServiceResponse(RESTClient irestClient)
        {
            irestClient.RawGet(string.Empty);
            return irestClient.LastResponse;
        }

    }
}
