/*
 * Prepares app files and drives app-related repository calls for backend tests. Files are copied
 * from a shared test-data folder, chosen per version in the constructor, into the current working
 * directory under a GUID-suffixed name. Each copy is recorded in a locked list and read back as
 * bytes, and CleanUpFiles deletes whatever that list holds, so it belongs after the copies a test
 * made. UploadApp builds on GetAppForUpload, and the engine-change builders feed the Bulk calls in
 * the verify methods. Each verify method sends a request and then asserts on the repository's
 * LastResponse, so that response must be read before the next request on the same repository.
 */
using Newtonsoft.Json;
using NUnit.Framework;
using static Garvovex.Backend.SDK.Interface.Repository;
using Garvovex.Backend.SDK.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace Garvovex.Backend.Test.Support.Apps
{
    public class AppHelper
    {
        /// <summary>
        /// Folder name used under the shared Apps folder when no version is given, or when the
        /// versioned folder does not exist.
        /// </summary>
        private const string SENSEDEFAULTVERSION = "Default";

        /// <summary>
        /// Source folder for GetAppForUpload when no folder is passed; it ends with a separator
        /// because file names are appended to it directly.
        /// </summary>
        private readonly string _sharedversionpath;
        /// <summary>
        /// Destination of every copy; the trailing backslash lets file names be appended by plain
        /// concatenation.
        /// </summary>
        private readonly string _localPath = System.IO.Directory.GetCurrentDirectory() + "\\";
        /// <summary>
        /// Every local copy made by this instance, kept until CleanUpFiles deletes the files and
        /// empties the list.
        /// </summary>
        private readonly List<string> _listAppFileReference = new List<string>();
        /// <summary>
        /// Guards adding to and clearing the file list, so copies made from several threads are all
        /// recorded.
        /// </summary>
        private readonly object _lock = new object();

        public AppHelper()
        {
            _sharedversionpath = TestUtilities.SystemPath(@"\\testcontent.example\share\server\test_data\Apps\" + SENSEDEFAULTVERSION + @"\");
        }

        /// <summary>
        /// Dots are stripped from the version to form the folder suffix, so "3.1" gives "31". If
        /// that folder is missing, the Default folder is used instead and the choice is logged.
        /// </summary>
        public AppHelper(string version)
        {
            string testpath = TestUtilities.SystemPath(@"\\testcontent.example\share\server\test_data\Apps\Sense_" + version.Replace(".", string.Empty) + @"\");
            if (Directory.Exists(testpath))
            {
                Console.WriteLine("Found folder: " + testpath);
                _sharedversionpath = testpath;
            }
            else
            {
                Console.WriteLine("Folder not found, using default: " + testpath);
                _sharedversionpath = TestUtilities.SystemPath(@"\\testcontent.example\share\server\test_data\Apps\" + SENSEDEFAULTVERSION + @"\");
            }    
        }
        
        /// <summary>
        /// Copies appfilename from qvfFilePath, or from the shared version folder when that
        /// argument is empty, into the working directory under a unique name. It returns the copy's
        /// bytes, or null if reading fails. qvfFilePath must end with a separator because it is
        /// concatenated directly with the file name.
        /// </summary>
        public byte[] GetAppForUpload(string appfilename, string qvfFilePath = "")
        {
            if (qvfFilePath == string.Empty)
            {
                qvfFilePath = _sharedversionpath;
            }

            // Make sure we do not overwrite any file during run
            var copyFullFilePath = GetUniqueFileNameForCopy(_localPath + appfilename);
            // Only the unique file name is kept, so the copy lands in the working directory
            // whatever folder the name came from.
            var localfilepathname = _localPath + GetFileName(copyFullFilePath);

            // Copy the shared apps to local folder
            File.Copy(qvfFilePath + appfilename, localfilepathname, true);
            // Fails the test at once if the copy is absent, before it is tracked or read.
            Assert.IsTrue(File.Exists(localfilepathname));
            // Tracked so that CleanUpFiles removes this copy later.
            AddPathToFileReferenceList(localfilepathname);
            // Read the binary file
            var binary = GetBinaryApp(localfilepathname);
            return binary;
        }

        /// <summary>
        /// Runs the same copy, track and read sequence as GetAppForUpload, but from any full path
        /// rather than the shared folder.
        /// </summary>
        public byte[] CopyFileForTestAndGetInBinaryFormat(string fullfilepath)
        {
            // Make sure we do not overwrite any file during run
            var copyFullFilePath = GetUniqueFileNameForCopy(fullfilepath);
            var localfilepathname = _localPath + GetFileName(copyFullFilePath);

            // Copy the file to local folder
            File.Copy(fullfilepath, localfilepathname, true);
            Assert.IsTrue(File.Exists(localfilepathname));
            AddPathToFileReferenceList(localfilepathname);
            // Read the binary file
            var binary = GetBinaryApp(localfilepathname);
            return binary;
        }

        /// <summary>
        /// Copies and tracks the file like CopyFileForTestAndGetInBinaryFormat, but returns the
        /// local path of the copy instead of its bytes.
        /// </summary>
        public string CopyFileForTest(string fullfilepath)
        {
            // Make sure we do not overwrite any file during run
            var copyFullFilePath = GetUniqueFileNameForCopy(fullfilepath);
            var localfilepathname = _localPath + GetFileName(copyFullFilePath);

            // Copy the file to local folder
            File.Copy(fullfilepath, localfilepathname, true);
            Assert.IsTrue(File.Exists(localfilepathname));
            AddPathToFileReferenceList(localfilepathname);
            return localfilepathname;
        }
        /// <summary>
        /// Inserts a new GUID before each ".qvf" in the path, so C:\run\EmptyApp.qvf becomes
        /// C:\run\EmptyApp&lt;guid&gt;.qvf. Repeated copies of one source therefore get distinct
        /// names. Text without ".qvf" is returned as given.
        /// </summary>
        private string GetUniqueFileNameForCopy(string fullfilepath)
        {
            var uniqueFileName = Guid.NewGuid();
            fullfilepath = fullfilepath.Replace(".qvf", uniqueFileName + ".qvf");
            return fullfilepath;
        }
        /// <summary>
        /// Collapses doubled backslashes, then returns the text after the last backslash, so
        /// \\host\share\Apps\a.qvf gives a.qvf. A path with no backslash is returned whole.
        /// </summary>
        private string GetFileName(string fullfilepath)
        {
            string[] splitresult = fullfilepath.Replace("\\\\", "\\").Split('\\');
            return splitresult.Last();
        }

        private void AddPathToFileReferenceList(string path)
        {
            lock(_lock)
            {
                _listAppFileReference.Add(path);
            }
        }

        /// <summary>
        /// Deletes each tracked file that still exists, logging rather than throwing when a delete
        /// fails. It then clears the list, so a second call does nothing.
        /// </summary>
        public void CleanUpFiles()
        {
            foreach (var filepath in _listAppFileReference)
            {
                if (File.Exists(filepath))
                {
                    try
                    {
                        File.Delete(filepath);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Could not clean up " + filepath + " from disk: " + e.Message);
                    }

                }
            }
            lock(_lock)
            {
                _listAppFileReference.Clear();
            }
        }

        /// <summary>
        /// Returns the whole file as bytes. Any read exception is logged and null is returned, so
        /// callers receive null rather than an exception.
        /// </summary>
        private byte[] GetBinaryApp(string appfilepathname)
        {
            byte[] appfile = null;

            try
            {
                // Read the binary file into buffer
                appfile = File.ReadAllBytes(appfilepathname);
            }
            catch (Exception e)
            {
                Console.WriteLine("Can't read app file: " + appfilepathname + " Exception: " + e);
            }

            return appfile;
        }

        /// <summary>
        /// Checks monitoring apps as seen by the given repository's user. A nonzero expected count
        /// means the user must reach the monitoring stream and find every app in
        /// SystemConstants.MONITORING_APPS published to it. Zero means the stream request must be
        /// Forbidden and each name search must return nothing. In both cases the default monitoring
        /// apps listing must hold exactly the expected count. When the count is nonzero, the
        /// listing must also match the constant list element by element. The method returns that
        /// listing.
        /// </summary>
        public List<AppCondensed> VerifyMonitoringApps(Main repository, int expectedNbrOfMonitoringApps)
        {
            var monitoringApps = SystemConstants.MONITORING_APPS;

            if (expectedNbrOfMonitoringApps != 0)
            {
                var monitoringAppsStream = repository.Stream.MonitoringApps();
                Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                foreach (var monitoringApp in monitoringApps)
                {
                    // The filter matches the exact name, and only the first match's stream is
                    // compared.
                    var monitoringAppResult = repository.App.GetAll(filter: "name eq '" + monitoringApp + "'");
                    Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                    Assert.IsNotEmpty(monitoringAppResult, "Monitoring app " + monitoringApp + " was not found");
                    Assert.AreEqual(
                        monitoringAppsStream.Name,
                        monitoringAppResult.First().Stream.Name,
                        "Monitoring app " + monitoringApp + " is not published to " + monitoringAppsStream.Name);
                }
            }
            else
            {
                // Only the status code matters here; the result is discarded.
                repository.Stream.MonitoringApps();
                Assert.AreEqual(
                    HttpStatusCode.Forbidden,
                    repository.LastResponse.StatusCode,
                    repository.LastResponse.Body);

                foreach (var monitorApp in monitoringApps)
                {
                    var monitoringAppOnStream = repository.App.GetAll(filter: "name eq '" + monitorApp + "'");
                    Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
                    Assert.IsEmpty(monitoringAppOnStream, "User got access to " + monitorApp + " when he shouldn't have");
                }
            }
            var appsOnMonitoringStream = repository.AppDefaultMonitoringApps.DefaultMonitoringApps();
            Assert.AreEqual(HttpStatusCode.OK, repository.LastResponse.StatusCode, repository.LastResponse.Body);
            var appList = appsOnMonitoringStream.ToList();

            var listOfAppNamesOnMonitoringStream = appList.Select(app => app.Name).ToList();
            // The count check runs before the name check, so a wrong count reports every name that
            // came back.
            Assert.AreEqual(expectedNbrOfMonitoringApps, appList.Count,
                "Expected {0} monitoring apps. Got {1} with names {2}.",
                expectedNbrOfMonitoringApps,
                appList.Count,
                string.Join(", ", listOfAppNamesOnMonitoringStream));

            if (expectedNbrOfMonitoringApps != 0)
            {
                // NUnit compares the two collections in order, so the listing must return the apps
                // in the same sequence as the constant.
                Assert.AreEqual(monitoringApps, listOfAppNamesOnMonitoringStream,
                    "Expected apps: " + string.Join(" ", monitoringApps) + ". Actual apps: " + string.Join(", ", listOfAppNamesOnMonitoringStream));
            }
            return appList;
        }

        /// <summary>
        /// Uploads a copy of fileNameToUpload as userRepository, or as repository when
        /// userRepository is null, and schedules its deletion through repository. It then checks
        /// for Created and that the server kept the name exactly.
        /// </summary>
        public App UploadApp(Main repository, string appName = "", Main userRepository = null, string fileNameToUpload = "EmptyApp.qvf")
        {
            if (userRepository == null)
            {
                userRepository = repository;
            }
            var uploadBinary = GetAppForUpload(fileNameToUpload);
            // Joins appName and the test entity name, pads to 255, cuts to 255 and trims, which
            // caps the name at 255 characters. With an empty appName, " X" trims to "X".
            var expectedAppName = string.Format(CultureInfo.InvariantCulture, "{0} {1}", appName, TestUtilities.GetTestEntityName()).PadRight(255).Substring(0, 255).Trim();
            var uploadedApp = userRepository.AppUpload.Add(uploadBinary, expectedAppName, true, true, null);
            // Registered before the asserts, so the upload is queued for deletion even when an
            // assertion below fails. Deletion runs through repository, not through the uploading
            // user.
            repository.AddDeleteAction(() => repository.App.Delete(uploadedApp.ID));
            Assert.AreEqual(HttpStatusCode.Created, userRepository.LastResponse.StatusCode,
                string.Format("Unexpected status code, body:{0}", userRepository.LastResponse.Body));
            Assert.AreEqual(expectedAppName, uploadedApp.Name, string.Format("Wrong app name. Expected: {0}, got: {1}", expectedAppName, uploadedApp.Name));
            return uploadedApp;
        }
        /// <summary>
        /// Wraps the internal changes in an EngineAppChange whose data-segment list is empty.
        /// </summary>
        public EngineAppChange EngineAppChanges(List<EngineAppInternalChange> appInternalChanges)
        {
            var appObjectChanges = new EngineAppChange
            {
                QChangedAppDataSegments = new List<EngineAppDataSegmentChange>(),
                QChangedAppInternals = appInternalChanges
            };
            return appObjectChanges;
        }

        /// <summary>
        /// Builds nbrOfAppInternalChanges add operations, each titled with the current test name
        /// and its index, such as "App internal object_MyTest_0". Every operation copies the
        /// content hash and engine object ID from the bundle's first AppInternal, so the bundle
        /// must hold at least one.
        /// </summary>
        public List<EngineAppInternalChange> EngineAppInternalChanges(EngineApp engineApp, EngineAppBundle engineAppBundle, int nbrOfAppInternalChanges = 1)
        {
            var appInternalChanges = new List<EngineAppInternalChange>();
            for (var i = 0; i < nbrOfAppInternalChanges; i++)
            {
                var engineAppInternal = new EngineAppInternal
                {
                    qApp = engineApp,
                    title = "App internal object_" + TestContext.CurrentContext.Test.Name + "_" + i,
                    qContentHash = engineAppBundle.QAppInternals[0].qContentHash,
                    qEngineObjectID = engineAppBundle.QAppInternals[0].qEngineObjectID
                };
                appInternalChanges.Add(new EngineAppInternalChange { QItem = engineAppInternal, QOperation = QOperationEnum.add });
            }

            return appInternalChanges;
        }

        /// <summary>
        /// Sends the add operations in one Bulk call as userRepository and asserts the expected
        /// status. The count of returned AppInternals is checked only when Forbidden is not
        /// expected.
        /// </summary>
        public EngineAppBundle AddEngineAppInternalsAndVerify(App app, EngineAppBundle bundledApp, int nbrOfAppInternalsToAdd, HttpStatusCode statusCode, Main userRepository)
        {
            var engineApp = EngineApp.To(app);
            var appObjectChanges = new EngineAppChange();
            var appInternalChanges = EngineAppInternalChanges(engineApp, bundledApp, nbrOfAppInternalsToAdd);
            appObjectChanges.QChangedAppInternals = appInternalChanges;
            var appObjects = userRepository.App.Bulk(appObjectChanges, engineApp.qID);

            Assert.AreEqual(statusCode, userRepository.LastResponse.StatusCode, "Could not save the engine app");
            if (statusCode != HttpStatusCode.Forbidden)
            {
                Assert.AreEqual(nbrOfAppInternalsToAdd, appObjects.QAppInternals.Count, "Wrong number of AppInternals");
            }
            return appObjects;
        }

        public IEnumerable<AppInternal> GetAppInternalsForSpecificAppAndVerify(string appName, int expectedNbrOfAppInternals, HttpStatusCode statusCode, Main userRepository)
        {
            // Fetches every AppInternal visible to the user and keeps those whose app name
            // matches.
            var appInternals = userRepository.AppInternal.GetAll().Where(ai => ai.App.Name == appName);
            Assert.AreEqual(statusCode, userRepository.LastResponse.StatusCode,
                "Wrong status code. Expected: {0}, was: {1} Response body:{2}", statusCode, userRepository.LastResponse.StatusCode,
                userRepository.LastResponse.Body);
            // Materializes the filtered sequence once, so both counts and the returned value come
            // from the same list.
            var enumerable = appInternals as IList<AppInternal> ?? appInternals.ToList();
            Assert.AreEqual(expectedNbrOfAppInternals, enumerable.Count(),
                "Wrong number of AppInternals. Expected: {0}, was: {1}", expectedNbrOfAppInternals, enumerable.Count());
            return enumerable;
        }

        /// <summary>
        /// Sets the caller's engineAppInternal title to "UpdatedAppInternal" and sends it as an
        /// update. It then reopens the app and checks whether any AppInternal carries that title:
        /// none when Forbidden was expected, at least one otherwise.
        /// </summary>
        public void UpdateAppInternalTitleAndVerify(Guid appId, EngineAppInternal engineAppInternal, HttpStatusCode statusCode, Main userRepository)
        {
            engineAppInternal.title = "UpdatedAppInternal";
            var appObjectChanges = new List<EngineAppInternalChange>
            {
                new EngineAppInternalChange
                {
                    QItem = engineAppInternal,
                    QOperation = QOperationEnum.update
                }
            };
            var appObjectChangesForAppInternal = EngineAppChanges(appObjectChanges);
            userRepository.App.Bulk(appObjectChangesForAppInternal, appId);

            Assert.AreEqual(statusCode, userRepository.LastResponse.StatusCode, "Could not save the engine app");
            //Get AppInternal object
            var appBundle = userRepository.App.Open(appId);
            if (statusCode == HttpStatusCode.Forbidden)
            {
                Assert.IsFalse(appBundle.QAppInternals.Any(ai => ai.title == "UpdatedAppInternal"), "AppInternal has been updated");
            }
            else
            {
                Assert.IsTrue(appBundle.QAppInternals.Any(ai => ai.title == "UpdatedAppInternal"), "AppInternal is not updated");
            }
        }

        /// <summary>
        /// Deletes by the item's qID through Bulk and checks only the status code, not whether the
        /// item is gone.
        /// </summary>
        public void DeleteAppInternalAndVerify(App app, EngineAppInternal engineAppInternal, HttpStatusCode statusCode, Main userRepository)
        {
            var appObjectChanges = new List<EngineAppInternalChange>
            {
                new EngineAppInternalChange
                {
                    QItem = engineAppInternal,
                    QOperation = QOperationEnum.delete,
                    QItemID = engineAppInternal.qID
                }
            };
            var appObjectChangesForAppInternal = EngineAppChanges(appObjectChanges);
            userRepository.App.Bulk(appObjectChangesForAppInternal, app.ID);

            Assert.AreEqual(statusCode, userRepository.LastResponse.StatusCode, "Could not save the engine app");
        }

        /// <summary>
        /// Adds one sheet object to engineApp through a new repository on hostName and returns the
        /// request duration in whole milliseconds. Each call owns its repository, so its
        /// LastResponse is not shared with other calls, such as parallel tasks numbered by
        /// iTaskNumber.
        /// </summary>
        public int DoBulkSave(EngineApp engineApp, int iTaskNumber, string hostName)
        {
            Console.WriteLine("Task number " + iTaskNumber + " started");

            var appObjectChange = new EngineAppObjectChange();
            var appObject = new EngineAppObject
            {
                qApp = engineApp,
                qType = "sheet",
                title = "sheet",
                qContentHash = "qwe"
            };

            appObjectChange.QItem = appObject;
            appObjectChange.QOperation = QOperationEnum.add;

            var engineAppObjChanges = new List<EngineAppObjectChange>();
            engineAppObjChanges.Add(appObjectChange);
            var appObjChangesToSave = new EngineAppChange();
            appObjChangesToSave.QChangedObjects = engineAppObjChanges;

            var userRepository = new Main(hostName, "INTERNAL", "sa_repository");
            userRepository.App.Bulk(appObjChangesToSave, engineApp.qID);

            Assert.AreEqual(HttpStatusCode.Created, userRepository.LastResponse.StatusCode, userRepository.LastResponse.Body);
            Console.WriteLine("Response time: " + userRepository.LastResponse.Duration + " Task number " + iTaskNumber);

            return (int)userRepository.LastResponse.Duration.TotalMilliseconds;
        }
    }
}
