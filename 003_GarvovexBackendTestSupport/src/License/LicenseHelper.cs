/*
 * Sets up and checks licensing state on the local repository service for tests. The static methods
 * and AddLicenseIfNeeded each open a new Main connection to the local host as
 * INTERNAL\sa_repository and store it in the static Repository field, so the last such call
 * decides what that field holds. On construction, an instance loads a list of LicenseInfo entries
 * and picks the one of type "Default". AddLicenseIfNeeded adds a license only when none exists,
 * acting as the current Windows user unless another user is given. The data market methods assert
 * on the connector's packages and terms acceptance, and mismatches fail the test through NUnit
 * asserts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Principal;
using NUnit.Framework;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;
using Garvovex.Backend.Test.Support.EntityHelpers;
using Garvovex.Backend.Test.Support.GenericHelpers;
using Garvovex.Sense.Common;

namespace Garvovex.Backend.Test.Support.License
{
    public class LicenseHelper
    {
        /// <summary>
        /// Shared by all instances and replaced by each call that opens a connection;
        /// CheckTermsAcceptance and VerifyDataMarketConnector use their repository parameter
        /// instead.
        /// </summary>
        public static Main Repository;
        public List<LicenseInfo> LicenseInfoList;
        public LicenseInfo DefaultLicenseInfo;
        /// <summary>
        /// DOMAIN\user of the current Windows user; an identity without a domain part (Mono) gets
        /// the machine's user domain name before it.
        /// </summary>
        private static readonly string CurrentIdentity = WindowsIdentity.GetCurrent().Name.Contains("\\")
            ? WindowsIdentity.GetCurrent().Name : System.Environment.UserDomainName + "\\" + WindowsIdentity.GetCurrent().Name;
        /// <summary>
        /// For an identity "DOMAIN\Tester" this gives "tester", and the directory below gives
        /// "DOMAIN"; only the first two backslash-separated parts are used.
        /// </summary>
        public static string SuperuserId = CurrentIdentity.Split('\\')[1].ToLower();
        public static string SuperuserUserDirectory = CurrentIdentity.Split('\\')[0].ToUpper();

        public LicenseHelper()
        {
            //Initialize list of licenses
            LicenseInfoList = LicenseInfo.InitLicenseHandler();
            // Left null when no entry has type "Default".
            DefaultLicenseInfo = GetLicenseInfo("Default");
        }
        /// <summary>
        /// Add license to repo if not already there
        /// If the license cannot be added due to a userDirectory of "internal", 
        /// usually the Sys_GarvovexService and passwordless ticketing needs to be setup first
        /// </summary>
        public void AddLicenseIfNeeded(string userDirectory = "", string userId = "")
        {
            AddLicenseIfNeeded(DefaultLicenseInfo, userDirectory, userId);
        }
        public void AddLicenseIfNeeded(LicenseInfo useLicenseInfo, string userDirectory = "", string userId = "")
        {
            Repository = new Main(DnsUtility.GetLocalHostName(), "INTERNAL",
                "sa_repository");
            var license = Repository.License.Get();
            // An existing license is only logged, never replaced, even if it differs from
            // useLicenseInfo.
            if (license == null)
            {
                // An empty or null userId or userDirectory falls back to the current Windows user,
                // for example "tester" in "DOMAIN"; the license is then added acting as that user.
                Repository.ClientUserId = string.IsNullOrEmpty(userId) ? SuperuserId : userId;
                Repository.ClientUserDirectory = string.IsNullOrEmpty(userDirectory) ? SuperuserUserDirectory : userDirectory;
                Repository.License.Add(useLicenseInfo.License, useLicenseInfo.License.Check);
                // Anything other than 201 Created fails the test, with the response body as the
                // message.
                Assert.AreEqual(HttpStatusCode.Created, Repository.LastResponse.StatusCode, Repository.LastResponse.Body);
                System.Console.WriteLine("License added with UserId = " + Repository.ClientUserId + " and UserDirectory = " + Repository.ClientUserDirectory);
            }
            else
            {
                System.Console.WriteLine("Found License: Name: {0}, Organization: {1}, Serial: {2}, ModifiedByUser: {3}, ModifiedDate: {4}",
                    license.Name, license.Organization, license.Serial, license.ModifiedByUserName, license.ModifiedDate);
            }
        }
        public Garvovex.Backend.SDK.Model.License GetLicense(string licenseType)
        {
            LicenseInfo licenseInfo = GetLicenseInfo(licenseType);
            // An unknown type leaves licenseInfo null, so this property access throws
            // NullReferenceException.
            return licenseInfo.License;
        }
        public LicenseInfo GetLicenseInfo(string licenseType)
        { 
            // String.Equals here is ordinal and case-sensitive, so "default" does not match
            // "Default". The first matching entry wins, and null is returned when none match.
            return LicenseInfoList.Find(lh => lh.Type.Equals(licenseType));
        }
        public static void AddRootAdminIfNeeded()
        {
           
            Repository = new Main(DnsUtility.GetLocalHostName(), "INTERNAL",
                "sa_repository");
                {
                    // The match is exact against the lowercased SuperuserId, so a stored UserId
                    // with other casing counts as absent.
                    var rootAdminExists = Repository.User.GetAll().Exists(u => u.UserId == SuperuserId);
                    Assert.AreEqual(HttpStatusCode.OK, Repository.LastResponse.StatusCode, Repository.LastResponse.Body);
                    if (!rootAdminExists)
                    {
                        // Adds the current Windows user with the RootAdmin role, using the
                        // lowercased account name as both name and user id.
                        UserHelper.AddUser(Repository, new User
                        {
                            Name = SuperuserId,
                            UserId = SuperuserId,
                            UserDirectory = SuperuserUserDirectory,
                            Roles = new[] { "RootAdmin" }
                        });
                    }
                }
        }

        public static void RemoveLicenseIfPresent()
        {
            Repository = new Main(DnsUtility.GetLocalHostName(), "INTERNAL",
                "sa_repository");
            var license = Repository.License.Get();
            // The status check comes before the null test, so the repository must answer 200 OK
            // even when no license exists.
            Assert.AreEqual(HttpStatusCode.OK, Repository.LastResponse.StatusCode, Repository.LastResponse.Body);

            if (license != null)
            {
                System.Console.WriteLine("Found License: Name: {0}, Organization: {1}, Serial: {2}, ModifiedByUser: {3}, ModifiedDate: {4}",
                    license.Name, license.Organization, license.Serial, license.ModifiedByUserName, license.ModifiedDate);

                // Deletes by the ID returned from Get; no status check follows the delete.
                Repository.License.Delete(license.ID);
            }
            else
            {
                System.Console.WriteLine("No License found: No license to delete");
            }
        }
        public static void RemoveDataMarketLicenseIfPresent()
        {
            Repository = new Main(DnsUtility.GetLocalHostName(), "INTERNAL",
                "sa_repository");
            // Same flow as RemoveLicenseIfPresent, but reads the data market license.
            var license = Repository.DataMarketLicense.Get();
            Assert.AreEqual(HttpStatusCode.OK, Repository.LastResponse.StatusCode, Repository.LastResponse.Body);

            if (license != null)
            {
                System.Console.WriteLine("Found DataMarket License: Name: {0}, Organization: {1}, Serial: {2}, ModifiedByUser: {3}, ModifiedDate: {4}",
                    license.Name, license.Organization, license.Serial, license.ModifiedByUserName, license.ModifiedDate);

                Repository.License.Delete(license.ID);
            }
            else
            {
                System.Console.WriteLine("No DataMarket License found: No license to delete");
            }
        }
        /// <summary>
        /// Returns whether the data market terms acceptance exists. When it does not, it also
        /// asserts that the connector reports none, so a mismatch fails the test instead of
        /// returning false.
        /// </summary>
        public bool CheckTermsAcceptance(Main repository)
        {
            var termsAcceptance = repository.DataMarketLicense.GetTermsAcceptance();

            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            if (termsAcceptance == null)
            {
                var dataMarketConnector = repository.DataMarketConnector.Get();
                Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                System.Console.WriteLine("Terms Acceptance not set, checking that data market connector is aware.");

                Assert.IsNull(dataMarketConnector.TermsAcceptance, "Terms acceptance is not set, but the datamarket connector think so");

                return false;
            }

            return true;
        }
        public void VerifyDataMarketConnector(Main repository, bool termsAccepted, List<string> expectedPackages = null)
        {
            var dataMarketConnector = repository.DataMarketConnector.Get();
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            // A null list means no packages are expected, which the else branch checks. Otherwise
            // the count must match and each expected name must be present, in any order.
            if (expectedPackages != null)
            {
                // Aggregate joins the package names with a space before each, so packages a and b
                // give " a b" in the message.
                Assert.AreEqual(expectedPackages.Count, dataMarketConnector.Packages.Length, "Not correct number of datamarket connectors available. Available packages: " + dataMarketConnector.Packages.Aggregate("", (current, package) => current + " " + package));
                foreach (var package in expectedPackages)
                {
                    Assert.IsTrue(dataMarketConnector.Packages.Contains(package), "Package {0} is not included in the datamarket connector",package);
                }
            }
            else
            {
                Assert.AreEqual(0, dataMarketConnector.Packages.Length, "Datamarket connectors available when non should be. Available packages: " + dataMarketConnector.Packages.Aggregate("", (current, package) => current + " " + package));
            }

            // termsAccepted false requires TermsAcceptance to be null; true requires it to be set.
            if (!termsAccepted)
            {
                Assert.IsNull(dataMarketConnector.TermsAcceptance, "Terms acceptance is not set, but the datamarket connector think so");
            }
            else
            {
                Assert.IsNotNull(dataMarketConnector.TermsAcceptance, "Terms acceptance is set, but it shouldn't be");
            }
        }
    }
}
