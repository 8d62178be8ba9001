/*
 * Finds snapshot and transaction log files in the repository's fixed Transaction Logs folder,
 * picks the newest by file creation time, and reads the leading number in a file name. When the
 * newest snapshot is empty, GetSnapshotWithContent also asks the local repository to create a new
 * one. Every lookup reads the folder afresh, and Directory.GetFiles throws if the folder is
 * missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Garvovex.Backend.SDK;
using static Garvovex.Backend.SDK.Support;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public static class TransactionLogHelper
    {
        public static TransactionLogFileHandler GetLogFileHandler(string filePath)
        {
            return new TransactionLogFileHandler(filePath);
        }

        public static string GetSnapshotWithContent()
        {
            Console.WriteLine("Getting a snapshot with content");
            var filePath = string.Empty;

            var latestSnapshot = GetLatestSnapshot();
            if (!string.IsNullOrEmpty(latestSnapshot))
            {
                var latestSnapshotInfo = new FileInfo(latestSnapshot);

                // An empty newest snapshot triggers a request for a new one, then up to 300
                // one-second polls for a different newest file. This branch never sets filePath,
                // so the method returns an empty string here; only a non-empty newest snapshot
                // yields a path.
                if (latestSnapshotInfo.Length == 0)
                {
                    var repository = new SDK.Interface.Repository.Main(DnsUtility.GetLocalHostName(),
                                                                   "INTERNAL",
                                                                   "sa_repository");

                    repository.Synchronization.CreateSnapshot();

                    // Polling happens only when the create call answers 201 Created.
                    if (repository.LastResponse.StatusCode.Equals(HttpStatusCode.Created))
                    {
                        var currentSnapshot = latestSnapshot;
                        var retry = 0;
                        while (currentSnapshot == latestSnapshot && retry < 300)
                        {
                            Thread.Sleep(1000);
                            currentSnapshot = GetLatestSnapshot();
                            retry++;
                        }
                    }
                }
                else
                {
                    filePath = latestSnapshot;
                }
            }

            Console.WriteLine("Found snapshot: {0}", filePath);
            return filePath;
        }

        public static string GetLatestSnapshot()
        {
            var logFiles = Directory.GetFiles(@"C:\ProgramData\Garvovex\Sense\Repository\Transaction Logs", "*snapshot.dat").ToList();
            var latest = DateTime.MinValue;
            var filePath = string.Empty;
            
            foreach (string file in logFiles)
            {
                var fileInfo = new FileInfo(file);

                // The strict greater-than keeps the first file seen when creation times tie. An
                // empty folder leaves the empty string.
                if (fileInfo.CreationTime > latest)
                {
                    latest = fileInfo.CreationTime;
                    filePath = file;
                }
            }

            return filePath;
        }

        public static int GetLatestSnapshotNumber()
        {
            var latestSnapshot = GetLatestSnapshot();
            // The number is the file name text before the first underscore, so a file named
            // 12_snapshot.dat gives 12. With no snapshot, the empty path makes int.Parse throw
            // FormatException.
            var snapshotNameSplitOnBackSlash = latestSnapshot.Split('\\');
            var snapshotName = snapshotNameSplitOnBackSlash.Last();
            var snapshotNameSplitOnUnderScore = snapshotName.Split('_');
            return int.Parse(snapshotNameSplitOnUnderScore.First());
        }

        public static string GetTransactionLogWithContent()
        {
            Console.WriteLine("Getting a transaction log with content");
            var filePath = string.Empty;
            var logFiles = Directory.GetFiles(@"C:\ProgramData\Garvovex\Sense\Repository\Transaction Logs", "*transaction.dat").ToList();
            // Zero-length logs are dropped before the newest is chosen, so an older non-empty log
            // wins over a newer empty one.
            logFiles = logFiles.FindAll(file => new FileInfo(file).Length > 0);

            var latest = DateTime.MinValue;
            foreach (string file in logFiles)
            {
                var fileInfo = new FileInfo(file);

                if (fileInfo.CreationTime > latest)
                {
                    latest = fileInfo.CreationTime;
                    filePath = file;
                }
            }

            Console.WriteLine("Found transaction log: {0}", filePath);
            return filePath;
        }

        public static string GetLatestTransactionLog()
        {
            var logFiles = Directory.GetFiles(@"C:\ProgramData\Garvovex\Sense\Repository\Transaction Logs", "*transaction.dat").ToList();
            var latest = DateTime.MinValue;
            var filePath = string.Empty;

            foreach (string file in logFiles)
            {
                var fileInfo = new FileInfo(file);

                if (fileInfo.CreationTime > latest)
                {
                    latest = fileInfo.CreationTime;
                    filePath = file;
                }
            }

            return filePath;
        }
        
        public static int GetLatestTransactionLogNumber()
        {
            var latestTransactionLog = GetLatestTransactionLog();
            // Same parsing as GetLatestSnapshotNumber: the file name text before the first
            // underscore must be an integer.
            var transactionLogSplitOnBackslash = latestTransactionLog.Split('\\');
            var transactionLogName = transactionLogSplitOnBackslash.Last();
            var transactionLogNameSplitOnUnderscore = transactionLogName.Split('_');
            return int.Parse(transactionLogNameSplitOnUnderscore.First());
        }
    }
}
