/*
 * Restarts the local backend processes so that Repository runs with chosen flags. Proxy, Engine,
 * Scheduler and Printing are killed first, then Repository is killed and restarted, and the four
 * are started again once Repository reports ready. Processes are found by name on the local
 * machine; the hostname is used for the readiness checks. Each Stop method returns the killed
 * Process and its executable path, and the matching Start method reuses that object by setting
 * StartInfo and calling Start.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.ServiceProcess;
using NUnit.Framework;
using Garvovex.Backend.Test.Support.Proxy;
using Garvovex.Backend.Test.Support.Repository;

namespace Garvovex.Backend.Test.Support.ServiceHelpers
{

    public class ProcessHandler
    {
        /// <summary>
        /// Its flags decide which extra Repository arguments RestartSenseServicesWithFlags appends.
        /// </summary>
        private readonly RepositoryNodeStaticInfoHelper _repositoryNodeStaticInfoHelper = new RepositoryNodeStaticInfoHelper();

        /// <summary>
        /// Returns false, killing nothing, for empty flags or when no Repository process exists. A
        /// Stop method that finds no process fails the test, and any processes stopped before it
        /// stay down.
        /// </summary>
        public bool RestartSenseServicesWithFlags(string flags, string hostname)
        {
            if (string.IsNullOrEmpty(flags))
            {
                return false;
            }

            var repositoryProcess = Process.GetProcessesByName("Repository").FirstOrDefault();

            if (repositoryProcess == null)
            {
                return false;
            }

            // The flags are appended in a fixed order. For example, "-x" with the first two
            // properties set becomes "-x -usecontentservice
            // -readaccesscontrolmode=contentservicefiltering". If both access-mode properties are
            // set, both arguments are added.
            if (_repositoryNodeStaticInfoHelper.HasContentServiceAsDbProvider)
            {
                flags += " -usecontentservice";
            }

            if (_repositoryNodeStaticInfoHelper.HasContentServiceReadAccessFiltering)
            {
                flags += " -readaccesscontrolmode=contentservicefiltering";
            }

            if (_repositoryNodeStaticInfoHelper.HasDualTestModeReadAccessFiltering)
            {
                flags += " -readaccesscontrolmode=dualtestmode";
            }

            // Created before anything is killed; it is used only after Repository starts again.
            var repositoryStatusHelper = new RepositoryStatusHelper(hostname, "INTERNAL", "sa_repository");
            var processPath = repositoryProcess.MainModule.FileName;
            if (string.IsNullOrEmpty(processPath))
            {
                return false;
            }
            // Cache current process seissions
            Process proxyProcess = StopProxy(out string proxyProcessPath, hostname);
            // The stop order is Proxy, Engine, Scheduler, Printing. If Engine is missing, Proxy is
            // already dead when the test fails.
            Process engineProcess = StopEngine(out string engineProcessPath, hostname);
            Process schedulerProcess = StopScheduler(out string schedulerProcessPath, hostname);
            Process printingProcess = StopPrinting(out string printingProcessPath, hostname);
            repositoryProcess.Kill();
            // The Repository Process object is reused, with the path read before the kill and the
            // new flags.
            repositoryProcess.StartInfo.FileName = processPath;
            repositoryProcess.StartInfo.Arguments = flags;
            if (!repositoryProcess.Start())
            {
                return false;
            }
            // Wait until repository is up and running
            repositoryStatusHelper.WaitUntilReady(600);

            // Restarting services manually
            Assert.IsTrue(StartEngine(hostname, engineProcess, engineProcessPath),
                          "Engine service didn't start");
            Assert.IsTrue(StartProxy(hostname,proxyProcess, proxyProcessPath),
                          "Proxy service didn't start");
            Assert.IsTrue(StartScheduler(hostname, schedulerProcess, schedulerProcessPath),
                          "Scheduler service didn't start");
            Assert.IsTrue(StartPrinting(hostname, printingProcess, printingProcessPath),
                          "Printing service didn't start");

            return true;
        }

        public Process StopProxy(out string processPath, string hostname)
        {
            Process process = Process.GetProcessesByName("Proxy").FirstOrDefault();
            Assert.NotNull(process, "Could not find proxy process");
            processPath = process.MainModule.FileName;
            Assert.That(processPath, Is.Not.Null.And.Not.Empty, "Process path is null or empty");
            process.Kill();
            return process;
        }

        /// <summary>
        /// Runs with "-standalone". Credentials are used only when both user name and password are
        /// non-blank, and the password is copied into a SecureString one character at a time.
        /// </summary>
        public bool StartProxy(string hostname, Process process, string processPath, string userName = null, string password = null)
        {
            process.StartInfo.FileName = processPath;
            process.StartInfo.Arguments = "-standalone";

            if (!String.IsNullOrWhiteSpace(userName) && !String.IsNullOrWhiteSpace(password))
            {
                var securePassword = new SecureString();
                foreach (var t in password)
                {
                    securePassword.AppendChar(t);
                }

                process.StartInfo.UserName = userName;
                process.StartInfo.Password = securePassword;
            }
            if (!process.Start())
            {
                return false;
            }
            var proxyStatusHelper = new ProxyStatusHelper(hostname, "INTERNAL", "sa_proxy", 443);
            // The method returns true only after the proxy status check passes.
            proxyStatusHelper.WaitUntilReady();
            return true;
        }

        /// <summary>
        /// Polls without pausing until the service reaches the status or the timeout passes, 20
        /// seconds by default. A new ServiceController on each pass reads the current status, and
        /// the result is false if the status never matches.
        /// </summary>
        public bool WaitForStatus(string serviceName, ServiceControllerStatus serviceStatus, int timeout = 20)
        {
            var sw = new Stopwatch();
            sw.Start();
            while (sw.Elapsed < TimeSpan.FromSeconds(timeout))
            {
                var serviceController = new ServiceController(serviceName);
                if (serviceController.Status == serviceStatus)
                {
                    return true;
                }
            }
            return false;
        }

        public Process StopEngine(out string processPath, string hostname)
        {
            Process process = Process.GetProcessesByName("Engine").FirstOrDefault();
            Assert.NotNull(process, "Could not find engine process");
            processPath = process.MainModule.FileName;
            Assert.That(processPath, Is.Not.Null.And.Not.Empty, "Process path is null or empty");
            process.Kill();
            return process;
        }

        public bool StartEngine(string hostname, Process process, string processPath, string userName = null, string password = null)
        {
            process.StartInfo.FileName = processPath;
            // Runs with "-f -d" and then waits for readiness with a limit of 300 before returning
            // true.
            process.StartInfo.Arguments = "-f -d";

            if (!String.IsNullOrWhiteSpace(userName) && !String.IsNullOrWhiteSpace(password))
            {
                var securePassword = new SecureString();
                foreach (var t in password)
                {
                    securePassword.AppendChar(t);
                }

                process.StartInfo.UserName = userName;
                process.StartInfo.Password = securePassword;
            }
            if (!process.Start())
            {
                return false;
            }
            var engineStatusHelper = new EngineStatusHelper(null);
            engineStatusHelper.WaitUntilReady(300);
            return true;
        }

        public Process StopScheduler(out string processPath, string hostname)
        {
            Process process = Process.GetProcessesByName("Scheduler").FirstOrDefault();
            Assert.NotNull(process, "Could not find scheduler process");
            processPath = process.MainModule.FileName;
            Assert.That(processPath, Is.Not.Null.And.Not.Empty, "Process path is null or empty");
            process.Kill();
            return process;
        }

        public bool StartScheduler(string hostname, Process process, string processPath, string userName = null, string password = null)
        {
            process.StartInfo.FileName = processPath;
            process.StartInfo.Arguments = "-standalone";

            if (!String.IsNullOrWhiteSpace(userName) && !String.IsNullOrWhiteSpace(password))
            {
                var securePassword = new SecureString();
                foreach (var t in password)
                {
                    securePassword.AppendChar(t);
                }

                process.StartInfo.UserName = userName;
                process.StartInfo.Password = securePassword;
            }
            if (!process.Start())
            {
                return false;
            }
            return true;
        }

        public Process StopPrinting(out string processPath, string hostname)
        {
            Process process = Process.GetProcessesByName("Printing").FirstOrDefault();
            Assert.NotNull(process, "Could not find printing process");
            processPath = process.MainModule.FileName;
            Assert.That(processPath, Is.Not.Null.And.Not.Empty, "Process path is null or empty");
            process.Kill();
            return process;
        }

        /// <summary>
        /// No arguments are set here, unlike the other Start methods.
        /// </summary>
        public bool StartPrinting(string hostname, Process process, string processPath, string userName = null, string password = null)
        {
            process.StartInfo.FileName = processPath;

            if (!String.IsNullOrWhiteSpace(userName) && !String.IsNullOrWhiteSpace(password))
            {
                var securePassword = new SecureString();
                foreach (var t in password)
                {
                    securePassword.AppendChar(t);
                }

                process.StartInfo.UserName = userName;
                process.StartInfo.Password = securePassword;
            }
            if (!process.Start())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false for an empty name, for no running process or for an empty executable path.
        /// Only the first process with that name is killed.
        /// </summary>
        public bool KillGivenProcess(string processName, string hostname)
        {
            if (string.IsNullOrEmpty(processName))
            {
                return false;
            }

            var process = Process.GetProcessesByName(processName).FirstOrDefault();

            if (process == null)
            {
                return false;
            }

            var processPath = process.MainModule.FileName;
            if (string.IsNullOrEmpty(processPath))
            {
                return false;
            }
            process.Kill();
            return true;
        }
    }
}
