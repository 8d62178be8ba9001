/*
 * Deletes files in an app binary directory whose names begin with the GUID of an app that is
 * flagged deleted or has no row in Apps. Both ID lists are read from the database first, then each
 * file name's first 36 characters are parsed as a GUID and checked against them. Outcomes are
 * collected as lines, written to a new log file and returned.
 */
using Npgsql;

using TelsaRex.Util.Diagnostics.Models;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TelsaRex.Util.Diagnostics
{
    public static class RemoveOldAppBinaries
    {
        public static List<string> Execute(NpgsqlConnection connection, bool deletedColumnExists, string logPath, string location)
        {
            List<string> log = new List<string>();
            Logger logger = Logger.InstanceNewFile(logPath, "RemoveOldAppBinaries_");

            if (Directory.Exists(location))
            {
                logger.Log(false, "Removing old app binaries from " + location, false);
                // Without a Deleted column this list is empty, so only the missing-from-Apps check
                // can remove files.
                List<Ids> deletedApps = deletedColumnExists ?
                    (List<Ids>)DatabaseManager.SelectByType<Ids>(connection, "Select \"ID\" from \"Apps\" where \"Deleted\"=true") : new List<Ids>();
                List<Ids> apps = (List<Ids>)DatabaseManager.SelectByType<Ids>(connection, "Select \"ID\" from \"Apps\"");
                string[] items = Directory.GetFiles(location);
                // An empty directory yields a single notice line and no database-driven deletions.
                if (items.Count() == 0)
                {
                    log.Add("No app binaries found");
                }
                else
                {
                    foreach (string item in items)
                    {
                        string fileName = Path.GetFileName(item);
                        if (fileName != null)
                        {
                            try
                            {
                                // A name such as a 36-character GUID followed by .zip parses to
                                // that GUID; names that are shorter or lack a GUID prefix throw,
                                // and the empty catch skips that file.
                                Guid fileId = Guid.Parse(fileName.Substring(0, 36));
                                /* old app binaries case */
                                if (deletedApps.Any(i => i.ID == fileId))
                                {
                                    File.Delete(item);
                                    log.Add("File " + item + " was deleted.");
                                }
                                /* App removed from garvovex sense, but import error generated another rows in the database twith the same Guid */
                                if (apps.All(i => i.ID != fileId))
                                {
                                    File.Delete(item);
                                    log.Add("File " + item + " was deleted.");
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            else
            {
                log.Add($"The app location path {location} does not exist.");
            }
            log.ForEach(x => logger.Log(false, x, false));
            return log;
        }
    }
}
