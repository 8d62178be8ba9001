/*
 * Locates certificates in a Windows certificate store and drives the backend's certificate export,
 * checking the results with NUnit assertions. FindCert opens a store read-only and filters its
 * certificates either by a fixed extension OID or by thumbprint, then hands back the first match.
 * ExportCertificates asks the repository's certificate distribution interface to export one host's
 * certificates. It then reads the export root from the last response body and checks that the
 * host's subfolder holds every file the chosen format should produce.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using NUnit.Framework;

namespace Garvovex.Backend.Test.Support
{
    public class CertificateHelper
    {
        /// <summary>
        /// Extension OID that FindCert matches when the thumbprint argument is null or empty.
        /// </summary>
        public const string QV_CERT_EXTENSION_OID = "1.3.6.1.5.5.7.13.3";

        /// <summary>
        /// File names expected in the host's export folder for the Windows export format.
        /// </summary>
        public const string CLIENT_CERT = "client.pfx";
        public const string SERVER_CERT = "server.pfx";
        public const string ROOT_CERT = "root.cer";

        /// <summary>
        /// File names expected in the host's export folder for the Pem export format; client and
        /// server each have a separate key file.
        /// </summary>
        public const string CLIENT_CERT_PEM = "client.pem";
        public const string CLIENT_CERT_PEM_KEY = "client_key.pem";
        public const string SERVER_CERT_PEM = "server.pem";
        public const string SERVER_CERT_PEM_KEY = "server_key.pem";
        public const string ROOT_CERT_PEM = "root.pem";

        /// <summary>
        /// This method searches for the certificate in a given certificate store. If the thumbprint is empty string it will
        /// search for the certifiate with the Garvovex Sense extension.
        /// If the thumbprint is specified, it will search based on the thumbprint instead, and return that certificate
        /// </summary>
        /// <param name="storeName">The name of the store</param>
        /// <param name="storeLocation">The location of the store</param>
        /// <param name="thumbprint"></param>
        /// <returns></returns>
        public static X509Certificate2 FindCert(StoreName storeName, StoreLocation storeLocation, string thumbprint = "")
        {
            var store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection matchingCerts;

            // The third Find argument is validOnly = true, so a certificate that is present but
            // fails validation is not returned and can make the result null.
            matchingCerts = string.IsNullOrEmpty(thumbprint) ?
                store.Certificates.Find(X509FindType.FindByExtension, QV_CERT_EXTENSION_OID, true) :
                store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, true);
            

            if (matchingCerts.Count == 0)
                return null;

            if (matchingCerts.Count > 1)
                Console.WriteLine("Warning: more than one certificate found");

            // When several certificates match, the first one in the collection's order is returned
            // and the others are ignored.
            var foundCert = matchingCerts[0];
            store.Close();
            return foundCert;
        }

        /// <summary>
        /// Exports the certificates for hostName with secrets included, fails the test unless the
        /// call returns 201 Created and the expected files exist, and returns the export root
        /// folder rather than the host subfolder.
        /// </summary>
        public static string ExportCertificates(Main repository, string hostName, ExportFormatEnum exportFormat)
        {
            var certificateDistributionInterface = repository.CertificateDistribution;
            var exportParameters = new CertificateExportParameters
            {
                MachineNames = new[] {hostName},
                CertificatePassword = "",
                IncludeSecretsKey = true,
                ExportFormat = exportFormat
            };
            certificateDistributionInterface.ExportCertificates(exportParameters);
            // The response body is passed as the assertion message, so a failed export shows the
            // server's reply.
            Assert.AreEqual(HttpStatusCode.Created, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            // The body is a JSON string, so its quotes are stripped to get a plain path; for
            // example the body "X" becomes X.
            var path = repository.LastResponse.Body.Replace("\"", "");

            // Paths are joined with backslashes, so the checks expect Windows-style folders.
            Assert.IsTrue(Directory.Exists(path + "\\" + hostName), "The specified directory doesn't exist");

            // Formats other than Windows and Pem get no file checks, only the directory check
            // above.
            switch (exportFormat)
            {
            case ExportFormatEnum.Windows:
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + CLIENT_CERT), CLIENT_CERT + " does not exist in the folder");
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + ROOT_CERT), ROOT_CERT + " does not exist in the folder");
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + SERVER_CERT), SERVER_CERT + " does not exist in the folder");
                break;
            case ExportFormatEnum.Pem:
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + CLIENT_CERT_PEM), CLIENT_CERT_PEM + " does not exist in the folder");
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + CLIENT_CERT_PEM_KEY), CLIENT_CERT_PEM_KEY + " does not exist in the folder");
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + ROOT_CERT_PEM), ROOT_CERT_PEM + " does not exist in the folder");
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + SERVER_CERT_PEM), SERVER_CERT_PEM + " does not exist in the folder");
                Assert.IsTrue(File.Exists(path + "\\" + hostName + "\\" + SERVER_CERT_PEM_KEY), SERVER_CERT_PEM_KEY + " does not exist in the folder");
                break;
            }

            return path;
        }
    }
}
