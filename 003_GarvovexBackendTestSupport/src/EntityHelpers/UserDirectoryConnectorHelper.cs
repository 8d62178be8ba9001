/*
 * Drives a user directory connector through a test lifecycle against a repository service client:
 * it creates the connector, triggers syncs, polls until they finish, compares user counts before
 * and after, and deletes the connector along with its users. Every service call is followed by an
 * NUnit assertion on the client's last response status, so an unexpected status fails the test at
 * once. The helper keeps the current connector, the sync start time and user snapshots as shared
 * state. Calls therefore need an order: CreateUserDirectory (or SetUserDirectory) first, then
 * SyncUsers and CheckIfSyncIsDone, then the Verify methods or DeleteUserDirectoryAndUsers, which
 * both compare against the baseline count taken before sync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using NUnit.Framework;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using Garvovex.Backend.SDK.Model.Common;
using Garvovex.Backend.Test.Support.ServiceHelpers;

namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    public class UserDirectoryConnectorHelper
    {
        /// <summary>
        /// Service client whose LastResponse is read after each call to check the status code and
        /// to supply the body as the failure message.
        /// </summary>
        private readonly Main _repository;
        /// <summary>
        /// Connector under test; many methods dereference its ID, so it must be set first. Get
        /// calls refresh it, and deletion resets it to null.
        /// </summary>
        private UserDirectory _userDirectory;
        private bool _qvInstalled;
        /// <summary>
        /// Baseline user count taken by GetUsersBeforeSync; the Verify methods and
        /// WaitForUsersToBeDeleted all measure against it.
        /// </summary>
        private int _nbrOfUsersBeforeSync;
        private int _nbrOfUsersAfterSync;
        /// <summary>
        /// Lower bound for an acceptable "last successful sync ended" time in CheckIfSyncIsDone.
        /// </summary>
        private DateTime _startSyncTime;
        /// <summary>
        /// Space-separated user names, used only to make failure messages readable.
        /// </summary>
        private string _usersBeforeSync;
        private string _usersAfterSync;
        /// <summary>
        /// Upper bound on polling iterations; with the one-second wait this gives about 60 seconds
        /// per wait loop.
        /// </summary>
        private const int NUM_OF_LOOPS = 60;
        private const int WAIT_IN_MILLI_SECONDS = 1000;
        private const string TESTDATA_LOCATION = @"\\fileserver.example\share\server\test_data\UserDirectory";

        public UserDirectoryConnectorHelper(Main repository)
        {
            _repository = repository;

            // Starts at 1753-01-01, so any recorded successful sync counts as done until
            // SetSyncStartTime moves the bound forward. IsSyncStarted treats this same date as
            // "never synced".
            _startSyncTime = new DateTime(1753, 1, 1);
        }

        /// <summary>
        /// Fails the test unless creation returns 201 and the re-read returns 200. When functional
        /// is false, the Configured and Operational checks are skipped. When removeSyncTask is
        /// true, the sync task created together with the connector is deleted.
        /// </summary>
        public UserDirectory CreateUserDirectory(string name, List<UserDirectorySettings> settings, string type, bool removeSyncTask = true, bool functional = true, bool excludeFromCleanUp = false)
        {
            // Taken before Add, so the baseline excludes any users that appear after the connector
            // exists.
            GetUsersBeforeSync();

            var userDirectory = _repository.UserDirectory.Add(new UserDirectory
                        {Name = name, Type = type, SyncOnlyLoggedInUsers = false, Settings = settings},
                excludeFromCleanUp: excludeFromCleanUp);
            Assert.AreEqual(HttpStatusCode.Created, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);

            // Re-read by ID so the stored object carries the server's state, including the
            // Configured and Operational flags asserted below.
            _userDirectory = _repository.UserDirectory.Get(userDirectory.ID);
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
            // Compares against the object returned by Add, not the re-read one.
            Assert.AreEqual(name, userDirectory.Name, "Name of user directory that was newly created is wrong.");

            if (functional)
            {
                Assert.IsTrue(_userDirectory.Configured,
                    $"User directory connector {_userDirectory.Name} is not configured. Configured Error: {_userDirectory.ConfiguredError}");
                Assert.IsTrue(_userDirectory.Operational,
                    $"User directory connector {_userDirectory.Name} is not operational. Operational Error: {_userDirectory.OperationalError}");
            }

            if (removeSyncTask)
            {
                // Has to run after _userDirectory is assigned, because the task is looked up by
                // the connector's name.
                RemoveUdcSyncTask();
            }
            return _userDirectory;
        }

        public void SetSyncStartTime()
        {
            _startSyncTime = DateTime.UtcNow;
        }

        public void SyncUsers()
        {
            // Recorded before the sync request so that CheckIfSyncIsDone ignores syncs that
            // finished earlier.
            SetSyncStartTime();
            _repository.UserDirectory.SyncUsers(new[] { _userDirectory.ID });
            Assert.AreEqual(HttpStatusCode.NoContent, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
        }

        public void SyncOneUser(string userDirectory, string userId)
        {
            SetSyncStartTime();
            // Syncs the given user in the named directory rather than the stored connector, yet
            // still moves the sync start time.
            _repository.User.SyncUser(userDirectory, userId);
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
        }

        /// <summary>
        /// Polls once per second, for up to maxTimeToWaitInSeconds polls, until the status is Idle
        /// and the last successful end is at or after _startSyncTime. For example, with a start of
        /// 10:00:00, an Idle status with an end of 09:59:50 keeps it waiting. If
        /// maxTimeToWaitInSeconds is 0, no poll runs and the timeout assertion fails.
        /// </summary>
        public void CheckIfSyncIsDone(int maxTimeToWaitInSeconds = 60)
        {
            var syncTimeout = true;
            for (var i = 0; i < maxTimeToWaitInSeconds; i++)
            {
                _userDirectory = _repository.UserDirectory.Get(_userDirectory.ID);
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                if (_userDirectory.SyncStatus != SyncStatusEnum.Idle ||
                    _userDirectory.SyncLastSuccessfulEnded < _startSyncTime)
                {
                    Thread.Sleep(WAIT_IN_MILLI_SECONDS);
                }
                else
                {
                    syncTimeout = false;
                    break;
                }
            }

            Assert.IsFalse(syncTimeout, "User directory connector sync timed out. Sync status is: " + _userDirectory.SyncStatus);
            Assert.AreEqual(SyncStatusEnum.Idle, _userDirectory.SyncStatus, "Sync status is not correct after sync should be done");
            // Also requires the end time to be strictly later than the last start, which rules out
            // an end left over from before a newer start.
            Assert.Greater(_userDirectory.SyncLastSuccessfulEnded, _userDirectory.SyncLastStarted, "End time of user directory sync is not after the start time");
        }

        /// <summary>
        /// Waits for Idle plus any successful sync, judged against the sentinel date and ignoring
        /// _startSyncTime. The result checks are the same as in CheckIfSyncIsDone.
        /// </summary>
        public void IsSyncStarted(int maxTimeToWaitInSeconds = 60)
        {
            var syncTimeout = true;
            for (var i = 0; i < maxTimeToWaitInSeconds; i++)
            {
                _userDirectory = _repository.UserDirectory.Get(_userDirectory.ID);
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                if (_userDirectory.SyncStatus != SyncStatusEnum.Idle ||
                    _userDirectory.SyncLastSuccessfulEnded == new DateTime(1753,1,1))
                {
                    Thread.Sleep(WAIT_IN_MILLI_SECONDS);
                }
                else
                {
                    syncTimeout = false;
                    break;
                }
            }

            Assert.IsFalse(syncTimeout, "User directory connector sync timed out");
            Assert.AreEqual(SyncStatusEnum.Idle, _userDirectory.SyncStatus, "Sync status is not correct after sync should be done");
            Assert.Greater(_userDirectory.SyncLastSuccessfulEnded, _userDirectory.SyncLastStarted,  "End time of user directory sync is not after the start time");
        }

        public void RemoveUdcSyncTask()
        {
            // Fails the test through GetUdcSyncTask's assertions if no matching task exists.
            var userSyncTaskID = GetUdcSyncTask();

            _repository.UserSyncTask.Delete(userSyncTaskID);
            Assert.AreEqual(HttpStatusCode.NoContent, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
        }

        /// <summary>
        /// Lists tasks as a two-column table and returns the ID of the first row matching
        /// "&lt;connector name&gt;_usersynctask". Even when another repository is passed in, the
        /// name comes from this helper's _userDirectory.
        /// </summary>
        public Guid GetUdcSyncTask(Main repository = null)
        {
            if (repository == null)
            {
                repository = _repository;
            }

            // Column order sets the row layout: index 0 is name and index 1 is id, which row[1]
            // below relies on.
            var ColumnsDefinition = new List<TableDefinitionColumn>
            {
                new TableDefinitionColumn { Name = "name", ColumnType = ColumnTypeEnum.Property, Definition = "name"},
                new TableDefinitionColumn { Name = "id", ColumnType = ColumnTypeEnum.Property, Definition = "id"}
            };
            var taskTable = repository.Task.CreateTable(new TableDefinition { Columns = ColumnsDefinition });
            Assert.AreEqual(HttpStatusCode.Created, repository.LastResponse.StatusCode, repository.LastResponse.Body);

            var isFetchCreated = false;
            string userSyncTaskID = null;
            foreach (var row in taskTable.Rows)
            {
                if (row.Contains(_userDirectory.Name + "_usersynctask"))
                {
                    isFetchCreated = true;
                    userSyncTaskID = row[1].ToString();
                    break;
                }
            }

            Assert.IsTrue(isFetchCreated, "No task created for the user directory connector");
            Assert.IsNotNull(userSyncTaskID, "Id for user sync task is null");
            // Throws FormatException if the id column is not a GUID string.
            var taskID = new Guid(userSyncTaskID);
            return taskID;
        }

        /// <summary>
        /// Only the first entry of the default settings is inspected for the custom type string.
        /// </summary>
        public bool CustomDllReadyToUse()
        {
            var defaultSettingsPerUdc = _repository.UserDirectory.GetDefaultSettingsPerUdc();
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
            return defaultSettingsPerUdc.FirstOrDefault().Value.ToString().Contains("TestCustomUDC.CustomUDC");
        }

        /// <summary>
        /// Picks the connector folder: a fixed install path if the service is installed, or else a
        /// "Repository\UserDirectoryConnectors" folder under a "Packages" directory found above the
        /// test directory. It then copies the test DLL if it is absent and asks the service to
        /// reload connector types, expecting 201.
        /// </summary>
        public void SetupCustomDllForTest()
        {
            string udcDllFolder;
            var helper = new ServiceHandler();
            _qvInstalled = helper.IsGarvovexSenseInstalled();
            if (_qvInstalled)
            {
                udcDllFolder = @"C:\Program Files\Garvovex\Sense\Repository\UserDirectoryConnectors\";
            }
            else
            {
                // Saved so the process-wide current directory can be put back once the search is
                // over.
                var currentFolder = System.IO.Directory.GetCurrentDirectory();
                var testsFolder = NUnit.Framework.TestContext.CurrentContext.TestDirectory;
                System.IO.Directory.SetCurrentDirectory(testsFolder);
                var foundDirectory = false;
                // Each pass climbs one level and looks for a child folder whose name contains
                // "Packages", a substring match; at most NUM_OF_LOOPS levels are tried.
                for (var i = 0; i < NUM_OF_LOOPS; i++)
                {
                    System.IO.Directory.SetCurrentDirectory(@"..\");
                    var currentDirectory = System.IO.Directory.GetCurrentDirectory();
                    var currentDirectories = new List<string>();
                    foreach (var dir in System.IO.Directory.GetDirectories(currentDirectory))
                    {
                        var dirs = dir.Split(System.IO.Path.DirectorySeparatorChar);
                        currentDirectories.Add(dirs[dirs.Length - 1]);
                    }
                    if (currentDirectories.Exists(s => s.Contains("Packages")))
                    {
                        foundDirectory = true;
                        System.IO.Directory.SetCurrentDirectory("Packages");
                        break;
                    }
                    Thread.Sleep(10);
                }
                Assert.IsTrue(foundDirectory, "Installation path not found");

                udcDllFolder = System.IO.Directory.GetCurrentDirectory() + $@"\Repository\UserDirectoryConnectors\";
                System.IO.Directory.SetCurrentDirectory(currentFolder);
            }

            // An existing DLL is left as is and not overwritten.
            if (!System.IO.File.Exists(udcDllFolder + "TestCustomUDC.dll"))
            {
                System.IO.File.Copy(System.IO.Path.GetFullPath(TESTDATA_LOCATION + @"\TestCustomUDC.dll"), udcDllFolder + "TestCustomUDC.dll");
            }

            _repository.UserDirectory.RefreshUserDirectoryConnectorTypes();
            Assert.AreEqual(HttpStatusCode.Created, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
        }

        /// <summary>
        /// GetCount and GetAll are separate requests, so they can disagree while users change. This
        /// retries once a second, up to 60 times, until they agree, then stores the count and names
        /// as the baseline.
        /// </summary>
        public List<User> GetUsersBeforeSync()
        {
            var users = new List<User>();
            for (var i = 0; i < NUM_OF_LOOPS; i++)
            {
                _nbrOfUsersBeforeSync = _repository.User.GetCount();
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                users = _repository.User.GetAll();
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                if (users.Count == _nbrOfUsersBeforeSync) break;
                Thread.Sleep(WAIT_IN_MILLI_SECONDS);
            }

            Assert.AreEqual(users.Count, _nbrOfUsersBeforeSync, "User.GetCount gives different number of users than User.GetAll");
            // For users "a" and "b" this yields " a b".
            _usersBeforeSync = users.Aggregate("", (current, user) => current + " " + user.Name);
            return users;
        }

        /// <summary>
        /// Unlike the before-sync snapshot, this takes a single attempt with no retry, so any
        /// mismatch between the two calls fails at once.
        /// </summary>
        public List<User> GetUsersAfterSync()
        {
            _nbrOfUsersAfterSync = _repository.User.GetCount();
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
            var users = _repository.User.GetAll();
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
            Assert.AreEqual(users.Count, _nbrOfUsersAfterSync, "User.GetCount gives different number of users than User.GetAll");
            _usersAfterSync = users.Aggregate("", (current, user) => current + " " + user.Name);
            return users;
        }

        /// <summary>
        /// Expects baseline plus expectedDifference; with a baseline of 10 and a difference of 3,
        /// there must be 13 users.
        /// </summary>
        public List<User> VerifyNbrOfUsersAfterSync(int expectedDifference)
        {
            var users = GetUsersAfterSync();

            Assert.AreEqual(_nbrOfUsersBeforeSync + expectedDifference, _nbrOfUsersAfterSync, "The following users exist in database: " + _usersAfterSync + " The following users existed before sync " + _usersBeforeSync);
            return users;
        }

        public List<User> VerifyNbrOfUsersIsGreaterAfterSync()
        {
            var users = GetUsersAfterSync();

            Assert.Greater(_nbrOfUsersAfterSync, _nbrOfUsersBeforeSync, "The following users exist in database: " + _usersAfterSync + " The following users existed before sync " + _usersBeforeSync);
            return users;
        }

        public UserDirectory GetUserDirectory()
        {
            _userDirectory = _repository.UserDirectory.Get(_userDirectory.ID);
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
            return _userDirectory;
        }

        /// <summary>
        /// Adopts a connector created elsewhere; it takes no user baseline, so the before-sync
        /// count stays as it was.
        /// </summary>
        public void SetUserDirectory(UserDirectory userDirectory)
        {
            _userDirectory = userDirectory;
        }

        /// <summary>
        /// Applies the caller's change to the cached object, sends it as an update, and replaces
        /// the cache with the server's returned version.
        /// </summary>
        public void UpdateUserDirectory(Action<UserDirectory> updateUserDirectory)
        {
            updateUserDirectory(_userDirectory);
            _userDirectory = _repository.UserDirectory.Update(id: _userDirectory.ID, item: _userDirectory);
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
        }

        /// <summary>
        /// Does nothing when no connector is set. Users of this connector (matched by directory
        /// name) that have DeleteProhibited set are unlocked first, each update being checked.
        /// </summary>
        public void DeleteUserDirectoryAndUsers()
        {
            if (_userDirectory != null)
            {
                var users = _repository.User.GetAll()
                    .FindAll(u => u.UserDirectory == _userDirectory.Name && u.DeleteProhibited).ToList();
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode,
                    _repository.LastResponse.Body);

                foreach (var user in users)
                {
                    user.DeleteProhibited = false;
                    var userUpdated = _repository.User.Update(user.ID, user);

                    Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode,
                        _repository.LastResponse.Body);
                    Assert.IsFalse(userUpdated.DeleteProhibited,"The user '{0}' could not be set as DeleteProhibited=false", userUpdated.Name);
                }
                _repository.UserDirectory.DeleteUserDirectoryAndUsers(_userDirectory.ID);
                Assert.AreEqual(HttpStatusCode.NoContent, _repository.LastResponse.StatusCode,
                    _repository.LastResponse.Body);
                // The directory wait asserts on its own, while the user result is reported
                // afterwards with the remaining names and the first role of each.
                var usersWasDeleted = WaitForUsersToBeDeleted();
                WaitForUserDirectoryToBeDeleted();

                if (!usersWasDeleted)
                {
                    var users2 = _repository.User.GetAll();
                    Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode,
                        _repository.LastResponse.Body);

                    var body = users2.Aggregate("",
                        (current, user) => current + " " + user.Name + " Role: " + user.Roles.FirstOrDefault() + ";");
                    Assert.Fail("All users are not deleted. The following users remain " + body);
                }
                // Cleared so that a second call is a no-op.
                _userDirectory = null;
            }
        }

        /// <summary>
        /// Polls until Get returns 404; other statuses are not asserted inside the loop, since a
        /// non-404 response just means it should keep waiting.
        /// </summary>
        public void WaitForUserDirectoryToBeDeleted()
        {
            var userDirectoryWasDeleted = false;
            for (var i = 0; i < NUM_OF_LOOPS; i++)
            {
                _repository.UserDirectory.Get(_userDirectory.ID);

                if (_repository.LastResponse.StatusCode != HttpStatusCode.NotFound)
                {
                    Thread.Sleep(WAIT_IN_MILLI_SECONDS);
                }
                else
                {
                    userDirectoryWasDeleted = true;
                    break;
                }
            }
            Assert.IsTrue(userDirectoryWasDeleted, "Userdirectory " + _userDirectory.Name + " could not be deleted. Response from Get-call: " + _repository.LastResponse.Body);
        }

        /// <summary>
        /// Compares the total user count, not a per-directory count, against the before-sync
        /// baseline. It returns false after NUM_OF_LOOPS polls rather than asserting.
        /// </summary>
        public bool WaitForUsersToBeDeleted()
        {
            var usersWasDeleted = false;
            for (var i = 0; i < NUM_OF_LOOPS; i++)
            {
                var nbrOfMatches = _repository.User.GetCount();
                Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode,
                    _repository.LastResponse.Body);

                if (nbrOfMatches > _nbrOfUsersBeforeSync)
                {
                    Thread.Sleep(WAIT_IN_MILLI_SECONDS);
                }
                else
                {
                    usersWasDeleted = true;
                    break;
                }
            }
            return usersWasDeleted;
        }

        /// <summary>
        /// Checks only that each expected ID is present, so extra synced users do not fail.
        /// </summary>
        public void VerifySyncedUsersWithLdapFilter(List<string> expectedUsers)
        {
            var syncedUsers = GetUsersAfterSync();
            foreach (var user in expectedUsers)
            {
                Assert.IsTrue(syncedUsers.Exists(u => u.UserId == user),
                    "Expected users list did not match with the user that were synced. User: " + user +
                    " was not found in the synced users list. The following users exist in database after sync: " +
                    _usersAfterSync);
            }
        }

        public List<User> VerifyUsersAndGroupsSyncing(int syncedNbrOfUsers, List<KeyValuePair<string, int>> usersPerGroup, string domain)
        {
            // Checks the total growth first, then narrows to users whose UserDirectory equals
            // domain.
            var differenceObject = VerifyNbrOfUsersAfterSync(syncedNbrOfUsers);

            // Get all synced users 
            var qsUsers = _repository.User.GetAll(filter: "UserDirectory eq '" + domain + "'");
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);

            Assert.AreEqual(qsUsers.Count, syncedNbrOfUsers, "Wrong number of synced users");

            // get all groups
            var groups = qsUsers.SelectMany(user => _repository.User.Groups(domain, user.UserId)).ToList();
            // Checks only the status of the last Groups request made.
            Assert.AreEqual(HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);

            Assert.AreEqual(usersPerGroup.Count, groups.Distinct().Count(), $"Wrong number of synced groups, expected: {usersPerGroup.Count}, got: {groups.Distinct().Count()}");

            // check number of mail addresses
            var emails = qsUsers.SelectMany(user => user.Attributes.FindAll(a => a.AttributeType == "Email").Select(a => a.AttributeValue)).ToList();

            // Compares totals only: one user with two email attributes and one with none would
            // still pass.
            Assert.AreEqual(qsUsers.Count, emails.Count, $"Wrong number of emails, expected: {qsUsers.Count}, got: {emails.Count}");

            foreach(var pair in usersPerGroup)
            {
                // Suffix match, so a key matches every group name ending with it.
                var groupUsers = groups.FindAll(g => g.EndsWith(pair.Key));
                Assert.AreEqual(pair.Value, groupUsers.Count, $"Wrong number of users per group, expected: {pair.Value}, got: {groupUsers.Count}");
            }

            return differenceObject;
        }
    }
}
