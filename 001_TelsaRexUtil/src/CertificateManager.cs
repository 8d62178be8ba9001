/*
 * Finds the program's certificates in X509 stores by a custom extension, exports them as
 * password-protected PFX files into CertificateBackupLocation, and reads those files back to
 * install them into stores or to hold the client certificate in memory. ManageCertificate opens a
 * store and hands it to BackupCertificate, AddCertificate or RemoveCertificate. Backup scans set
 * three found flags, which AllCertificatesExported and ReportBadCertificateStatus read afterwards.
 * CertificateBackupLocation and CertificatePassword must be set before any export or import, since
 * GetCertFullPath and the PFX calls depend on them. On Mono, an added certificate is also imported
 * into Mono's own stores.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MonoStores = Mono.Security.X509.X509StoreManager;

namespace TelsaRex.Util
{
    /// <summary>
    /// The found flags are only ever set to true by backup scans and are cleared only by the
    /// constructor, so results from an earlier scan still count in a later one on the same
    /// instance.
    /// </summary>
    public class CertificateManager
    {
        #region Constants

        private readonly Logger _logger;
        private const string CertificateRootFileName = "root.pfx";
        private const string ServiceCertificateFileName = "service.pfx";
        private const string ClientCertificateFileName = "client.pfx";
        /// <summary>
        /// Certificates carrying an extension with this OID are treated as the program's own; the
        /// extension's text value tells root, service and client apart.
        /// </summary>
        private const string SenseCertificateExtOid = @"1.3.6.1.5.5.7.13.3";
        /// <summary>
        /// These names are compared with the extension text using an exact, case-sensitive match.
        /// </summary>
        private const string CertificateRootName = "Root";
        private const string ServiceCertificateName = "Service";
        private const string ClientCertificateName = "Client";

        #endregion

        #region Class variables

        public enum CertificateType
        {
            Root,
            Service,
            Client,
            Undefined
        }

        /// <summary>
        /// The values equal the framework's StoreLocation and StoreName members, so a cast between
        /// the two enums keeps the meaning.
        /// </summary>
        public enum CertificateStoreLocation 
        { 
            CurrentUser = StoreLocation.CurrentUser,
            LocalMachine = StoreLocation.LocalMachine
        };
        public enum CertificateStoreName 
        { 
            My = StoreName.My, 
            Root = StoreName.Root 
        };

        public enum CertificateAction
        {
            Remove,
            Add,
            Backup
        };

        #endregion

        #region Class members

        public string CertificateBackupLocation { get; set; }
        public string CertificatePassword { get; set; }

        private bool _validRootCertificateFound;
        /// <summary>
        /// Unlike the other two flags, this one is public, so outside code can read or change it
        /// directly.
        /// </summary>
        public bool ValidServiceCertificateFound;
        private bool _validClientCertificateFound;
        private X509Certificate2 ClientCert { get; set; }
        private X509Certificate2 RimNodeCertificate { get; set; }

        #endregion

        #region Constructor

        public CertificateManager()
        {
            _logger = Logger.Instance();
            // ClientCert starts as an empty certificate rather than null, so GetClientCertificate
            // returns an object even before LoadCertificate. RimNodeCertificate stays null until
            // SetupRimNodeCertificate or LoadCertificate assigns it.
            ClientCert = new X509Certificate2();

            _validRootCertificateFound = false;
            ValidServiceCertificateFound = false;
            _validClientCertificateFound = false;
        }

        #endregion

        #region Public Method calls

        public X509Certificate2 GetClientCertificate()
        {
            return ClientCert;
        }

        public X509Certificate2 GetRimNodeCertificate()
        {
            return RimNodeCertificate;
        }

        public void SetupRimNodeCertificate()
        {
            _logger.Log(false, "Setting up rim node certificate...");

            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            _logger.Log(false, "Certificate store opened...");
            // Takes the first certificate in the current user's personal store with that fixed
            // friendly name; if none matches, RimNodeCertificate becomes null.
            RimNodeCertificate = store.Certificates.Cast<X509Certificate2>().FirstOrDefault(c => c.FriendlyName == "GarvovexClient");
            store.Close();
        }

        #endregion

        #region Private Method calls

        private void ScrutinizeCertificateExtensionAndWriteCertificateData(X509Certificate2 cert, X509Extension extension)
        {
            var encoding = Encoding.UTF8;
            // Skips the first two bytes of the extension's raw data, takes the bytes up to the
            // first zero byte or the end, and decodes them as UTF-8. For example, two leading
            // bytes followed by the bytes of Service give the text Service, which selects the
            // second branch.
            var resultBytes = extension.RawData.Skip(2).TakeWhile(x => x != (byte)0).ToArray();
            var resultString = encoding.GetString(resultBytes);

            // Each match writes to the same fixed file for its kind, so when a store holds several
            // matching certificates, the file keeps the last one scanned.
            if (extension.Oid.Value.Equals(SenseCertificateExtOid) && resultString.Equals(CertificateRootName))
            {
                _validRootCertificateFound = true;

                _logger.Log(false, String.Format(CultureInfo.InvariantCulture,"ScrutinizeCertificateExtension(X509Certificate2 cert, X509Extension extension): Valid root certificate found and backed up"));

                // CertificatePassword protects the exported file, and
                // ManageAndLoadX509Certificate2 needs the same password to load it again.
                var rootBytes = cert.Export(X509ContentType.Pfx, CertificatePassword);
                File.WriteAllBytes(GetCertFullPath(CertificateType.Root), rootBytes);
            }
            else if (extension.Oid.Value.Equals(SenseCertificateExtOid) && resultString.Equals(ServiceCertificateName))
            {
                ValidServiceCertificateFound = true;

                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "ScrutinizeCertificateExtension(X509Certificate2 cert, X509Extension extension): Valid service certificate found and backed up"));

                var serviceBytes = cert.Export(X509ContentType.Pfx, CertificatePassword);
                File.WriteAllBytes(GetCertFullPath(CertificateType.Service), serviceBytes);
            }
            else if (extension.Oid.Value.Equals(SenseCertificateExtOid) && resultString.Equals(ClientCertificateName))
            {
                _validClientCertificateFound = true;

                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "ScrutinizeCertificateExtension(X509Certificate2 cert, X509Extension extension): Valid client certificate found and backed up"));
                var clientBytes = cert.Export(X509ContentType.Pfx, CertificatePassword);
                File.WriteAllBytes(GetCertFullPath(CertificateType.Client), clientBytes);
            }
        }

        /// <summary>
        /// True only once backup scans on this instance have found and written all three kinds.
        /// </summary>
        public bool AllCertificatesExported()
        {
            return (_validRootCertificateFound && ValidServiceCertificateFound && _validClientCertificateFound);
        }

        /// <summary>
        /// Checks every extension of every certificate in the store, not only certificates of
        /// certificateType, so one call can set any of the three flags. An exception is logged and
        /// swallowed, which ends the scan of this store; the caller sees it only as flags that are
        /// still false.
        /// </summary>
        private void BackupCertificate(X509Store store, CertificateType certificateType)
        {
            _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Backing up certificate, type={0}", certificateType));
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (var cert in store.Certificates)
                {
                    var extColl = cert.Extensions;
                    foreach (var extension in extColl)
                    {
                        ScrutinizeCertificateExtensionAndWriteCertificateData(cert, extension);
                    }
                }
                store.Close();
            }
            catch (Exception ex)
            {
                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Error: BackupCertificate(X509Store, CertificateType): Exception: msg={0}, code={1}", ex.Message, ex.HResult));
            }
        }

        /// <summary>
        /// Only logs. The client-certificate hint is chosen when root and service were found,
        /// because the client certificate is read from the current user's store while the other two
        /// come from the local machine's stores.
        /// </summary>
        public void ReportBadCertificateStatus()
        {
            _logger.Log(false, "BackupCertificate(X509Store, CertificateType): Warning: One or more certificates not backed up, checking...");
            _logger.Log(false,
                String.Format(CultureInfo.InvariantCulture, "Root certificate? {0}, Service certificate? {1}, Client certificate? {2}",
                    (_validRootCertificateFound ? "Yes" : "No"), (ValidServiceCertificateFound ? "Yes" : "No"), (_validClientCertificateFound ? "Yes" : "No")));
            if (ValidServiceCertificateFound && _validRootCertificateFound)
            {
                _logger.Log(false,
                    String.Format(CultureInfo.InvariantCulture,
                        "Warning: Having backedup a valid Root and Service certificate,{0} while NOT a client certificate could indicate the RSM is being run as a diffrent user.{0}" +
                        "The RSM MUST be ran as the same User as the Sense Services User in order to access the client certificate store.{0}" +
                        "Please refer to the Garvovex Sense help site for more information.", Environment.NewLine));
                return;
            }
            _logger.Log(false,
                String.Format(CultureInfo.InvariantCulture,
                    "Error: All certificates could not be backed up.{0}Manual Backup of your missing certificates is necessary to have a complete backup of your system.{0}Please refer to the Garvovex Sense help site for more information...",
                    Environment.NewLine));
        }

        /// <summary>
        /// Opens the requested store and hands it to the method for the action. Errors are logged
        /// with the store and action, then rethrown; BackupCertificate and RemoveCertificate catch
        /// their own errors, so only AddCertificate's and the open's errors arrive here.
        /// certificateType selects the PFX file for Add, while Backup uses it only in its log.
        /// </summary>
        public void ManageCertificate(StoreLocation certificateStoreLocation, StoreName certificateStoreName, CertificateAction action, CertificateType certificateType = CertificateType.Undefined)
        {
            try
            {
                var givenCertificateStore = new X509Store(certificateStoreName, certificateStoreLocation);
                givenCertificateStore.Open(OpenFlags.MaxAllowed);

                if (action == CertificateAction.Remove)
                {
                    RemoveCertificate(givenCertificateStore);
                    return;
                }

                if (action == CertificateAction.Add)
                {
                    AddCertificate(givenCertificateStore, certificateType);
                    return;
                }

                if (action == CertificateAction.Backup)
                {
                    BackupCertificate(givenCertificateStore, certificateType);
                }
            }
            catch (Exception ex)
            {
                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "CertificateStoreAction(StoreLocation, StoreName, CertificateAction, CertificateType): Error: Exception: m={0}, c={1}, s={2}, n={3}, a={4}, t={5}", ex.Message, ex.HResult, certificateStoreLocation, certificateStoreName, action, certificateType));
                throw;
            }
        }

        private X509Certificate2 ManageAndLoadX509Certificate2(byte[] rawCertBytes, CertificateType certificateType)
        {
            // Loads through a temporary file in the backup folder next to the PFX. The file is
            // named Temp- plus a new GUID, so two loads never share a name.
            var tempFile = Path.Combine(Directory.GetParent(GetCertFullPath(certificateType)).ToString(), "Temp-" + Guid.NewGuid());

            try
            {
                File.WriteAllBytes(tempFile, rawCertBytes);

                // Root and service keys go into the machine key set and client keys into the user
                // key set. Exportable and PersistKeySet keep the key stored and exportable after
                // the temporary file is deleted.
                if (certificateType == CertificateType.Root || certificateType == CertificateType.Service)
                {
                    return new X509Certificate2(tempFile, CertificatePassword,
                        X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                }
                return new X509Certificate2(tempFile, CertificatePassword, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            }
            finally
            {
                File.Delete(tempFile);
            }
        }

        /// <summary>
        /// Failures while reading, loading or adding are logged, the store is closed, and the
        /// exception is rethrown to the caller.
        /// </summary>
        public void AddCertificate(X509Store givenCertificateStore, CertificateType certificateType)
        {
            _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "AddCertificate(X509Store, CertificateType): type={0}, opening store...", certificateType));
            // Add needs write access, so the store is opened here with ReadWrite even though
            // ManageCertificate has already opened it.
            givenCertificateStore.Open(OpenFlags.MaxAllowed | OpenFlags.ReadWrite);
            try
            {
                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "AddCertificate(X509Store, CertificateType): source certificate path={0}", GetCertFullPath(certificateType)));
                // Reads the PFX from CertificateBackupLocation, so that location must hold the
                // file for this type.
                byte[] certificateBytes = File.ReadAllBytes(GetCertFullPath(certificateType));
                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "AddCertificate(X509Store, CertificateType): bytes read={0}", certificateBytes.Length));

                var cert = ManageAndLoadX509Certificate2(certificateBytes, certificateType);

                _logger.Log(false, "Certificate created, adding to store...");
                givenCertificateStore.Add(cert);
                // Type.GetType for Mono.Runtime is non-null only when running on Mono, so the Mono
                // import is skipped on other runtimes.
                if (Type.GetType("Mono.Runtime") != null)
                    KeepKeyAndTrustOnMono(cert, certificateType, givenCertificateStore.Location);
            }
            catch (Exception ex)
            {
                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Error: AddCertificate(X509Store, CertificateType): Exception: msg={0}, code={1}", ex.Message, ex.HResult));
                throw;
            }
            finally
            {
                givenCertificateStore.Close();
            }
        }

        /// <summary>
        /// Mono's store keeps an added certificate without its private key, and Mono's TLS trusts
        /// only the roots in its own folder. On Mono the key goes where Mono's store finds it, and
        /// a root also goes in that folder, as adding them to the store does on Windows.
        /// </summary>
        private static void KeepKeyAndTrustOnMono(X509Certificate2 cert, CertificateType certificateType, StoreLocation location)
        {
            // Builds Mono's certificate from the DER bytes and attaches the private key; a key
            // that is not RSA becomes null through the as cast.
            var monoCertificate = new Mono.Security.X509.X509Certificate(cert.RawData) { RSA = cert.PrivateKey as RSA };
            var machine = location == StoreLocation.LocalMachine;
            // Picks the machine or user stores to match the store the certificate was just added
            // to.
            var stores = machine ? MonoStores.LocalMachine : MonoStores.CurrentUser;
            (certificateType == CertificateType.Root ? stores.TrustedRoot : stores.Personal).Import(monoCertificate);
            if (certificateType != CertificateType.Root)
                return;
            // That folder holds one root per subject name, so the root replaces any of the same name.
            var trust = (machine ? MonoStores.NewLocalMachine : MonoStores.NewCurrentUser).TrustedRoot;
            trust.Remove(monoCertificate);
            trust.Import(monoCertificate);
        }

        /// <summary>
        /// Reads the PFX of the given type from CertificateBackupLocation and loads it with
        /// CertificatePassword. Only a client certificate is kept, and ClientCert and
        /// RimNodeCertificate then refer to the same object. Root and service certificates are
        /// loaded and then dropped.
        /// </summary>
        public void LoadCertificate(CertificateType certificateType)
        {
            _logger.Log(false, "Loading certificates...");
            var certificateBytes = File.ReadAllBytes(GetCertFullPath(certificateType));
                var cert = ManageAndLoadX509Certificate2(certificateBytes, certificateType);
                if (certificateType == CertificateType.Client)
                {
                    ClientCert = cert;
                    RimNodeCertificate = ClientCert;
                }
        }

        /// <summary>
        /// Removes every certificate that carries the custom extension, whatever its value, so
        /// root, service and client certificates all go.
        /// </summary>
        public void RemoveCertificate(X509Store givenCertificateStore)
        {
            _logger.Log(false, "RemoveCertificate(X509Store): Opening certificate store...");
            givenCertificateStore.Open(OpenFlags.MaxAllowed | OpenFlags.ReadWrite);
            try
            {
                // Loops over a copied collection, so removing from the store does not change the
                // collection being enumerated.
                foreach (var cert in new X509Certificate2Collection(givenCertificateStore.Certificates))
                {
                    var extColl = cert.Extensions;                                         
                    foreach (var extension in extColl)
                    {
                        if (extension.Oid.Value.Equals(SenseCertificateExtOid))
                        {
                            _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "RemoveCertificate(X509Store): Removing cert: {0}", cert.ToString(false)));
                            givenCertificateStore.Remove(cert);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown; the store is closed below on both paths.
                _logger.Log(false, String.Format(CultureInfo.InvariantCulture, "Error: RemoveCertificate(X509Store): Exception: msg={0}, code={1}", ex.Message, ex.HResult));
            }
            givenCertificateStore.Close();
        }

        /// <summary>
        /// Maps each kind to its fixed PFX name under CertificateBackupLocation. Undefined matches
        /// no branch and returns string.Empty, and a null CertificateBackupLocation makes
        /// Path.Combine throw ArgumentNullException.
        /// </summary>
        public string GetCertFullPath(CertificateType type)
        {
            var ret = string.Empty;

            if(type == CertificateType.Client)
            {
                ret = Path.Combine(CertificateBackupLocation, ClientCertificateFileName);
            }

            if (type == CertificateType.Root)
            {
                ret = Path.Combine(CertificateBackupLocation, CertificateRootFileName);
            }

            if(type == CertificateType.Service)
            {
                ret = Path.Combine(CertificateBackupLocation, ServiceCertificateFileName);
            }

            return ret;
        }
        #endregion
    }
}
