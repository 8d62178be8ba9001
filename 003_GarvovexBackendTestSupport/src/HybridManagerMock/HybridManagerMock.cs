/*
 * Drives a mock hybrid manager over REST and inherits process start and stop from
 * ExternalProcessHelper. Each call sends one request on the given client and asserts the status
 * code, using the response body as the failure message. The same client is returned so that
 * callers can read LastResponse.
 */
using System.Net;
using NUnit.Framework;
using Garvovex.Backend.SDK;
using Garvovex.Backend.Test.Support.EntityHelpers;

namespace Garvovex.Backend.Test.Support.HybridManagerMock
{
    public class HybridManagerMock : ExternalProcessHelper
    {
        public RESTClient Configure(RESTClient restClient, string configurationString)
        {
            // The configuration string is posted as the raw body, and success means 201 Created.
            restClient.RawPost("/configuration", configurationString, null, null);
            Assert.AreEqual(HttpStatusCode.Created, restClient.LastResponse.StatusCode, restClient.LastResponse.Body);
            return restClient;
        }

        public RESTClient SendRequest(RESTClient restClient, string jwtString, string url, HttpStatusCode statusCode)
        {
            // Set on the client the caller passes in, so repeated calls with one client send the
            // latest token.
            restClient.Headers["Authorization"] = "Bearer " + jwtString;
            restClient.RawGet(url, null, null);
            Assert.AreEqual(statusCode, restClient.LastResponse.StatusCode, restClient.LastResponse.Body);
            return restClient;
        }

        /// <summary>
        /// Expects 200 OK from GET /shutdown. The object it returns is the client that was passed
        /// in.
        /// </summary>
        public object ShutDownHyBridManager(RESTClient restClient)
        {
            restClient.RawGet("/shutdown", null, null);
            Assert.AreEqual(HttpStatusCode.OK, restClient.LastResponse.StatusCode, restClient.LastResponse.Body);
            return restClient;
        }
    }
}
