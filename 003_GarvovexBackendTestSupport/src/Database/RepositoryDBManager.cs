using System.Linq;
using System.Net;
using Garvovex.Backend.SDK;
using Garvovex.Backend.SDK.Interface.Service;
using NUnit.Framework;

namespace Garvovex.Backend.Test.Support.Database
{
    public static class SharedDebugObjects
    {
        /// <summary> Default leaves a switch as the service is configured. </summary>
        public enum DebugChoice
        {
            Default,
            On,
            Off
        }
    }

    /// <summary>
    /// Sets the debug logging switches of the service on host:port, logged in with HTTP Basic
    /// credentials; an empty user name sends the password alone.
    /// </summary>
    public class RepositoryDBManager
    {
        private readonly RESTClient _restClient;

        public RepositoryDBManager(string hostName, int port, bool useSSL, string password, string username)
        {
            _restClient = new RESTClient(hostName, "/", port, null, null, useSSL);
            _restClient.Headers["Authorization"] = ServiceRepository.BasicCredentials(username, password);
        }

        /// <summary> The three switches go out in order, by name, e.g. ["Default","On","On"]. </summary>
        public void SetDebug(SharedDebugObjects.DebugChoice first, SharedDebugObjects.DebugChoice second, SharedDebugObjects.DebugChoice third)
        {
            _restClient.Put("/debug", new[] { first, second, third }.Select(x => x.ToString()).ToList());
            Assert.AreEqual(HttpStatusCode.OK, _restClient.LastResponse.StatusCode, _restClient.LastResponse.Body);
        }
    }
}
