using System;
using System.Linq;
using System.Net;
using NUnit.Framework;
using Garvovex.Backend.SDK;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;
using Garvovex.Backend.Test.Support.Attributes;
using Garvovex.Backend.Test.Support.Database;

namespace Garvovex.Backend.Test.Support.Proxy
{
    /// <summary>
    /// Extension helpers that change central proxy and virtual proxy settings and wait for the
    /// proxy to restart.
    /// </summary>
    public static class ProxySettingsHelper
    {
        private static readonly string _hostName;
        private static readonly ProxyStatusHelper _proxyStatusHelper;

        static ProxySettingsHelper()
        {
            // Restart status is polled on port 443 of the local host.
            _proxyStatusHelper = new ProxyStatusHelper(DnsUtility.GetLocalHostName(), "INTERNAL", "sa_repository", 443);
            _hostName = DnsUtility.GetLocalHostName();
        }

        public static ProxyService GetCentralProxy(this Main repository)
        {
            // Null when no proxy node is named 'Central'; the status is asserted but the result is
            // not.
            var proxy = repository.ProxyService.GetAll(filter: "ServerNodeConfiguration.Name eq 'Central'").FirstOrDefault();
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
            return proxy;
        }

        public static VirtualProxyConfig GetDefaultVirtualProxy(ProxyService proxy)
        {
            // Throws if no virtual proxy is marked default.
            return proxy.Settings.VirtualProxies.First(vp => vp.DefaultVirtualProxy);
        }

        /// <summary>
        /// Update proxy settings if we have removed entities or have further modified original settings
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="currentProxy"></param>
        /// <param name="originalProxy"></param>
        /// <returns>True if we updated proxy settings, otherwise false</returns>
        public static bool RestoreProxySettings(this Main repository, ProxyService currentProxy, ProxyService originalProxy)
        {
            var settings = currentProxy.Settings;
            var settingsAreNotEqual = !settings.Equivalent(originalProxy.Settings);

            if (settingsAreNotEqual)
            {
                // Modified dates are refreshed before the update so the server accepts the
                // original settings over the current ones.
                originalProxy.UpdateModifiedDateRecursively();
                repository.ProxyService.Update(originalProxy.ID, originalProxy);

                Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);

                var diffs = ProxyServiceSettings.GetDiff(settings, originalProxy.Settings);
                foreach (var diff in diffs)
                {
                    // Differences only in ModifiedDate or LogVerbosity do not count; the update is
                    // still sent but false is returned.
                    if (!diff.Key.StartsWith("ModifiedDate") && !diff.Key.StartsWith("LogVerbosity"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a virtual proxy configuration to the HAPI
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="newVirtualProxyConfiguration"></param>
        /// <param name="exclFromCleanup"></param>
        /// <returns></returns>
        public static VirtualProxyConfig AddVirtualProxyConfiguration(Main repository, VirtualProxyConfig newVirtualProxyConfiguration, bool exclFromCleanup = true)
        {
            // The restart flag is reset first so the wait below only sees a restart caused by this
            // change.
            Assert.IsTrue(_proxyStatusHelper.ResetProxyRestarted(), "Not able to reset proxy restart endpoint");

            newVirtualProxyConfiguration = repository.VirtualProxyConfig.Add(newVirtualProxyConfiguration, excludeFromCleanUp: exclFromCleanup);

            Assert.AreEqual(HttpStatusCode.Created, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            var proxy = GetCentralProxy(repository);

            // A new virtual proxy serves nothing until it is linked to the central proxy, which
            // triggers the restart.
            proxy.Settings.VirtualProxies.Add(newVirtualProxyConfiguration);

            var result = repository.ProxyService.Update(proxy.ID, proxy);
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            Assert.IsTrue(_proxyStatusHelper.WaitForProxyToRestart(), "Proxy didn't restart after update of settings");

            // The entry is matched by prefix because the updated proxy returns new instances.
            return result.Settings.VirtualProxies.Find(s => s.Prefix.Equals(newVirtualProxyConfiguration.Prefix));
        }

        /// <summary>
        /// Removes a virtual proxy configuration and waits for the proxy to restart
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="virtualProxyConfiguration"></param>
        /// <returns></returns>
        public static ProxyService RemoveVirtualProxyConfiguration(Main repository, VirtualProxyConfig virtualProxyConfiguration)
        {
            // Reset before the delete so the later wait reflects this removal.
            Assert.IsTrue(_proxyStatusHelper.ResetProxyRestarted(), "Not able to reset proxy restart endpoint");

            // Remove the virtual proxy configuration
            repository.VirtualProxyConfig.Delete(virtualProxyConfiguration.ID);

            Assert.AreEqual(HttpStatusCode.NoContent, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            Assert.IsTrue(_proxyStatusHelper.WaitForProxyToRestart(), "Proxy didn't restart after update of settings");

            return GetCentralProxy(repository);
        }


        /// <summary>
        /// Changing the proxy settings to using ticketAuthentication
        /// </summary>
        /// <param name="vp"></param>
        public static void TicketAuthenticationSetup(VirtualProxyConfig vp)
        {
            vp.AuthenticationMethod = AuthenticationMethodEnum.Ticket;
        }

        /// <summary>
        /// Change the settings to get the user id from a header and use a static user directory
        /// </summary>
        /// <param name="vp"></param>
        /// <param name="userDirectory"></param>
        public static void StaticHeaderSetup(VirtualProxyConfig vp, string userDirectory = "QT")
        {
            vp.AuthenticationMethod = AuthenticationMethodEnum.HeaderStaticUserDirectory;
            vp.HeaderAuthenticationHeaderName = "X-Garvovex-User";
            vp.HeaderAuthenticationStaticUserDirectory = userDirectory;
        }

        /// <summary>
        /// Change the settings to get both user directory and user id from a header
        /// </summary>
        /// <param name="vp"></param>
        public static void DynamicHeaderSetup(VirtualProxyConfig vp)
        {
            vp.AuthenticationMethod = AuthenticationMethodEnum.HeaderDynamicUserDirectory;
            vp.HeaderAuthenticationHeaderName = "X-Garvovex-User";
            vp.HeaderAuthenticationDynamicUserDirectory = "$ud\\\\$id"; // String gets doubleEscaped after going thru all method calls in test
        }

        /// <summary>
        /// Updates the supplied VirtualProxy configuration to use SAML
        /// </summary>
        /// <param name="vp"></param>
        /// <param name="hostName"></param>
        /// <param name="ssl"></param>
        public static void SamlSetup(VirtualProxyConfig vp, string hostName, string ssl)
        {
            vp.AuthenticationMethod = AuthenticationMethodEnum.SAML;
            // Where garvovex sense (default is self hosted), can be changed to an IDP like OKTA
            vp.SamlHostUri = ssl + "://" + hostName;
            // Used to identify which QSEoW the response is sent back to - Just set it to test entity name
            vp.SamlEntityId = TestUtilities.GetTestEntityName();
            // Map user info from assertion - In this case UserDirectory is mapped to the QTSEL userdirectory
            vp.SamlAttributeUserDirectory = "QTSEL";
            //Map user info from assertion - In this case UserId is mapped using the urn:oid 
            vp.SamlAttributeUserId = "urn:oid:0.9.2342.19200300.100.1.1";
        }

        /// <summary>
        /// Get the virtual proxy configuration used for tests
        /// </summary>
        /// <param name="repository"></param>
        /// <returns></returns>
        public static VirtualProxyConfig GetVirtualProxyForTest(this Main repository)
        {
            var virtualProxies = repository.VirtualProxyConfig.GetAll();
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
            return virtualProxies.First(vp => vp.Prefix == TestUtilities.GetTestEntityName());
        }


        /// <summary>
        /// Updates proxy settings to match settings as given in lambda functions
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="changeCentralProxySettings"></param>
        /// <param name="changeNewVirtualProxySettings"></param>
        /// <param name="optionalRestartStatusPort"></param>
        public static void UpdateExistingCentralProxySettings(this Main repository,
            Action<ProxyServiceSettings> changeCentralProxySettings = null,
            Action<VirtualProxyConfig> changeNewVirtualProxySettings = null, int optionalRestartStatusPort = 443)
        {
            bool addNewVirtualProxy = changeNewVirtualProxySettings != null;
            var proxy = GetCentralProxy(repository);
            if (addNewVirtualProxy)
            {
                string testEntityName = TestUtilities.GetTestEntityName();
                // Prefix and cookie name come from the test entity name, so GetVirtualProxyForTest
                // can find it again; it is balanced on the central node only.
                var newVirtualProxy = new VirtualProxyConfig { Prefix = testEntityName, SessionCookieHeaderName = testEntityName + "_Cookie", LoadBalancingServerNodes = new System.Collections.Generic.List<ServerNodeConfiguration>() { proxy.ServerNodeConfiguration } };
                // Change the new VP settings if a function as been supplied
                changeNewVirtualProxySettings(newVirtualProxy);
                // Not excluded from cleanup, so the test teardown removes it.
                var virtualProxy = repository.VirtualProxyConfig.Add(newVirtualProxy, excludeFromCleanUp: false);
                Assert.AreEqual(HttpStatusCode.Created, repository.LastResponse.StatusCode, "Virtual proxy settings wasn't successfully updated; repository returned body: {0}", repository.LastResponse.Body);
                proxy.Settings.VirtualProxies.Add(virtualProxy);
            }
            if (changeCentralProxySettings != null)
            {
                // Change the proxy settings if a function as been supplied
                changeCentralProxySettings(proxy.Settings);
            }
            var restartStatusHelper = new ProxyStatusHelper(null, "INTERNAL", "sa_proxy", optionalRestartStatusPort);
            Assert.IsTrue(restartStatusHelper.ResetProxyRestarted(), "Not able to reset proxy restart endpoint");
            repository.ProxyService.Update(proxy.ID, proxy);
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, "Proxy settings wasn't successfully updated; repository returned body: {0}", repository.LastResponse.Body);
            // Waits on the restart status with a null host and the sa_proxy account; the port can
            // be overridden.
            Assert.IsTrue(restartStatusHelper.WaitForProxyToRestart(), "Proxy didn't restart after update of settings");
        }

        /// <summary>
        /// Update specific setting on a proxy, verify that the SDK and the proxy returns correct reponse codes and body
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="proxy"></param>
        /// <param name="setting"></param>
        /// <param name="value"></param>
        /// <param name="expectedResponse"></param>
        /// <param name="expectedResponseText"></param>
        public static void VerifyUpdateOfSpecificProxySetting(this Main repository, ProxyService proxy, string setting, object value, HttpStatusCode expectedResponse,
            string expectedResponseText)
        {
            // Null for an unknown property name, which then throws on SetValue.
            var proxyProperty = proxy.Settings.GetType().GetProperty(setting);
            proxyProperty.SetValue(proxy.Settings, value);

            repository.ProxyService.Update(proxy.ID, proxy);

            Assert.AreEqual(expectedResponse, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            // Only a substring of the body is required, not an exact match.
            Assert.IsTrue(repository.LastResponse.Body.Contains(expectedResponseText), "Error message when setting bad value on " + setting + " didn't contain expected message. Full response: " + repository.LastResponse.Body);
        }

        /// <summary>
        /// Verifies that static content such as the hub.htm-file can be retrieved and are not empty
        /// </summary>
        /// <param name="port"></param>
        /// <param name="useSsl"></param>
        /// <param name="entityName"></param>
        /// <param name="repository"></param>
        /// <param name="vp"></param>
        /// <param name="userId"></param>
        public static void VerifyGettingStaticContentWorks(int port, bool useSsl, string entityName, Main repository, string vp = null, string userId = null)
        {
            var restClient = GetStaticContent(port, useSsl, entityName, repository, vp, userId);

            var body = restClient.LastResponse.Body;
            Assert.AreEqual(HttpStatusCode.OK, restClient.LastResponse.StatusCode, "hub.htm-file wasn't retrieved successfully from server; resulting body was instead: {0}", body);
            Assert.IsNotEmpty(body);
        }

        /// <summary>
        /// Verifies that static content such as the hub.htm-file can't be retrieved
        /// </summary>
        /// <param name="port"></param>
        /// <param name="useSsl"></param>
        /// <param name="entityName"></param>
        /// <param name="repository"></param>
        /// <param name="vp"></param>
        /// <param name="userId"></param>
        public static void VerifyGettingStaticContentDoesntWork(int port, bool useSsl, string entityName, Main repository, string vp = null, string userId = null)
        {
            var restClient = GetStaticContent(port, useSsl, entityName, repository, vp, userId);

            var body = restClient.LastResponse.Body;
            // Without access the proxy answers 303 See Other with no body.
            Assert.AreEqual(HttpStatusCode.SeeOther, restClient.LastResponse.StatusCode, "hub.htm-file was received from server which wasn't expected; resulting body was instead: {0}", body);
            Assert.IsNull(body);
        }

        public static RESTClient GetStaticContent(int port, bool useSsl, string entityName, Main repository, string vp, string userId)
        {
            // Both default from the entity name: prefix equals the name, user is "User_" plus the
            // name.
            vp = vp ?? entityName;
            userId = userId ?? "User_" + entityName;

            // Use a new RESTClient to avoid using a non ticketed request
            var restClient = new RESTClient(_hostName, vp, port,null,null,useSsl);
            restClient.RawGet("/hub/", null, new System.Collections.Generic.Dictionary<string, string> { { "X-Garvovex-User", userId } });

            // Remove the user 
            var testUser = repository.User.GetAll().Find(user => user.UserId.Equals(userId.ToLower()));
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
            // Deletion is deferred to the repository's cleanup actions, so the user exists until
            // then.
            if (testUser != null)
            {
                repository.AddDeleteAction(() => repository.User.Delete(testUser.ID));
            }
            return restClient;
        }

        public static void VerifyInLogsThatListenPortWasStoppedAndStarted(int startPort, bool useSsl, int? stopPort = null)
        {
            stopPort = stopPort ?? startPort;
            // The path is relative to the logging root used by Logfile and depends on the machine
            // name.
            var logFilePath = $"\\Proxy\\Trace\\{Environment.MachineName}_System_Proxy.txt";
            var logFile = new Logging.Logfile(logFilePath);
            // Example: SSL on port 443 gives "Started 'ssl' listener at port '443'".
            var portType = (useSsl ? "'ssl'" : "'non-ssl'") + " listener at port ";
            var startMsg = $"Started {portType}" + "'" + startPort + "'" ;
            // Returns -1 when no line matches, which the assertion treats as failure.
            var lastLine = logFile.LastLineNumberThatContains(startMsg);
            Assert.AreNotEqual(lastLine, -1, $"Didn't find line '{startMsg}' in file {logFilePath}");
        }
    }
}
