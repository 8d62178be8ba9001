/*
 * Calls the unlock utility on port 9191 under "/unlock/rim/". GET "setup" returns the node status
 * body. POST "setup/" plus the password, with an empty body, sets the password. Each call builds
 * its own client and returns the raw body without checking the status code.
 */
using Garvovex.Backend.SDK;

namespace Garvovex.Backend.Test.Support.ServiceHelpers
{
    public class ServiceUnlockHelper
    {
        public string GetRimNodeStatus(string hostname)
        {
            const int unlockUtilityPort = 9191;
            const string unlockBasePath = "/unlock/rim/";

	        var restClient = new RESTClient(hostname, unlockBasePath, unlockUtilityPort);
            restClient.RawGet("setup", null, null);
            var response = restClient.LastResponse;
            return response.Body;
        }

        public string SetRimNodePassword(string hostname, string password)
        {
            const int unlockUtilityPort = 9191;
            const string unlockBasePath = "/unlock/rim/";

            var restClient = new RESTClient(hostname, unlockBasePath, unlockUtilityPort);
            // The password goes into the URL path as given, so characters with meaning in a URL
            // change the path.
            restClient.RawPost("setup/" + password, "", null, null);
            var response = restClient.LastResponse;
            return response.Body;
        }
    }
}
