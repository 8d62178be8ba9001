/*
 * Builds a PrintingServiceRepository, then a RepositoryDBManager for the same host, port, SSL flag
 * and credentials. It calls SetDebug on the manager with Default, On, On and returns the
 * repository.
 */
using System.Net;
using Garvovex.Backend.SDK.Interface.Service;
using Garvovex.Backend.Test.Support.Database;

namespace Garvovex.Backend.Test.Support.Factories
{
    public static class PrintingServiceRepositoryFactory
    {
        public static PrintingServiceRepository CreateLoggingEnabledPrintingServiceRepository(string engineHostname, string username, string password, int port = 4747, int timeoutMs = 100000,
            HttpStatusCode expectedStatusCode = HttpStatusCode.OK, bool useSSL = false, bool encryptPasswordBeforeLoggingIn = true, bool sucessfulLoggin = true)

        {
            var repo = new PrintingServiceRepository(engineHostname, username, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, sucessfulLoggin, expectedStatusCode);
            // A platform that uses the password in Base64 makes the manager get an empty user
            // name; the repository keeps the given one.
            if (repo.Platform.UsePasswordInBase64()) username = string.Empty;
            var manager = new RepositoryDBManager(engineHostname, port, useSSL, password, username);
            manager.SetDebug(SharedDebugObjects.DebugChoice.Default, SharedDebugObjects.DebugChoice.On, SharedDebugObjects.DebugChoice.On);
            return repo;
        }
    }
}
