/*
 * Opens WebSocket connections to the engine on the local host, one as a service and one as a user,
 * and checks the engine version, the error reply to an unknown method, and that the user is denied
 * a licence.
 */
using Xunit;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Tests
{
    [Collection("SenseServices")]
    public class WebSocketConnectionTests
    {
        private static readonly string Host = DnsUtility.GetLocalHostName();

        [Fact]
        public void AServiceReadsTheEngineVersionAndEachReplyAnswersItsOwnMessage()
        {
            using (var engine = new WebSocketConnection(Host))
            {
                Assert.Equal("OK", engine.OpenServiceConnection(true));
                engine.CheckQvVersion();
                // The reply to this message must carry the engine's method-not-found error.
                Assert.Contains("Method not found", engine.SendMessage("NoSuchMethod", 10));
            }
        }

        [Fact]
        public void AUserGetsNoEngineLicence()
        {
            using (var user = new WebSocketConnection(Host))
            {
                // Unlike the service test, this opens a direct user connection.
                Assert.Equal("OK", user.OpenDirectConnection(true));
                user.CheckOnLicenseAccessDenied();
            }
        }
    }
}
