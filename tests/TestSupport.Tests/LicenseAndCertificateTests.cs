using System.Security.Cryptography.X509Certificates;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.Test.Support.License;
using NUnit.Framework;
using Xunit;
using Assert = Xunit.Assert;

namespace Garvovex.Backend.Test.Support.Tests
{
    /// <summary>
    /// Sharing the "SenseServices" collection keeps these tests from running in parallel with the
    /// other tests on the same services.
    /// </summary>
    [Collection("SenseServices")]
    public class LicenseAndCertificateTests
    {
        /// <summary> QvLicense.xml holds a placeholder that is no key: the site refuses it. </summary>
        [Fact]
        public void TheSiteRefusesTheLicenceFromTheLicenceFile()
        {
            var helper = new LicenseHelper();
            Assert.Equal(ProductEnum.Enterprise, helper.DefaultLicenseInfo.License.Product);
            Assert.Equal("placeholder-lef", helper.DefaultLicenseInfo.License.Lef);

            // The refusal surfaces as an NUnit AssertionException, so the xUnit check has to name
            // that type.
            var refusal = Assert.Throws<AssertionException>(() => helper.AddLicenseIfNeeded());
            Assert.Contains("license could not be verified", refusal.Message);
            // A refused licence must leave the repository with no licence stored.
            Assert.Null(LicenseHelper.Repository.License.Get());
        }

        [Fact]
        public void TheSenseClientCertificateIsFoundInTheUserStore()
        {
            var certificate = CertificateHelper.FindCert(StoreName.My, StoreLocation.CurrentUser);
            Assert.NotNull(certificate);
            Assert.True(certificate.HasPrivateKey);
        }
    }
}
