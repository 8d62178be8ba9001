/*
 * Builds EngineServiceRepository instances for tests. The two logging-enabled variants construct
 * the repository, then a RepositoryDBManager for the same host, port, SSL flag and credentials,
 * and call SetDebug with Default, On, On on that manager. The plain variant only constructs the
 * repository.
 */
using System.Net;
using Garvovex.Backend.SDK.Interface.Service;
using Garvovex.Backend.Test.Support.Database;

namespace Garvovex.Backend.Test.Support.Factories
{
    public static class EngineServiceRepositoryFactory
    {
        /// <summary>
        /// Defaults to a 302000 ms timeout and takes expectedStatusCode before timeout and port.
        /// CreateEngineServiceRepository uses a different order, so positional callers must follow
        /// each signature.
        /// </summary>
        public static EngineServiceRepository CreateLoggingEnabledEngineServiceRepository(string engineHostname, string username = "INTERNAL\\sa_repository", string password = "PASSWORD_PLACEHOLDER",
            HttpStatusCode expectedStatusCode = HttpStatusCode.OK, int timeout = 302000, int port = 4747, bool useSSL = false, bool encryptPasswordBeforeLoggingIn = true, bool sucessfulLoggin = true)
        {
            var repo = new EngineServiceRepository(engineHostname, username, password, timeout, useSSL, port, encryptPasswordBeforeLoggingIn, sucessfulLoggin, expectedStatusCode);
            // When the platform uses the password in Base64, the manager gets an empty user name
            // while the repository keeps the one passed in.
            if (repo.Platform.UsePasswordInBase64()) username = string.Empty;
            var manager = new RepositoryDBManager(engineHostname, port, useSSL, password, username);
            manager.SetDebug(SharedDebugObjects.DebugChoice.Default, SharedDebugObjects.DebugChoice.On, SharedDebugObjects.DebugChoice.On);
            return repo;
        }
        public static EngineServiceRepository CreateLoggingEnabledEngineServiceRepositoryNotUsingPowerShell(string engineHostname, string username = "INTERNAL\\sa_repository", string password = "PASSWORD_PLACEHOLDER",
            HttpStatusCode expectedStatusCode = HttpStatusCode.OK, int timeout = 302000, int port = 4747, bool useSSL = false, bool encryptPasswordBeforeLoggingIn = true, bool sucessfulLoggin = true)
        {
            // The trailing false passed to the constructor is the only difference from
            // CreateLoggingEnabledEngineServiceRepository.
            var repo = new EngineServiceRepository(engineHostname, username, password, timeout, useSSL, port, encryptPasswordBeforeLoggingIn, sucessfulLoggin, expectedStatusCode, false);
            if (repo.Platform.UsePasswordInBase64()) username = string.Empty;
            var manager = new RepositoryDBManager(engineHostname, port, useSSL, password, username);
            manager.SetDebug(SharedDebugObjects.DebugChoice.Default, SharedDebugObjects.DebugChoice.On, SharedDebugObjects.DebugChoice.On);
            return repo;
        }
        /// <summary>
        /// Has no default credentials, defaults to a 100000 ms timeout and makes no SetDebug call.
        /// </summary>
        public static EngineServiceRepository CreateEngineServiceRepository(string engineHostname, string username, string password, int port = 4747, int timeoutMs = 100000,
            HttpStatusCode expectedStatusCode = HttpStatusCode.OK, bool useSSL = false, bool encryptPasswordBeforeLoggingIn = true, bool sucessfulLoggin = true) =>
            new EngineServiceRepository(engineHostname, username, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, sucessfulLoggin, expectedStatusCode);
    }
}
