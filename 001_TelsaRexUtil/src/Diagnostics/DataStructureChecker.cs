/*
 * Checks a PostgreSQL database for rows whose foreign-key columns point at missing rows, and for
 * rows with a null File_ID. Each check runs a SELECT through DatabaseManager. It adds one count
 * line to the returned summary and keeps the matched rows. After all checks have run, the kept
 * rows are written per check to a log, and the summary comes back sorted with a trailing pointer
 * to that log. The summary carries every check's count, zeros included, so its length says nothing
 * about how many problems were found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace TelsaRex.Util.Diagnostics
{
    public static class DataStructureChecker
    {

        /// <summary>
        /// deletedColumnExists only changes the three File_ID-is-null queries, which then skip rows
        /// marked Deleted. The reference checks count deleted rows too.
        /// </summary>
        public static List<string> Execute(NpgsqlConnection connection, bool deletedColumnExists, string logpath)
        {
            // Despite its name, this list gets one entry per check whatever the count, plus the
            // closing note.
            List<string> failures = new List<string>();
            Logger logger = Logger.InstanceNewFile(logpath, "DataStructureChecker_");

            //AppObjects
            var appObjectsMissingFile = DatabaseManager.Select(connection, "Select * from \"AppObjects\" Where \"File_ID\" not in (Select \"ID\" from \"FileReferences\")");
            // A NOT IN test never matches a row whose File_ID is null, because the comparison
            // yields unknown rather than true. Such rows are counted only by the separate is-null
            // checks further down.
            failures.Add("AppObjects with missing file references: " + appObjectsMissingFile.Count);

            var appInternalsMissingFile = DatabaseManager.Select(connection, "Select * from \"AppInternals\" Where \"File_ID\" not in (Select \"ID\" from \"FileReferences\")");
            failures.Add("AppInternals with missing file references: " + appInternalsMissingFile.Count);

            var appInternalsMissingApp = DatabaseManager.Select(connection, "Select * from \"AppInternals\" Where \"App_ID\" not in (Select \"ID\" From \"Apps\")");
            failures.Add("AppInternals with missing app references: " + appInternalsMissingApp.Count);

            var appObjectsMissingApp = DatabaseManager.Select(connection, "Select * from \"AppObjects\" Where \"App_ID\" not in (Select \"ID\" From \"Apps\")");
            failures.Add("AppObjects with missing app references: " + appObjectsMissingApp.Count);

            var appSeedInfoesMissingApp = DatabaseManager.Select(connection, "Select * from \"AppSeedInfoes\" Where \"App_ID\" not in (Select \"ID\" From \"Apps\")");
            failures.Add("AppSeedInfoes with missing app references: " + appSeedInfoesMissingApp.Count);

            var appContentsMissingApp = DatabaseManager.Select(connection, "Select * from \"AppContents\" Where \"App_ID\" not in (Select \"ID\" from \"Apps\")");
            failures.Add("AppContents with missing app references: " + appContentsMissingApp.Count);

            var appDataSegmentsMissingApp = DatabaseManager.Select(connection, "Select * from \"AppDataSegments\" where \"App_ID\" not in (Select \"ID\" from \"Apps\")");
            failures.Add("AppDataSegments with missing app references: " + appDataSegmentsMissingApp.Count);

            var appDataSegmentsMissingFile = DatabaseManager.Select(connection, "Select * from \"AppDataSegments\" where \"File_ID\" not in (Select \"ID\" from \"FileReferences\")");
            failures.Add("AppDataSegments with missing file references: " + appDataSegmentsMissingFile.Count);

            var appDataSegmentsMissingOwner = DatabaseManager.Select(connection, "Select * from \"AppDataSegments\" where \"Owner_ID\" not in (Select \"ID\" from \"Users\")");
            failures.Add("AppDataSegments with missing owner references: " + appDataSegmentsMissingOwner.Count);

            var appObjectsMissingOwner = DatabaseManager.Select(connection, "Select * from \"AppObjects\" where \"Owner_ID\" not in (Select \"ID\" from \"Users\")");
            failures.Add("AppObjects with missing owner references: " + appObjectsMissingOwner.Count);

            // Only apps with Published=true are checked, so unpublished apps pointing at a missing
            // stream are not reported.
            var publishedAppsBrokenStream = DatabaseManager.Select(connection, @"Select * from ""Apps"" where ""Stream_ID"" not in (Select ""ID"" from ""Streams"") and ""Published""=true");
            failures.Add("Published apps with broken stream references: " + publishedAppsBrokenStream.Count);

            // The base string ends in a space so the optional Deleted clause can be appended
            // directly. When the flag is false, the trailing space is harmless.
            var appObjectsNullFile = DatabaseManager.Select(connection, "Select * from \"AppObjects\" where \"File_ID\" is null " + (deletedColumnExists ? "and \"Deleted\"=false" : ""));
            failures.Add("AppObjects where File_ID is null: " + appObjectsNullFile.Count);

            var appInternalsNullFile = DatabaseManager.Select(connection, "Select * from \"AppInternals\" where \"File_ID\" is null " + (deletedColumnExists ? " and \"Deleted\"=false" : ""));
            failures.Add("AppInternals where File_ID is null: " + appInternalsNullFile.Count);

            var appDataSegmentsNullFile = DatabaseManager.Select(connection, "Select * from \"AppDataSegments\" where \"File_ID\" is null " + (deletedColumnExists ? " and \"Deleted\"=false" : ""));
            failures.Add("AppDataSegments where File_ID is null: " + appDataSegmentsNullFile.Count);

            // Keys repeat the summary prefixes so log headers and summary lines read alike. A
            // collection initializer calls Add, so a second check given an existing label would
            // throw.
            Dictionary<string, object> failuresDict = new Dictionary<string, object>
            {
                {"AppObjects with missing file references: ", appObjectsMissingFile},
                {"AppInternals with missing file references: ", appInternalsMissingFile},
                {"AppInternals with missing app references: ", appInternalsMissingApp},
                {"AppObjects with missing app references: ", appObjectsMissingApp},
                {"AppSeedInfoes with missing app references: ", appSeedInfoesMissingApp},
                {"AppContents with missing app references: ", appContentsMissingApp},
                {"AppDataSegments with missing app references: ", appDataSegmentsMissingApp},
                {"AppDataSegments with missing file references: ", appDataSegmentsMissingFile},
                {"AppDataSegments with missing owner references: ", appDataSegmentsMissingOwner},
                {"AppObjects with missing owner references: ", appObjectsMissingOwner},
                {"Published apps with broken stream references: ", publishedAppsBrokenStream},
                {"AppObjects where File_ID is null: ", appObjectsNullFile},
                {"AppInternals where File_ID is null: ", appInternalsNullFile},
                {"AppDataSegments where File_ID is null: ", appDataSegmentsNullFile},
            };

            // Values are stored as object, and dynamic resolves Count and enumeration on the
            // actual result type at run time. Ordering by key makes the log follow the same
            // alphabetical order as the sorted summary.
            foreach (KeyValuePair<string, object> res in failuresDict.OrderBy(item => item.Key))
            {
                // An empty result gives a single line such as "AppObjects where File_ID is null:
                // 0". A non-empty one logs the bare label, then one line per row.
                logger.Log(false, res.Key + (((dynamic)res.Value).Count == 0 ? "0" : ""));

                foreach (var item in ((dynamic)res.Value))
                {
                    // Logs only the first entry of each row's PropertyList, which with Select * is
                    // the row's first column.
                    logger.Log(false, (item.PropertyList[0].Value).ToString());
                }
            }

            // Sorting happens before the note is appended so that the note stays the last entry
            // instead of being sorted in among the counts.
            failures.Sort();
            failures.Add("For more info regarding the entities please see the data structure checker log.");
            return failures;
        }


    }
}
