using Npgsql;
using TelsaRex.Util.Diagnostics.Models;
using System.Collections.Generic;

namespace TelsaRex.Util.Diagnostics
{
    /// <summary>
    /// Counts how often each server node id occurs and informs the user about it
    /// </summary>
    public static class DuplicateServerNodeChecker
    {
        /// <summary>
        /// Executes diagnostic tool
        /// </summary>
        /// <param name="connection">Database connection</param>
        /// <param name="path">Folder of the log file</param>
        /// <returns>A list of string, where each entry is the Hostname, ID and number of occurrences of a server node</returns>
        public static List<string> Execute(NpgsqlConnection connection, string path)
        {
            // Collects every node id, including ids that occur only once.
            var occurrences = new List<string>();
            var logger = Logger.InstanceNewFile(path, "DuplicateServerNodeChecker_");

            string singularText = " time.";
            string pluralText = " times.";

            // Grouping by ID alone leaves HostName outside the group, so a PostgreSQL server
            // accepts this only when ID is the table's primary key. Otherwise the query fails.
            var query = @"Select ""HostName"", ""ID"", Count(*) as NumberOfOccurances From ""ServerNodeConfigurations"" SNC Group By ""ID"" Order by NumberOfOccurances desc";
            var serverNodes = DatabaseManager.SelectByType<Models.ServerNodes>(connection, query);

            logger.Log(false, $"DuplicateServerNodeChecker: Numer of Server Nodes returned from the databse: {serverNodes.Count}");

            foreach (var item in serverNodes)
            {
                string whichPlural;
                // A count of exactly one gets the singular ending; anything higher gets the
                // plural.
                if (System.Convert.ToInt64(item.NumberOfOccurances) > 1)
                {
                    whichPlural = pluralText;
                }
                else
                {
                    whichPlural = singularText;
                };
                occurrences.Add(item.HostName + " with id " + item.ID + " occurs " + item.NumberOfOccurances + whichPlural);
            }

            occurrences.ForEach(x => logger.Log(false, x));
            return occurrences;
        }
    }
}
