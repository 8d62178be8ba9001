/*
 * Exercises RESTClient's transport over raw loopback sockets, without the services fixture. One
 * test finds no listener on the port; the other uses a minimal listener that records the request
 * head and answers 204.
 */
using System.Collections.Generic;
using System.IO;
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
            // Port 0 lets the system pick a free port. Stopping the listener at once leaves
            // nothing listening there, so the connection fails.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var client = new RESTClient("127.0.0.1", "/qrs", port, "INTERNAL", "sa_repository", false);

            // A failed connection gives null and sets ExceptionMessage instead of throwing.
            Assert.Null(client.Get<About>("/about/"));
            Assert.False(client.LastResponse.GotResponse);
            Assert.NotNull(client.LastResponse.ExceptionMessage);
        }

        [Fact]
        public async System.Threading.Tasks.Task PerCallHeaderOverridesTheDefaultOfTheSameName()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new RESTClient("127.0.0.1", "/qrs", ((IPEndPoint)listener.LocalEndpoint).Port, "INTERNAL", "sa_repository", false);
            client.Headers["X-Marker"] = "default";
            // Accepts one connection and reads header lines up to the blank line that ends the
            // head. It then answers 204 with Connection: close and returns the lines it read.
            var request = System.Threading.Tasks.Task.Run(() =>
            {
                using (var connection = listener.AcceptTcpClient())
                {
                    var reader = new StreamReader(connection.GetStream());
                    var head = new List<string>();
                    for (var line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                        head.Add(line);
                    var reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 204 No Content\r\nConnection: close\r\n\r\n");
                    connection.GetStream().Write(reply, 0, reply.Length);
                    return head;
                }
            });

            // Returns only once the reply has come, so the listener can be stopped right after.
            client.Get<About>("/about/", null, new Dictionary<string, string> { { "X-Marker", "call" } });
            listener.Stop();

            Assert.Equal(HttpStatusCode.NoContent, client.LastResponse.StatusCode);
            // The exact header line is checked, so the value sent must be the per-call one.
            Assert.Contains("X-Marker: call", await request);
        }
    }
}
