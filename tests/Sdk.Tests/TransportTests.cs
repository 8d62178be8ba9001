using System.Net;
using System.Net.Sockets;
using Garvovex.Backend.SDK.Model;
using Xunit;

namespace Garvovex.Backend.SDK.Tests
{
    public class TransportTests
    {
        [Fact]
        public void CallWithoutAReplyGivesDefaultAndALastResponseWithoutReply()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var client = new RESTClient("127.0.0.1", "/qrs", port, "INTERNAL", "sa_repository", false);

            Assert.Null(client.Get<About>("/about/"));
            Assert.False(client.LastResponse.GotResponse);
            Assert.NotNull(client.LastResponse.ExceptionMessage);
        }
    }
}
