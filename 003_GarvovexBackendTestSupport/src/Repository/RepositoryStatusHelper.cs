/*
 * Polls the repository status endpoint on port 4444 until the service reports Running or the wait
 * time runs out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.Test.Support.Repository
{
    public class RepositoryStatusHelper
    {
        private readonly RESTClient _restClient;

        public RepositoryStatusHelper(string hostName, string userDirectory = "INTERNAL", string userName = "sa_repository")
        {
            _restClient = new RESTClient(hostName, "/status", 4444, userDirectory, userName);
        }


        public bool WaitUntilReady(int waitFor = 600)
        {
            bool isUp = false;
            var tsWaiting = TimeSpan.FromSeconds(waitFor);
            // Each poll runs as a task and gets at most 10 seconds. A timed-out poll is retried at
            // once, while a null or not-Running answer waits one second first. A poll started near
            // the deadline can push the total past waitFor by up to about 11 seconds.
            var tsAttemptTimeout = new TimeSpan(0, 0, 0, 10);
            Stopwatch sw = Stopwatch.StartNew();
            sw.Start();
            while (sw.Elapsed < tsWaiting)
            {
                Task<Dictionary<string, RepositoryServiceState>> task =
                    new Task<Dictionary<string, RepositoryServiceState>>(
                        () => _restClient.Get<Dictionary<string, RepositoryServiceState>>("/servicestate",
                                                                                           new Dictionary<string, string>()));

                task.Start();
                // A timed-out task is not cancelled and keeps running. An exception thrown inside
                // the task surfaces from Wait as an AggregateException.
                if (!task.Wait(tsAttemptTimeout))
                {
                    //FOR RETRY
                }
                else if (task.Result == null)
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    // A response without a "value" key throws KeyNotFoundException.
                    if (task.Result["value"] == RepositoryServiceState.Running)
                    {
                        isUp = true;
                        break;
                    }
                    Thread.Sleep(1000);
                }
            }
            sw.Stop();

            return isUp;
        }
    }
}
