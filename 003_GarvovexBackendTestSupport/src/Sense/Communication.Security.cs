using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Garvovex.Sense.Communication.Security;

namespace Garvovex.Sense.Communication
{
    /// <summary> A service whose identity a connection can take; its user is INTERNAL\sa_&lt;service&gt;. </summary>
    public enum GarvovexSenseService
    {
        Repository
    }
}

namespace Garvovex.Sense.Communication.Communication.Security
{
    /// <summary> What a websocket presents when it opens: headers, a client certificate, credentials. </summary>
    public class ClientSecurityConfiguration
    {
        public ClientSecurityConfiguration()
        {
            HeadersToInject = new Dictionary<string, string>();
        }

        /// <summary> Sent with the opening request; a caller may add or replace entries. </summary>
        public IDictionary<string, string> HeadersToInject { get; private set; }

        public X509Certificate ClientCertificate { get; set; }

        /// <summary> For a proxy that asks for Windows authentication (NTLM). </summary>
        public ICredentials Credentials { get; set; }
    }

    /// <summary>
    /// Builds the security of a connection, either through the proxy as an end user would, or
    /// directly to a service with the machine's client certificate and a user header. The ssl and
    /// trust flags are kept for the callers: the scheme of the address decides TLS, and the server
    /// certificate is checked against the machine's trusted roots, since ClientWebSocket offers no
    /// check per connection.
    /// </summary>
    public interface ISecurityConfigurator
    {
        ClientSecurityConfiguration OpenAsNtlmUserViaProxy(bool ssl, NetworkCredential networkCredential, bool trustServerCertificate);

        ClientSecurityConfiguration OpenAsStaticHeaderUserViaProxy(string userId, string headerName, bool ssl, bool trustServerCertificate);

        ClientSecurityConfiguration OpenAsExistingSessionViaProxy(string sessionId, bool ssl, string sessionCookie);

        ClientSecurityConfiguration OpenAsService(GarvovexSenseService service, bool trustServerCertificate);

        ClientSecurityConfiguration OpenDirectConnectionAs(string userDirectory, string userId);

        ClientSecurityConfiguration OpenDirectConnectionToPersonalEdition();
    }

    public class SecurityConfigurator : ISecurityConfigurator
    {
        private const string UserHeader = "X-Garvovex-User";
        private readonly ICertSetup _certSetup;

        public SecurityConfigurator(ICertSetup certSetup)
        {
            _certSetup = certSetup;
        }

        /// <summary> Without credentials the current Windows user's are used. </summary>
        public ClientSecurityConfiguration OpenAsNtlmUserViaProxy(bool ssl, NetworkCredential networkCredential, bool trustServerCertificate)
        {
            return new ClientSecurityConfiguration { Credentials = (ICredentials)networkCredential ?? CredentialCache.DefaultCredentials };
        }

        /// <summary> The proxy's header authentication takes the user id from the named header. </summary>
        public ClientSecurityConfiguration OpenAsStaticHeaderUserViaProxy(string userId, string headerName, bool ssl, bool trustServerCertificate)
        {
            var configuration = new ClientSecurityConfiguration();
            configuration.HeadersToInject[headerName] = userId;
            return configuration;
        }

        public ClientSecurityConfiguration OpenAsExistingSessionViaProxy(string sessionId, bool ssl, string sessionCookie)
        {
            var configuration = new ClientSecurityConfiguration();
            configuration.HeadersToInject["Cookie"] = sessionCookie + "=" + sessionId;
            return configuration;
        }

        public ClientSecurityConfiguration OpenAsService(GarvovexSenseService service, bool trustServerCertificate)
        {
            return OpenDirectConnectionAs("INTERNAL", "sa_" + service.ToString().ToLowerInvariant());
        }

        /// <summary> The services trust the user header of a client that shows the machine's client certificate. </summary>
        public ClientSecurityConfiguration OpenDirectConnectionAs(string userDirectory, string userId)
        {
            var configuration = new ClientSecurityConfiguration { ClientCertificate = _certSetup.ClientCertificate };
            configuration.HeadersToInject[UserHeader] = Communication.HttpConstants.GenerateUserHeaderValue(userDirectory, userId);
            return configuration;
        }

        /// <summary> A single-user installation asks for nothing: no certificate and no user. </summary>
        public ClientSecurityConfiguration OpenDirectConnectionToPersonalEdition()
        {
            return new ClientSecurityConfiguration();
        }
    }
}
