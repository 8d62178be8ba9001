/*
 * Static helpers for NUnit backend tests. They name test entities after the running test, map
 * Windows paths onto a substitute root, append to the hosts file, create users, build HTTP
 * requests, and poll until a monitoring app appears in the repository. Several helpers report
 * failure through NUnit Assert, which ends the test instead of returning an error. The app-wait
 * helpers combine repository REST queries with log-file scans, polling once a second for up to 120
 * seconds.
 */
namespace Garvovex.Backend.Test.Support
{
    using Garvovex.Backend.SDK.Model;
    using Garvovex.Backend.Test.Support.EntityHelpers;
    using Garvovex.Backend.Test.Support.Logging;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using NUnit.Framework;
    public static class TestUtilities
    {
        public static string GetTestEntityName()
        {
            // Lower-cased so that user ids and names built from it are stable; a test named
            // CreatesApp yields "createsapp".
            return TestContext.CurrentContext.Test.Name.ToLower();
        }

        /// <summary>
        /// A Windows path (C:\... or a share \\server\share\...) as this machine has it: as given,
        /// unless SENSE_SYSTEM_ROOT names the folder that stands in for the system drive (Mono on
        /// Linux, as for TelsaRex); the path then lies in that folder, a share under its server's name.
        /// </summary>
        public static string SystemPath(string windowsPath)
        {
            var root = Environment.GetEnvironmentVariable("SENSE_SYSTEM_ROOT");
            if (string.IsNullOrEmpty(root))
                return windowsPath;
            // Only a drive letter followed by a colon is stripped. A share path such as
            // \\srv\share\f has no colon at index 1, so it passes through whole.
            var rest = windowsPath.Length > 1 && windowsPath[1] == ':' ? windowsPath.Substring(2) : windowsPath;
            // With root "/mnt/c/", "C:\ProgramData\X" becomes "/mnt/c/ProgramData/X", and
            // "\\srv\share\f" becomes "/mnt/c/srv/share/f" once the leading backslashes are
            // trimmed.
            return root.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar + rest.TrimStart('\\').Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }

        public static void ModifyHostsFile(string mockDomain)
        {
            try
            {
                // The hosts file lies under the System folder in drivers/etc, and AppendText
                // creates it if it is missing.
                using (var sw = System.IO.File.AppendText(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"drivers/etc/hosts")))
                {
                    // The leading newline starts the entry on its own line even when the file
                    // lacks a trailing newline. The mockDomain text is written verbatim.
                    sw.WriteLine("\n" + mockDomain);
                }
            }
            catch (Exception exception)
            {
                // Any failure, such as missing write permission, becomes a test failure rather
                // than an exception.
                Assert.Fail("Could not add the mock domain name to the hosts file: " + exception);
            }
        }

        /// <summary>
        /// Instantiates repository directly with UserDirectory=QTSEL and UserId={testName}{userRole} and returns it.
        /// Use HttpUtilities().RestAsAdmin() instead if you need to access a remote host.
        /// </summary>
        public static Backend.SDK.Interface.Repository.Main CreateUserAndRepository(
            this Backend.SDK.Interface.Repository.Main repository, string hostName, string userRole = "")
        {
            // Both the user id and the name are the test name plus the role. With the default role
            // "", Roles holds a single empty string.
            var user = UserHelper.AddUser(
                repository,
                new User()
                {
                    UserDirectory = "QTSEL",
                    UserId = GetTestEntityName() + userRole,
                    Name = GetTestEntityName() + userRole,
                    Roles = new[] {userRole}
                });

            // Returns a new repository client acting as the created user against hostName,
            // separate from the client that created it.
            return new Backend.SDK.Interface.Repository.Main(hostName, user.UserDirectory, user.UserId);
        }

        public enum HttpWebRequestType
        {
            GET,
            POST,
            DELETE
        }

        /// <summary>
        /// Returns true once exactly one app with this name exists and, if it already existed, once
        /// its Stream is filled in. A timeout returns false without failing the test, but any
        /// install error found in the logs fails it.
        /// </summary>
        public static bool WaitForMonitoringAppToBeInstalled(
            this Backend.SDK.Interface.Repository.Main repository, string hostName, string monitoringApp, bool traceFolder = true)
        {
            //Verify monitor app exists. If it doesn't we cannot run this test.
            var apps = repository.App.GetAll(null, "name eq '" + monitoringApp + "'");
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            // More than one match also counts as not installed.
            bool appInstalled = apps.Count == 1;

            if (!appInstalled)
            {
                //wait until app is installed.

                var timer = new Stopwatch();
                timer.Start();
                while (timer.Elapsed < TimeSpan.FromSeconds(120))
                {
                    // Any of these strings found in either the archived or the current log fails
                    // the test at once through Assert.IsFalse.
                    string[] errorMessages =
                    {
                        "The expected default app " + monitoringApp + " does not exist in the default app folder",
                        "Error while installing default apps",
                        "Failed to install default application " + monitoringApp + " .",
                        "Failed attempt to upload default application " + monitoringApp + ". 0 attempts of 5 left."
                        
                    };
                    // traceFolder selects the Trace subfolder or the Repository folder itself for
                    // the current system log.
                    string logFile = traceFolder
                         ? @"Repository\Trace\" + Dns.GetHostName() + "_System_Repository.txt"
                         : @"Repository\" + Dns.GetHostName() + "_System_Repository.txt";
                    // Created anew on each pass so that every check reads the log as it stands
                    // now.
                    var log = new Logfile(logFile, false);

                    foreach (var errorMessage in errorMessages)
                    {
                        bool found = Logfile.CheckArchivedLogsForString(hostName, @"Repository", "System", errorMessage);
                        Assert.IsFalse(found, "Failed to install " + monitoringApp + ". Error in log: " + errorMessage);
                        found = log.IsLogContainingExpectedString(0, errorMessage);
                        Assert.IsFalse(found, "Failed to install " + monitoringApp + ". Error in log: " + errorMessage);
                    }

                    // The app is queried again only after the log reports the install, which
                    // avoids a REST call on every pass.
                    bool allAppsInstalled = log.IsLogContainingExpectedString(0, "Default application " + monitoringApp + ", Id=");
                    if (allAppsInstalled)
                    {
                        apps = repository.App.GetAll(null, "name eq '" + monitoringApp + "'");
                        Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                        appInstalled = apps.Count == 1;

                        if (appInstalled)
                        {
                            break;
                        }
                    }

                    System.Threading.Thread.Sleep(1000);
                }
            }
            else
            {
                // The App exists, but not stuff has been hydrated
                // Ensure that the content has been extracted before continuing
                // Waiting for max additional 10 seconds with 500 ms increments

                for (int ii = 0; ii < 20; ii++)
                {
                    // An app listed without its Stream counts as not yet extracted. It is
                    // re-queried up to 20 times at 500 ms intervals, about 10 seconds in all.
                    if (apps.First().Stream == null)
                    {
                        // Kept false so that the method returns false if the Stream never appears
                        // within the 20 tries.
                        appInstalled = false; // Ensure that we flag not hydrated

                        apps = repository.App.GetAll(null, "name eq '" + monitoringApp + "'");
                        Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                    }
                    else
                    {
                        appInstalled = true;
                        break;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
            return appInstalled;
        }


        public static HttpWebRequest CreateHttpWebRequest(string url, HttpWebRequestType httpWebRequestType,
                                                      string userId = "", string jsonRequest = "", string contentType = "", Cookie sessionCookie=null)
        {
            // Maps each enum value to its name, which is the HTTP method string (GET, POST,
            // DELETE). A value outside the map makes the lookup throw KeyNotFoundException.
            IDictionary<HttpWebRequestType, string> httpWebRequestTypeValue = new Dictionary<HttpWebRequestType, string>
                {
                    {HttpWebRequestType.GET, HttpWebRequestType.GET.ToString()},
                    {HttpWebRequestType.POST, HttpWebRequestType.POST.ToString()},
                    {HttpWebRequestType.DELETE, HttpWebRequestType.DELETE.ToString()}
                };
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = httpWebRequestTypeValue[httpWebRequestType];
            // A fresh container is needed in any case, since the request has no cookie container
            // by default and Add would fail on null.
            request.CookieContainer = new CookieContainer();
            if (sessionCookie != null)
            {
                request.CookieContainer.Add(sessionCookie);
            } 
            // The callback returns true for every certificate, so certificate errors do not stop
            // the request.
            request.ServerCertificateValidationCallback +=
                (sender, certificate, chain, sslPolicyErrors) => true;
            // Sends a fixed XrfKey header value together with the caller's user id.
            request.Headers.Add("X-Garvovex-XrfKey", "ichbineinberlinR");
            request.Headers.Add("X-Garvovex-User", userId);

            // For POST, the body is written here through GetRequestStream. ContentType must
            // therefore be set before that call, and the caller only has to get the response.
            if (httpWebRequestType == HttpWebRequestType.POST)
            {
                request.ContentType = contentType;
                if (sessionCookie != null) request.CookieContainer.Add(sessionCookie);
                using (var stream = new System.IO.StreamWriter(request.GetRequestStream(), System.Text.Encoding.UTF8))
                {
                    stream.Write(jsonRequest);
                }
            }
            return request;
        }

        /// <summary>
        /// A simpler variant of the wait above. It reads only the trace-folder log, looks for the
        /// copy message, scans for no error strings and does not wait for the Stream.
        /// </summary>
        public static bool WaitForLegacyMonitoringAppToBeInstalled(this Backend.SDK.Interface.Repository.Main repository, string hostName, string monitoringApp)
        {
            //Verify monitor app exists. If it doesn't we cannot run this test.
            List<App> apps = repository.App.GetAll(null, "name eq '" + monitoringApp + "'");
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            bool appInstalled = apps.Count == 1;

            if (!appInstalled)
            {
                //wait until app is installed.

                var timer = new Stopwatch();
                timer.Start();
                while (timer.Elapsed < TimeSpan.FromSeconds(120))
                {
                    var log = new Logfile(@"Repository\Trace\" + Dns.GetHostName() + "_System_Repository.txt", false);
                    bool allAppsInstalled = log.IsLogContainingExpectedString(0, "copied to new app named " + monitoringApp);
                    if (allAppsInstalled)
                    {
                        apps = repository.App.GetAll(null, "name eq '" + monitoringApp + "'");
                        Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                        appInstalled = apps.Count == 1;

                        if (appInstalled)
                        {
                            break;
                        }
                    }

                    System.Threading.Thread.Sleep(1000);
                }
            }
            return appInstalled;
        }

        public static void CheckForTestFixturefailure(Exception testFixtureSetupException)
        {
            if (testFixtureSetupException != null)
            {
                // The placeholders are {0} newline, {1} exception type, {2} message and {3} stack
                // trace. A null exception passes silently.
                string failMessage = string.Format("There was a failure during test fixture setup, resulting in a {1} exception. {0}Exception Message: {2}{0}Stack Trace:{3}",
                    Environment.NewLine,
                    testFixtureSetupException.GetType(),
                    testFixtureSetupException.Message,
                    testFixtureSetupException.StackTrace);
                Assert.Fail(failMessage);
            }
        }
    }
}
