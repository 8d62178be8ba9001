// Stand-in for the certificates the Garvovex Sense installer makes (the installer cannot be had):
// a root CA, a service certificate and a client certificate signed by it, each carrying extension
// 1.3.6.1.5.5.7.13.3 whose value reads Root, Service or Client the way TelsaRex's CertificateManager
// reads it. They are made with Mono.Security and kept, with their private keys, in Mono's real X509
// stores: root in LocalMachine\Root (and Mono's TLS trust folder), service in LocalMachine\My,
// client in CurrentUser\My.
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Mono.Security;
using Mono.Security.Cryptography;
using Mono.Security.X509.Extensions;
using MonoCertificate = Mono.Security.X509.X509Certificate;
using MonoCertificateBuilder = Mono.Security.X509.X509CertificateBuilder;
using MonoExtension = Mono.Security.X509.X509Extension;
using MonoStore = Mono.Security.X509.X509Store;
using MonoStores = Mono.Security.X509.X509StoreManager;

namespace Garvovex.Sense.Stubs
{
    public static class SenseCertificates
    {
        public const string ExtensionOid = "1.3.6.1.5.5.7.13.3";
        public const string Root = "Root";
        public const string Service = "Service";
        public const string Client = "Client";

        private static readonly object Gate = new object();

        public static X509Certificate2 FindRoot() => Find(StoreName.Root, StoreLocation.LocalMachine, Root);

        public static X509Certificate2 FindService() => Find(StoreName.My, StoreLocation.LocalMachine, Service);

        public static X509Certificate2 FindClient() => Find(StoreName.My, StoreLocation.CurrentUser, Client);

        /// <summary>The extension's value after its two header bytes, or null when it has none.</summary>
        public static string KindOf(X509Certificate2 certificate)
        {
            var extension = certificate.Extensions.Cast<X509Extension>().FirstOrDefault(e => e.Oid.Value == ExtensionOid);
            return extension == null ? null : Encoding.UTF8.GetString(extension.RawData.Skip(2).TakeWhile(b => b != 0).ToArray());
        }

        /// <summary>
        /// Keeps the three certificates when all are there with keys and signed by the root;
        /// otherwise removes what is left and makes a new set.
        /// </summary>
        public static void EnsureInStores()
        {
            lock (Gate)
            {
                var root = FindRoot();
                var service = FindService();
                var client = FindClient();
                if (root != null && service != null && client != null && root.HasPrivateKey && service.HasPrivateKey
                    && client.HasPrivateKey && SignedBy(service, root) && SignedBy(client, root))
                {
                    MonoStores.NewLocalMachine.TrustedRoot.Import(new MonoCertificate(root.RawData));
                    return;
                }
                RemoveFromStores();
                Create();
            }
        }

        /// <summary>Removes every certificate with the extension, and its key, from the three stores.</summary>
        public static void RemoveFromStores()
        {
            lock (Gate)
            {
                Remove(MonoStores.LocalMachine.TrustedRoot, true);
                Remove(MonoStores.NewLocalMachine.TrustedRoot, true);
                Remove(MonoStores.LocalMachine.Personal, true);
                Remove(MonoStores.CurrentUser.Personal, false);
            }
        }

        private static X509Certificate2 Find(StoreName name, StoreLocation location, string kind)
        {
            var store = new X509Store(name, location);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Cast<X509Certificate2>().FirstOrDefault(c => KindOf(c) == kind);
            }
            finally
            {
                store.Close();
            }
        }

        private static bool SignedBy(X509Certificate2 certificate, X509Certificate2 root)
        {
            return certificate.Issuer == root.Subject && new MonoCertificate(certificate.RawData).VerifySignature(new MonoCertificate(root.RawData).RSA);
        }

        private static void Create()
        {
            var host = Dns.GetHostName();
            var rootKey = new RSACryptoServiceProvider(2048);
            var root = Build("CN=" + host + "-CA", rootKey, "CN=" + host + "-CA", rootKey, Root, null);
            var service = Build("CN=" + host, new RSACryptoServiceProvider(2048), root.SubjectName, rootKey, Service,
                new[] { "localhost", host, IPAddress.Loopback.ToString() });
            var client = Build("CN=GarvovexClient", new RSACryptoServiceProvider(2048), root.SubjectName, rootKey, Client, null);
            MonoStores.LocalMachine.TrustedRoot.Import(root);
            MonoStores.NewLocalMachine.TrustedRoot.Import(root);
            MonoStores.LocalMachine.Personal.Import(service);
            MonoStores.CurrentUser.Personal.Import(client);
        }

        /// <summary>Signs a certificate for the key; a null names list makes a CA.</summary>
        private static MonoCertificate Build(string subject, RSA key, string issuer, RSA issuerKey, string kind, string[] names)
        {
            var serial = Guid.NewGuid().ToByteArray();
            serial[0] &= 0x7f;
            var builder = new MonoCertificateBuilder(3)
            {
                SerialNumber = serial,
                SubjectName = subject,
                IssuerName = issuer,
                NotBefore = DateTime.UtcNow.AddDays(-1),
                NotAfter = DateTime.UtcNow.AddYears(10),
                SubjectPublicKey = key,
                Hash = "SHA256"
            };
            builder.Extensions.Add(new BasicConstraintsExtension { CertificateAuthority = kind == Root, Critical = true });
            if (kind != Root)
            {
                var usage = new ExtendedKeyUsageExtension();
                usage.KeyPurpose.Add("1.3.6.1.5.5.7.3.2");
                if (kind == Service)
                    usage.KeyPurpose.Add("1.3.6.1.5.5.7.3.1");
                builder.Extensions.Add(usage);
            }
            if (names != null)
                builder.Extensions.Add(new SubjectAltNameExtension(null, names, new[] { IPAddress.Loopback.ToString() }, null));
            // Extension value: a UTF8String holding the kind, e.g. 0C 04 'R' 'o' 'o' 't'.
            var extension = new ASN1(0x30);
            extension.Add(ASN1Convert.FromOid(ExtensionOid));
            extension.Add(new ASN1(0x04, new ASN1(0x0C, Encoding.UTF8.GetBytes(kind)).GetBytes()));
            builder.Extensions.Add(new MonoExtension(extension));
            // Importing a certificate whose RSA holds the private key persists that key beside it.
            return new MonoCertificate(builder.Sign(issuerKey)) { RSA = key };
        }

        private static void Remove(MonoStore store, bool machineKey)
        {
            foreach (var certificate in store.Certificates.Cast<MonoCertificate>().ToList())
            {
                if (certificate.Extensions[ExtensionOid] == null)
                    continue;
                store.Remove(certificate);
                var parameters = new CspParameters { KeyContainerName = CryptoConvert.ToHex(certificate.Hash) };
                if (machineKey)
                    parameters.Flags = CspProviderFlags.UseMachineKeyStore;
                using (var key = new RSACryptoServiceProvider(parameters))
                    key.PersistKeyInCsp = false;
            }
        }
    }
}
