/*
 * Drives the repository's user and selection endpoints through a Main client, asserting each
 * call's HTTP status from its LastResponse and using the response body as the failure message.
 * AddTemporaryRootAdminIfNeeded and ResetRootAdminUsersIfNeeded share two fields, and the reset
 * acts only after the add has found a user. The add records an active RootAdmin from directory
 * "QTSEL" and adds a temporary RootAdmin through a client built from that user. The reset re-adds
 * the recorded user with the RootAdmin role and deletes the temporary one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;
using Garvovex.Backend.Test.Support;
using NUnit.Framework;

namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    public class UserHelper
    {
        /// <summary>
        /// Taken once at construction and used only for the second client in
        /// AddTemporaryRootAdminIfNeeded.
        /// </summary>
        private readonly string _hostName;
        private readonly Main _repository;

        private User _temporaryRootAdminUser;
        private User _existingRootAdminUser;

        public UserHelper(Main repository)
        {
            _repository = repository;
            _hostName = DnsUtility.GetLocalHostName();
        }

        /// <summary>
        /// propertyname must match a synthetic property's Name exactly; otherwise List.Find returns
        /// null and the next line throws. The value and both flags are set on the same entry before
        /// the update is sent.
        /// </summary>
        public void UpdateBySelection(List<User> selectedUsers, string propertyname, object propertyValue,
            System.Net.HttpStatusCode expectedStatusCode)
        {
            var selection = AddUsersIntoSelection(selectedUsers);
            var synthetic = _repository.User.GetSyntheticBySelection(selection.ID);
            Assert.IsNotNull(synthetic, _repository.LastResponse.Body);
            synthetic.Properties.Find(a => a.Name == propertyname).Value = propertyValue;
            synthetic.Properties.Find(a => a.Name == propertyname).ValueIsDifferent = true;
            synthetic.Properties.Find(a => a.Name == propertyname).ValueIsModified = true;
            _repository.User.UpdateSelectionBySynthetic(selection.ID, synthetic);
            Assert.AreEqual(expectedStatusCode, _repository.LastResponse.StatusCode,
                _repository.LastResponse.Body);
        }

        /// <summary>
        /// Adds one item per user and keeps duplicates. The selection is posted (expecting 201),
        /// read back (expecting 200) and checked for the same ID before the posted copy is
        /// returned.
        /// </summary>
        public Selection AddUsersIntoSelection(List<User> selectedUsers)
        {
            var selection = new Selection();
            foreach (var user in selectedUsers)
            {
                selection.Items.Add(new SelectionItem {Type = "User", ObjectID = user.ID});
            }
            Assert.AreEqual(selectedUsers.Count, selection.Items.Count,
                "Wrong number of users in selection");
            var rsSelection = _repository.Selection.Add(selection);
            Assert.AreEqual(System.Net.HttpStatusCode.Created, _repository.LastResponse.StatusCode,
                _repository.LastResponse.Body);
            var rsSelection1 = _repository.Selection.Get(rsSelection.ID);
            Assert.AreEqual(System.Net.HttpStatusCode.OK, _repository.LastResponse.StatusCode,
                _repository.LastResponse.Body);
            Assert.AreEqual(rsSelection.ID, rsSelection1.ID, _repository.LastResponse.Body);
            return rsSelection;

        }

        public void AddTemporaryRootAdminIfNeeded()
        {
            // All users are fetched and filtered on the client, and the directory match is exact
            // and case-sensitive.
            _existingRootAdminUser = _repository.User.GetAll().FirstOrDefault(u => u.Roles.Contains("RootAdmin")
                                                                          && !u.Inactive
                                                                          && u.UserDirectory == "QTSEL");
            Assert.AreEqual(System.Net.HttpStatusCode.OK, _repository.LastResponse.StatusCode,
                _repository.LastResponse.Body);
            if (_existingRootAdminUser != null)
            {
                var systemRepository = new Main(_hostName, _existingRootAdminUser.UserDirectory, _existingRootAdminUser.UserId);
            // AddUser normalises these to "rootadminid" and "FIXROOTADMINSYNCPROBLEM" before
            // posting.
            _temporaryRootAdminUser = AddUser(systemRepository, new User
                {
                    Name = TestUtilities.GetTestEntityName(),
                    UserId = "RootAdminId",
                    UserDirectory = "FixROOTADMINSyncProblem",
                    Roles = new[] { "RootAdmin" },
                });
                Assert.IsTrue(_temporaryRootAdminUser.Roles.Contains("RootAdmin"),
                "The user has not been added as RootAdmin");
            }
        }

        /// <summary>
        /// Does nothing unless AddTemporaryRootAdminIfNeeded found a user. The re-add goes through
        /// the original client and must return 201 Created, and the temporary user's delete must
        /// return 204.
        /// </summary>
        public void ResetRootAdminUsersIfNeeded()
        {
            if (_existingRootAdminUser != null)
            {
                var updatedUser = AddUser(_repository, new User
                {
                    UserId = _existingRootAdminUser.UserId,
                    UserDirectory = _existingRootAdminUser.UserDirectory,
                    Roles = new[] { "RootAdmin" },
                    Name = _existingRootAdminUser.Name
                });
                Assert.IsTrue(updatedUser.Roles.Contains("RootAdmin"),
                    "The user has not been added as RootAdmin");
                _repository.User.Delete(_temporaryRootAdminUser.ID);
                Assert.AreEqual(System.Net.HttpStatusCode.NoContent, _repository.LastResponse.StatusCode,
                    _repository.LastResponse.Body);
            }
        }

        /// <summary>
        /// Unlike AddUsersIntoSelection, no status is checked, so a failed add returns whatever
        /// Selection.Add returns.
        /// </summary>
        public Selection CreateUserSelection(User user)
        {
            return _repository.Selection.Add(new Selection
            {
                Items = new List<SelectionItem>
                {
                    new SelectionItem { Type = "User", ObjectID = user.ID}
                }
            });
        }

        /// <summary>
        /// Mutates the caller's user: " Alice " and "qtsel " become "alice" and "QTSEL", and a null
        /// UserId or UserDirectory throws. With includeAssert false no check runs. Each assertRoles
        /// entry is only searched for as text in the raw response body.
        /// </summary>
        public static User AddUser(Main repository, User user, bool includeAssert = true, List<string> assertRoles = null)
        {
            user.UserId = user.UserId.Trim().ToLowerInvariant();
            user.UserDirectory = user.UserDirectory.Trim().ToUpperInvariant();
            var addedUser = repository.User.Add(user);
            if (includeAssert)
            {
                Assert.AreEqual(System.Net.HttpStatusCode.Created, repository.LastResponse.StatusCode,
                    $"Failed to create user. UserId={user.UserId} UserDirectory={user.UserDirectory}" +
                    repository.LastResponse.Body);
                Assert.AreEqual(user.UserId, addedUser.UserId, repository.LastResponse.Body);
                Assert.AreEqual(user.UserDirectory, addedUser.UserDirectory, repository.LastResponse.Body);
                if (assertRoles != null)
                {
                    foreach (var role in assertRoles)
                    {
                        Assert.IsTrue(repository.LastResponse.Body.Contains(role),
                            $"Failed to find role {role} for the user. Response Boday = {repository.LastResponse.Body}");
                    }
                }
            }
            return addedUser;
        }
    }
}
