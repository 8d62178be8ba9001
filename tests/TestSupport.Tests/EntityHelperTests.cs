using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Stream = Garvovex.Backend.SDK.Model.Stream;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.Test.Support.EntityHelpers;
using Xunit;
using static Garvovex.Backend.SDK.Interface.Repository;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.Tests
{
    /// <summary>The entity helpers against the Sense services stand-in; what a test adds is deleted after it.</summary>
    [Collection("SenseServices")]
    public class EntityHelperTests : IDisposable
    {
        private readonly Main _repository = new Main(DnsUtility.GetLocalHostName(), "INTERNAL", "sa_repository");

        public void Dispose()
        {
            _repository.CleanUp();
        }

        [Fact]
        public void AUserAddedIsFoundAndUpdatedBySelection()
        {
            // The UserId has surrounding spaces; the selection and the update still address the
            // user by the ID that AddUser returns.
            var user = UserHelper.AddUser(_repository, new User { UserId = " Jdoe ", UserDirectory = "qtsel", Name = "J Doe" });
            var helper = new UserHelper(_repository);

            Assert.Equal(user.ID, helper.AddUsersIntoSelection(new List<User> { user }).Items.Single().ObjectID);
            // The update is expected to answer 204 No Content.
            helper.UpdateBySelection(new List<User> { user }, "name", "Jane Doe", HttpStatusCode.NoContent);
            Assert.Equal("Jane Doe", _repository.User.Get(user.ID).Name);
        }

        [Fact]
        public void ASystemRuleCreatedIsInTheAuditOfItsResources()
        {
            // The user and the stream give the rule a subject and a resource; IsRuleCached then
            // checks that the rule is recorded for auditee on streams.
            UserHelper.AddUser(_repository, new User { UserId = "auditee", UserDirectory = "QTSEL", Name = "Auditee" });
            _repository.Stream.Add(new Stream { Name = "Audited" });
            var rule = SystemRuleHelper.CreateSystemRule(_repository, "Read streams", "Stream_*", "resource.name like \"*\"", 1, "Security", false);
            // Registered so that CleanUp deletes the rule along with the other added objects.
            _repository.AddDeleteAction(() => _repository.SystemRule.Delete(rule.ID));

            Assert.True(SystemRuleHelper.IsRuleCached("auditee", rule.ID, "Stream"));
        }

        [Fact]
        public void ADataConnectionIsCreated()
        {
            var connection = new DataConnectionHelper().CreateDataConnection(_repository,
                new DataConnection { Name = "Sales", Connectionstring = "Provider=SQLOLEDB;Data Source=sales", Type = "OLEDB", Username = "reader" });

            Assert.Equal("Sales", _repository.DataConnection.Get(connection.ID).Name);
        }

        [Fact]
        public void AUserDirectoryConnectorIsCreatedSyncedAndDeletedWithItsUsers()
        {
            var helper = new UserDirectoryConnectorHelper(_repository);
            // The connector is named TSUDC, and the sync task, the added user and the final count
            // all refer to that name.
            var directory = helper.CreateUserDirectory("TSUDC", new List<UserDirectorySettings> { new UserDirectorySettings { Name = "Connection string", Value = "Dsn=users" } },
                "Repository.UserDirectoryConnectors.ODBC.Sql");
            var task = _repository.UserSyncTask.Add(new TaskHelper().CreateUserSyncTask("TSUDC_usersynctask", directory));
            Assert.Equal(task.ID, helper.GetUdcSyncTask());

            helper.SyncUsers();
            // Waits for the sync to finish, passing 5 as its limit, before a user is added to the
            // directory.
            helper.CheckIfSyncIsDone(5);
            UserHelper.AddUser(_repository, new User { UserId = "synced", UserDirectory = "TSUDC", Name = "Synced" });
            helper.DeleteUserDirectoryAndUsers();

            // DeleteUserDirectoryAndUsers must also remove the user added after the sync, leaving
            // none in TSUDC.
            Assert.Equal(0, _repository.User.GetCount(filter: "userDirectory eq 'TSUDC'"));
        }

        [Fact]
        public void AnAppUploadedFromTheShareIsPublishedToAStream()
        {
            Shares.Write(@"\\testcontent.example\share\server\test_data\Apps\Default\EmptyApp.qvf", "an app");
            var owner = _repository.CreateUserAndRepository(DnsUtility.GetLocalHostName(), "ContentAdmin");
            var stream = _repository.Stream.Add(new Stream { Name = "Published" });

            var app = _repository.App.Get(new HybridCloudHelper().UploadAndPublishApps(owner, new List<string> { "EmptyApp.qvf" }, stream).Single());
            try
            {
                // The owner's name is the uploading user's directory and user ID joined by a
                // backslash.
                Assert.Equal(owner.RESTClient.UserDirectory + "\\" + owner.RESTClient.UserId, app.Owner.Name);
                Assert.True(_repository.WaitForMonitoringAppToBeInstalled(DnsUtility.GetLocalHostName(), app.Name));
            }
            finally
            {
                // owner is a second client with its own cleanup, which runs even if an assertion
                // fails.
                owner.CleanUp();
            }
        }
    }

    /// <summary>Test data on the shares, which lie in a temp folder that stands in for the system drive (SENSE_SYSTEM_ROOT).</summary>
    internal static class Shares
    {
        static Shares()
        {
            // A default is set only when the variable is unset or empty, so a value from the
            // environment takes precedence; the static constructor runs before the first Write.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SENSE_SYSTEM_ROOT")))
                Environment.SetEnvironmentVariable("SENSE_SYSTEM_ROOT", Path.Combine(Path.GetTempPath(), "sense-system-root"));
        }

        public static void Write(string windowsPath, string content)
        {
            // The folder is created first because File.WriteAllText does not create missing
            // directories.
            var path = TestUtilities.SystemPath(windowsPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
        }
    }
}
