/*
 * Polls a repository for the cloud sync status of streams and apps, and checks the file side of
 * app sync: leftovers in the temp folder, exported copies and their sizes. The constructor builds
 * its own repository for the local host's tenant, and the polling and several lookups use it.
 * UploadAndPublishApps publishes through a repository the caller passes in, then reads the result
 * back through the internal one. Failures are reported by NUnit assertions, not by return values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using static Garvovex.Backend.SDK.Support;
using Garvovex.Backend.Test.Support.Apps;

namespace Garvovex.Backend.Test.Support.EntityHelpers
{
    public class HybridCloudHelper
    {
        private readonly Main _repository;
        /// <summary>
        /// With WAIT_IN_MILLI_SECONDS at 1000, the default 20 loops give about 20 seconds of
        /// waiting per stream or app.
        /// </summary>
        private const int NO_OF_LOOPS = 20; // 20 sec of waitingtime
        private const int WAIT_IN_MILLI_SECONDS = 1000;
        private readonly AppHelper _appHelper;

        public HybridCloudHelper()
        {
            var tenant = DnsUtility.GetLocalHostName();
            _repository = new Main(tenant, "INTERNAL", "sa_repository");
            _appHelper = new AppHelper();
        }

        /// <summary>
        /// Streams are checked one after another, each with its own budget of noOfLoops polls one
        /// second apart. With the default of 20, a stream that never reaches the expected status
        /// fails after about 20 seconds, and the streams after it are not checked.
        /// </summary>
        public void CheckStreamsSyncStatus(Guid[] streamGuids, SyncStreamStatusEnum expectedSyncStatus = SyncStreamStatusEnum.Success, int noOfLoops = NO_OF_LOOPS)
        {
            foreach (var streamGuid in streamGuids)
            {
                CloudStreamSyncStatus cloudStreamSyncStatus = new CloudStreamSyncStatus();

                for (int i = 0; i < noOfLoops; i++)
                {
                    // First throws when the status list has no entry for this stream, so a missing
                    // entry is raised at once instead of being retried.
                    cloudStreamSyncStatus = _repository.CloudStreamSyncStatus.GetAll().First(c => c.Stream.ID == streamGuid);
                    Assert.AreEqual(System.Net.HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);

                    if (cloudStreamSyncStatus.SyncStreamStatus == expectedSyncStatus)
                    {
                        break;
                    }
                    Thread.Sleep(WAIT_IN_MILLI_SECONDS);
                }
                // Compares the status from the last poll. Building the message makes one more
                // request to look up the stream's name.
                Assert.AreEqual(cloudStreamSyncStatus.SyncStreamStatus, expectedSyncStatus, string.Format("Wrong status on stream: {0}.Expected: {1}, got: {2}", _repository.Stream.Get(streamGuid).Name, expectedSyncStatus, cloudStreamSyncStatus.SyncStreamStatus));
            }
        }

        /// <summary>
        /// Polls like CheckStreamsSyncStatus, but an app missing from the status list counts as not
        /// yet matched and is polled again.
        /// </summary>
        public void CheckAppsSyncStatus(Guid[] appGuids, SyncAppStatusEnum expectedAppSyncStatus = SyncAppStatusEnum.Success, int noOfLoops = NO_OF_LOOPS)
        {
            foreach (var appGuid in appGuids)
            {
                var appSyncStatus = new CloudAppSyncStatus();
                // resultAppSyncStatus leaves Unknown only when a poll sees the expected status. So
                // with the default Success, an app never seen as Success fails with "got: Unknown"
                // whatever its real status was. If Unknown is the expected value, an app that
                // never appears passes.
                var resultAppSyncStatus = SyncAppStatusEnum.Unknown;

                for (int i = 0; i < noOfLoops; i++)
                {
                    var cloudAppSyncStatusList = _repository.CloudAppSyncStatus.GetAll();
                    Assert.AreEqual(System.Net.HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);

                    appSyncStatus = cloudAppSyncStatusList.FirstOrDefault(c => c.App.ID == appGuid);
                    if (appSyncStatus != null && appSyncStatus.SyncAppStatus == expectedAppSyncStatus)
                    {
                        resultAppSyncStatus = appSyncStatus.SyncAppStatus;
                        break;
                    }
                    Thread.Sleep(WAIT_IN_MILLI_SECONDS);
                }
                if (appSyncStatus == null)
                {
                    resultAppSyncStatus = SyncAppStatusEnum.Unknown;
                }

                Assert.AreEqual(resultAppSyncStatus, expectedAppSyncStatus, string.Format("Wrong status on app: {0}. Expected: {1}, got: {2}", _repository.App.Get(appGuid).Name, expectedAppSyncStatus, resultAppSyncStatus));
            }
        }

        /// <summary>
        /// For each app GUID, lists the system temp folder again and fails if any file path
        /// contains the GUID in its default string form.
        /// </summary>
        public void VerifyThatAppHasBeenDeletedFromTempFolder(List<Guid> appGuids)
        {
            var tempFolder = Path.GetTempPath();
            foreach (var appGuid in appGuids)
            {
                var files = Directory.GetFiles(tempFolder);

                var filesFiltered = files.Where(file => file.Contains(appGuid.ToString()));

                // Select is lazy, so App.Get runs only when a matching file exists. Assert.Fail
                // then ends the method on the first match, and the app's name goes into the
                // message.
                foreach (var app in filesFiltered.Select(file => _repository.App.Get(appGuid)))
                {
                    Assert.AreEqual(System.Net.HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);

                    Assert.Fail($"App with name: {app.Name} has not been deleted from Temp folder");
                }
            }
        }

        /// <summary>
        /// Deletes every file whose path contains fileFilter, then lists the folder again and
        /// asserts that no match remains. If the folder does not exist, it returns without any
        /// assertion.
        /// </summary>
        public void DeleteExportedAppsAfterSync(string fileFilter, string pathOfExportedAppsViaSync)
        {
            // Deleting exported apps after sync
            if (!Directory.Exists(pathOfExportedAppsViaSync)) return;

            var files = Directory.GetFiles(pathOfExportedAppsViaSync);
            var filesFiltered = files.Where(file => file.Contains(fileFilter));
            foreach (var file in filesFiltered)
            {
                File.Delete(file);
            }

            Assert.IsFalse(Directory.GetFiles(pathOfExportedAppsViaSync).Any(file => file.Contains(fileFilter)), "There are remaining apps to delete");
        }

        /// <summary>
        /// Checks each exported file that matches the filter against the single imported file,
        /// comparing byte lengths only, not content. If no file matches, nothing is asserted.
        /// </summary>
        public void CompareImportedWithExported_Apps(string fileFilterOfExportedApp, string pathOfImportedApp, string pathOfExportedAppsViaSync)
        {
            // Comparing imported against exported apps
            var files = Directory.GetFiles(pathOfExportedAppsViaSync);
            var filesFiltered = files.Where(file => file.Contains(fileFilterOfExportedApp));
            foreach (var file in filesFiltered)
            {
                long originalFileSize = new FileInfo(pathOfImportedApp).Length;
                long exportedFileSize = new FileInfo(file).Length;
                Assert.AreEqual(originalFileSize, exportedFileSize, $"File size of imported and exported apps are not equal");
            }
        }

        /// <summary>
        /// Calls UploadApp with the name plus an underscore and with the plain name, publishes the
        /// app to the stream, and checks that it landed there. Returns the app GUIDs in input
        /// order. The first failing assertion stops the loop, leaving the earlier apps uploaded.
        /// </summary>
        public List<Guid> UploadAndPublishApps(Main repository, List<string> appsToUpload, Garvovex.Backend.SDK.Model.Stream stream)
        {
            List<Guid> appGuids = new List<Guid>();

            // Uploading, testing and publishing app(s)...
            foreach (var appName in appsToUpload)
            {
                var appGuid = _appHelper.UploadApp(repository, appName + "_", null, appName).ID;
                appGuids.Add(appGuid);

                // Publishing app
                repository.App.Publish(appGuid, stream.ID);
                Assert.AreEqual(System.Net.HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);

                //Checking it has been published
                var publishedApp = _repository.App.Get(appGuid);
                Assert.AreEqual(System.Net.HttpStatusCode.OK, _repository.LastResponse.StatusCode, _repository.LastResponse.Body);
                Assert.AreEqual(stream.ID, publishedApp.Stream.ID, "App has not been published");
            }
            return appGuids;
        }
    }
}
