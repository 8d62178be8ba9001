/*
 * Tracks the files and folders a test creates or changes so that CleanUp can undo them. Files
 * copied with restoreFile are copied back over their source and their local copy is removed. Other
 * copied or registered files are deleted, and folders this class created are deleted recursively.
 * The bags are concurrent because Parallel.ForEach bodies add to them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NUnit.Framework;

namespace Garvovex.Backend.Test.Support.GenericHelpers
{
    public class FileHelper
    {
        public FileHelper()
        {
            _createdFiles = new ConcurrentBag<string>();
            _sourceFilePaths = new List<string>();
            _createdFolders = new ConcurrentBag<string>();
        }

        private ConcurrentBag<string> _createdFiles;
        /// <summary>
        /// Sources of files copied with restoreFile; only CopyFileLocally adds to it and only
        /// RestoreCopiedFiles reads it.
        /// </summary>
        private readonly List<string> _sourceFilePaths;
        private ConcurrentBag<string> _createdFolders;

        /// <summary>
        /// Restoring runs first because it needs the local copies to still exist. Files are then
        /// deleted before the folders that may hold them.
        /// </summary>
        public void CleanUp()
        {
            RestoreCopiedFiles();
            RemoveCopiedFiles();
            RemoveCreatedFolders();
        }

        /// <summary>
        /// The copy lands in the current directory under the same name: "C:\data\a.txt" run from
        /// "C:\run" gives "C:\run\a.txt". If the copy fails, the method returns "Error: " plus the
        /// exception instead of throwing, so callers must check for that prefix.
        /// </summary>
        public string CopyFileLocally(string filePath, bool restoreFile = false)
        {
            var currentWorkingDir = Directory.GetCurrentDirectory();
            var fileToCopyTo = currentWorkingDir + "\\" + Path.GetFileName(filePath);

            try
            {
                // when copying the file it will overwrite the existing one if it exists.
                File.Copy(filePath, fileToCopyTo, true);
            }
            catch (Exception ex)
            {
                return "Error: " + ex;
            }

            // Restorable copies are tracked by their source path only; RestoreCopiedFiles rebuilds
            // the local path from it.
            if (restoreFile)
            {
                _sourceFilePaths.Add(filePath);
            }
            else
            {
                _createdFiles.Add(fileToCopyTo);
            }
            return fileToCopyTo;
        }

        private void RemoveCopiedFiles()
        {
            // Delete failures are ignored so that one locked file does not stop the rest of the
            // cleanup.
            Parallel.ForEach(_createdFiles, file =>
            {
                try
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                catch
                {
                    // ReSharper disable once EmptyGeneralCatchClause
                }
            });            
            // A new empty bag means a later CleanUp does not try these paths again.
            _createdFiles = new ConcurrentBag<string>();
        }

        private void RestoreCopiedFiles()
        {
            foreach (var sourceFilePath in _sourceFilePaths)
            {
                var currentWorkingDir = Directory.GetCurrentDirectory();
                // Rebuilt the same way as in CopyFileLocally, so the current directory must be the
                // same as at copy time. If the file is no longer there, the entry is skipped.
                var locallyCopiedFile = currentWorkingDir + "\\" + Path.GetFileName(sourceFilePath);

                if (File.Exists(locallyCopiedFile))
                {
                    try
                    {
                        File.Copy(locallyCopiedFile, sourceFilePath, true);
                        File.Delete(locallyCopiedFile);
                    }
                    catch (Exception ex)
                    {
                        Assert.Fail("Could not restore the file: " + ex);
                    }
                }
            }
            _sourceFilePaths.Clear();
        }

        private void RemoveCreatedFolders()
        {
            Parallel.ForEach(_createdFolders, createdFolder =>
            {
                var dirInfo = new DirectoryInfo(createdFolder);
                if (dirInfo.Exists)
                {
                    try
                    {
                        dirInfo.Delete(true);
                    }
                    catch
                    {
                    }
                }
            });
            _createdFolders = new ConcurrentBag<string>();
        }

        /// <summary>
        /// Unlike RemoveCreatedFolders, any delete failure fails the test. Paths that do not exist
        /// are skipped, and nothing is recorded.
        /// </summary>
        public void RemoveTempFilesAndFolders(List<string> tempFolderPaths)
        {
            foreach (var tempFolderPath in tempFolderPaths)
            {
                var dirInfo = new DirectoryInfo(tempFolderPath);
                if (!dirInfo.Exists) continue;

                try
                {
                    Directory.Delete(tempFolderPath, true);
                }
                catch (Exception ex)
                {
                    Assert.Fail("Could not delete the files and folders on path {0} Error message: {1}", tempFolderPath, ex.Message);
                }
            }
        }

        public void AddFilePathToCleanUp(string filePath)
        {
            _createdFiles.Add(filePath);
        }

        /// <summary>
        /// Polls the destination file to determine if it's size is the same as the source.
        /// </summary>
        /// <param name="sourceFileInfo"></param>
        /// <param name="destFileInfo"></param>
        /// <param name="timeoutInSeconds"></param>
        /// <returns>true if the copy executed before the timeoutInSeconds is exceeded, otherwise false.</returns>
        public static bool IsFileCopied(FileInfo sourceFileInfo, FileInfo destFileInfo, int timeoutInSeconds = 60)
        {
            // Checks the length about once a second until it matches or the timeout passes; with
            // the default 60 that is roughly 60 checks. Start on a running stopwatch has no
            // effect, so elapsed time is counted from the first pass.
            var sizeIsEqual = false;
            var timeout = TimeSpan.FromSeconds(timeoutInSeconds);
            var stopwatch = new Stopwatch();
            do
            {
                stopwatch.Start();
                // A new FileInfo is created because an existing one keeps the length it read
                // earlier.
                destFileInfo = new FileInfo(destFileInfo.FullName);
                if (sourceFileInfo.Length == destFileInfo.Length)
                {
                    sizeIsEqual = true;
                    break;
                }
                Thread.Sleep(1000);
            } while (stopwatch.Elapsed < timeout);
            stopwatch.Stop();
            return sizeIsEqual;
        }

        /// <summary>
        /// Copies run in parallel and do not overwrite, so an existing destination file throws;
        /// Parallel.ForEach reports that as an AggregateException. Null entries are skipped, and
        /// each copied file is queued for cleanup.
        /// </summary>
        public void CopyFiles(string[] srcFilePaths, string destFolderPath)
        {            
            Parallel.ForEach(srcFilePaths, fileInCurrentFolder =>
            {
                if (fileInCurrentFolder != null)
                {
                    var destFile = Path.Combine(destFolderPath, Path.GetFileName(fileInCurrentFolder));
                    var currentFileInfo = new FileInfo(fileInCurrentFolder);
                    File.Copy(fileInCurrentFolder, destFile);
                    _createdFiles.Add(destFile);
                    IsFileCopied(currentFileInfo, new FileInfo(destFile));
                }
            });
        }

        /// <summary>
        /// Only folders this call actually creates are recorded, so folders that already existed
        /// survive CleanUp.
        /// </summary>
        public void CreateDirectory(string fullDestDirectoryPath)
        {
            if (!Directory.Exists(fullDestDirectoryPath))
            {
                Directory.CreateDirectory(fullDestDirectoryPath);
                _createdFolders.Add(fullDestDirectoryPath);
            }
        }

        /// <summary>
        /// Files ending in ".db" are not copied. Subfolders are handled in parallel, and each
        /// recursive call makes its destination folder again, which does nothing the second time.
        /// </summary>
        public void CopyFilesAndFolderRecursive(string srcRootFolder, string destRootFolder)
        {
            CreateDirectory(destRootFolder);

            var directory = new DirectoryInfo(srcRootFolder);
            
            var srcFilePaths = Directory.GetFiles(srcRootFolder).Where(name => !name.EndsWith(".db")).ToArray();
            CopyFiles(srcFilePaths, destRootFolder);

            Parallel.ForEach(directory.GetDirectories(), info =>
            {
                var destPath = Path.Combine(destRootFolder, info.Name);
                CreateDirectory(destPath);
                CopyFilesAndFolderRecursive(info.FullName, destPath);
            });
        }

        /// <summary>
        /// Encodes the text as UTF-8 and then as Base64, so "ab" becomes "YWI=".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
    }
}
