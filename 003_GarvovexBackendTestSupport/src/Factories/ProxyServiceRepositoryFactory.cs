/*
 * Builds a ProxyServiceRepository, defaulting to port 4243 and a 60000 ms timeout, then a
 * RepositoryDBManager on that same host and port, on which SetDebug is called with Default, On,
 * On.
 */
using System.Net;
using Garvovex.Backend.SDK.Interface.Service;
using Garvovex.Backend.Test.Support.Database;

namespace Garvovex.Backend.Test.Support.Factories
{
    public static class ProxyServiceRepositoryFactory
    {
        public static ProxyServiceRepository CreateloggingEnabledProxyServiceRepository(string engineHostname, string username, string password, int port = 4243,
            int timeoutMs = 60000, HttpStatusCode expectedStatusCode = HttpStatusCode.OK, bool useSSL = false, bool encryptPasswordBeforeLoggingIn = true, bool successfulLoggin = true)
        {
            var repo = new ProxyServiceRepository(engineHostname, username, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, successfulLoggin, expectedStatusCode);
            if (repo.Platform.UsePasswordInBase64()) username = string.Empty;
            // The argument order differs from the repository constructor: port and SSL flag come
            // first, and the password comes before the user name, which is empty on platforms that
            // use the password in Base64.
            var manager = new RepositoryDBManager(engineHostname, port, useSSL, password, username);
            manager.SetDebug(SharedDebugObjects.DebugChoice.Default, SharedDebugObjects.DebugChoice.On, SharedDebugObjects.DebugChoice.On);
            return repo;
        }
    }
}
