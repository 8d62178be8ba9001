/*
 * Polls a proxy service on one host until it reports ready, restarted or reset, and gives up after
 * a fixed time. The constructor fixes the host, user directory, user and status port.
 * WaitUntilReady goes through an SDK client on port 4243. The two restart checks read the raw
 * "restarted" value over REST: WaitForProxyToRestart waits for "true" and ResetProxyRestarted
 * waits for "false".
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Garvovex.Backend.SDK;
using static Garvovex.Backend.SDK.Interface.Proxy;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Proxy
{
    public class ProxyStatusHelper
    {
        /// <summary>
        /// Total seconds that WaitUntilReady keeps polling.
        /// </summary>
        private const int WAIT_TIME_STARTUP = 60;
        /// <summary>
        /// The restart and reset waits count attempts one second apart, so each allows about 30
        /// seconds plus request time.
        /// </summary>
        private const int WAIT_TIME_RESTARTED = 30;
        private const int WAIT_TIME_RESETTED = 30;

        private readonly Main _proxy;
        private readonly RESTClient _restClient;
        private readonly string _hostName;
        private readonly string _userDirectory;
        private readonly string _userId;
        private readonly int _statusPort;

        public ProxyStatusHelper(string hostName = null, string userDirectory = "INTERNAL", string userId = "sa_proxy", int statusPort = 443)
        {
            // A null host means the local machine's name.
            _hostName = hostName ?? DnsUtility.GetLocalHostName();
            _userDirectory = userDirectory;
            _userId = userId;

            _restClient = new RESTClient(_hostName, "/qps/", statusPort, _userDirectory, _userId, true);
            _proxy = new Main(_hostName, 4243, _userDirectory, _userId);
            _statusPort = statusPort;
        }

        public bool WaitUntilReady() 
        {
            bool status = false;
            TimeSpan timeout = TimeSpan.FromSeconds(WAIT_TIME_STARTUP);
            var stopWatch = Stopwatch.StartNew();
            stopWatch.Start();
            while(stopWatch.Elapsed < timeout) {
                TimeSpan taskTimeOut = new TimeSpan(0, 0, 0, 10);
                // Each status call runs on its own task and gets 10 seconds. A call that has not
                // finished by then is retried at once, without the one-second pause.
                Task<bool> task = new Task<bool>(() => _proxy.Proxy.GetStatus());
                task.Start();
                if (!task.Wait(taskTimeOut)) {
                    continue;
                }
                if (task.Result) {
                    status = task.Result;
                    break;
                }
                Thread.Sleep(1000);
            }
            stopWatch.Stop();
            return status;
        }

        public bool WaitForProxyToRestart()
        {
            return WaitForProxyToRestart(_statusPort);
        }

        public bool WaitForProxyToRestart(int statusPort, string prefix = "")
        {
            // An empty prefix leaves the path as "/qps/", while a prefix "p" gives "/p/qps/".
            if (prefix != "")
            {
                prefix = "/" + prefix;
            }

            var restClient = new RESTClient(_hostName, prefix + "/qps/", statusPort, _userDirectory, _userId, true);

            for (int i = 0; i < WAIT_TIME_RESTARTED; i++)
            {
                string actual = restClient.RawGet("restarted");
                if (actual != null && actual.Equals("true"))
                {
                    return true;
                }

                Thread.Sleep(1000);
            }

            return false;
        }

        /// <summary>
        /// Uses the constructor's client, so it always reads the constructor's status port with no
        /// path prefix, unlike the prefixed overload above.
        /// </summary>
        public bool ResetProxyRestarted()
        {
            for (int i = 0; i < WAIT_TIME_RESETTED; i++)
            {
                string actual = _restClient.RawGet("restarted");
                if (actual != null && actual.Equals("false"))
                {
                    return true;
                }

                Thread.Sleep(1000);
            }

            return false;
        }

    }
}
