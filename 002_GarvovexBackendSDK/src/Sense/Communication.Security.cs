using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Garvovex.Sense.Communication.Security
{
    /// <summary> The client certificate to present, and the server certificates to trust. </summary>
    public interface ICertSetup
    {
        /// <summary> Null when the store holds no client certificate. </summary>
        X509Certificate2 ClientCertificate { get; }

        bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
    }

    /// <summary>
    /// Finds the Sense certificates by the value of their extension: "Client" in the current
    /// user's personal store, "Root" in a root store. A server certificate is trusted when it
    /// chains to that root and names the host.
    /// </summary>
    public class CertSetup : ICertSetup
    {
        public const string SenseCertificateExtOid = "1.3.6.1.5.5.7.13.3";

        public CertSetup()
        {
            ClientCertificate = Find(StoreName.My, StoreLocation.CurrentUser, "Client");
            RootCertificate = Find(StoreName.Root, StoreLocation.CurrentUser, "Root") ?? Find(StoreName.Root, StoreLocation.LocalMachine, "Root");
        }

        public X509Certificate2 ClientCertificate { get; private set; }

        public X509Certificate2 RootCertificate { get; private set; }

        public bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            if (sslPolicyErrors != SslPolicyErrors.RemoteCertificateChainErrors || RootCertificate == null)
                return false;
            using (var senseChain = new X509Chain())
            {
                senseChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                senseChain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                senseChain.ChainPolicy.ExtraStore.Add(RootCertificate);
                return senseChain.Build(new X509Certificate2(certificate))
                    && senseChain.ChainElements[senseChain.ChainElements.Count - 1].Certificate.Thumbprint == RootCertificate.Thumbprint;
            }
        }

        private static X509Certificate2 Find(StoreName storeName, StoreLocation storeLocation, string kind)
        {
            var store = new X509Store(storeName, storeLocation);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                return store.Certificates.Cast<X509Certificate2>().FirstOrDefault(x => x.Extensions.Cast<X509Extension>().Any(e => e.Oid.Value == SenseCertificateExtOid && KindOf(e) == kind));
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary> The extension holds the kind as a short DER string: two header bytes, then the text. </summary>
        private static string KindOf(X509Extension extension)
        {
            return Encoding.UTF8.GetString(extension.RawData.Skip(2).TakeWhile(x => x != 0).ToArray());
        }
    }
}
