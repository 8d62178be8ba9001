/*
 * Builds a DataConnectionServiceRepository from the given settings, then a RepositoryDBManager for
 * the same host, port, SSL flag and credentials, calls SetDebug on it with Default, On, On, and
 * returns only the repository.
 */
using System.Net;
using Garvovex.Backend.SDK.Interface.Service;
using Garvovex.Backend.Test.Support.Database;

namespace Garvovex.Backend.Test.Support.Factories
{
    public static class DataConnectionServiceRepositoryFactory
    {

        public static DataConnectionServiceRepository CreateloggingEnabledDataConnectionServiceRepository(string engineHostname, string username, string password, int port = 4747, int timeoutMs = 100000,
            HttpStatusCode expectedStatusCode = HttpStatusCode.OK, bool useSSL = false, bool encryptPasswordBeforeLoggingIn = true, bool sucessfulLoggin = true)
        {
            var repo = new DataConnectionServiceRepository(engineHostname, username, password, timeoutMs, useSSL, port, encryptPasswordBeforeLoggingIn, sucessfulLoggin, expectedStatusCode);
            // When the platform uses the password in Base64, the user name is blanked here, so
            // only the manager gets an empty user name; the repository already holds the original
            // one.
            if (repo.Platform.UsePasswordInBase64()) username = string.Empty;
            var manager = new RepositoryDBManager(engineHostname, port, useSSL, password, username);
            manager.SetDebug(SharedDebugObjects.DebugChoice.Default, SharedDebugObjects.DebugChoice.On, SharedDebugObjects.DebugChoice.On);
            return repo;
        }
    }
}
