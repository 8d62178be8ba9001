/*
 * Gathers log lines or whole log files from a folder tree for a time window given by the user.
 * Execute builds start and end times from the date strings and the hour, minute and second parts,
 * then picks a path. Windows of a full day or more copy whole files chosen by creation time
 * through FetchLogsBetweenTwoDates. Shorter windows read files chosen by last write time and cut
 * each file's lines to the window through FetchAllErrorsWithinTimeFrame. Both paths can keep only
 * lines holding any keyword, case-insensitively, and both return status messages for the user.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TelsaRex.Util.Diagnostics
{
    public static class LogFetcher
    {
        public static List<string> Execute(string datefrom, string dateTo, string hhFrom, string mmFrom, string ssFrom, string hhTo, string mmTo, string ssTo, string location, List<string> keywordList, string destination)
        {
            var message = new List<string>();
            var fetchFromDate = DateTime.Parse(datefrom, CultureInfo.InvariantCulture);
            var fetchToDate = DateTime.Parse(dateTo, CultureInfo.InvariantCulture);
            // The dates are used only for year, month and day, and the parts are not zero-padded.
            // For example, month 3, day 5 with 08, 30 and 00 gives "-3-5T08:30:00" after the year.
            // These strings are then parsed with the current culture.
            var startTime = fetchFromDate.Year + "-" + fetchFromDate.Month + "-" + fetchFromDate.Day + "T" + hhFrom + ":" + mmFrom + ":" + ssFrom;
            var endTime = fetchToDate.Year + "-" + fetchToDate.Month + "-" + fetchToDate.Day + "T" + hhTo + ":" + mmTo + ":" + ssTo;
            DateTime startDateTime = DateTime.Parse(startTime);
            DateTime endDateTime = DateTime.Parse(endTime);

            // TimeSpan.Days counts whole days only, so a window of 23h59m takes the
            // within-timeframe path, and exactly 24 hours or more takes the copy path.
            if (endDateTime.Subtract(startDateTime).Days >= 1)
            {
                // A backslash is appended because both helpers build file paths by plain string
                // concatenation onto destination.
                message.AddRange(FetchLogsBetweenTwoDates(location, startDateTime, endDateTime, keywordList, destination + "\\"));
            }
            else
            {
                message.AddRange(FetchAllErrorsWithinTimeFrame(location, startDateTime, endDateTime, keywordList, destination + "\\"));
            }

            return message;
        }

        public static List<string> FetchAllErrorsWithinTimeFrame(string location, DateTime startDateTime,
        DateTime endDateTime, List<string> keywordList, string destination)
        {
            var message = new List<string>();
            // GetDirectories returns only descendants, so the root folder is added separately
            // below.
            var dirList = Directory.GetDirectories(location, "*", SearchOption.AllDirectories).ToList();
            var newFileName = destination + "FetchLogsWithinTimeframe.log";
            // Creates or truncates the output file right away so it exists even when nothing
            // matches. Only the stream's Name is used after this.
            var fileStream = File.Create(newFileName);
            fileStream.Close();
            dirList.Add(location);
            message.Add("Fetching logs. Please wait this can take a while..." + Environment.NewLine);

            var logsList = new List<string>();
            foreach (var folder in dirList)
            {
                var filteredList = new List<string>();
                var dir = new DirectoryInfo(folder);

                //Filter files based on LastWriteTime attribute
                var fileList = dir.GetFiles().Where(lastWriteTime => lastWriteTime.LastWriteTime >= startDateTime && lastWriteTime.LastWriteTime.Date <= endDateTime.Date);
                var files = fileList.ToArray();

                // The pattern matches compact timestamps such as yyyymmddthhmmss with a lowercase
                // t, since ReadLines lowercases every line. ToUpper restores the T that the
                // ParseExact format needs.
                var regex = new Regex(@"\d{4}\d{2}\d{2}t\d{2}\d{2}\d{2}");
                foreach (var item in files)
                {
                    try
                    {
                        var lines = ReadLines(item.FullName, Encoding.UTF8);

                        if (keywordList.Any())
                        {
                            //Convert strings to lowercase so that case does not matter
                            keywordList = keywordList.Select(i => i.ToLowerInvariant()).ToList();
                            // Lines are filtered by keyword before the timestamp search, so the
                            // window is found among matching lines only.
                            filteredList = lines.Where(q => keywordList.Any(p => q.Contains(p))).ToList();
                        }
                        else
                        {
                            filteredList = lines.ToList();
                        }

                        var startPos = 0;
                        int endPos = 0;
                        // The forward scan finds the first line whose timestamp is at or after the
                        // start. Lines with no timestamp, or one that can't be parsed, are
                        // skipped; if no line qualifies, startPos stays 0.
                        for (int i = 0; i < filteredList.Count; i++)
                        {
                            Match match = regex.Match(filteredList[i]);
                            if (match.Success)
                            {
                                try
                                {
                                    var old = DateTime.ParseExact(match.Value.ToUpper(), "yyyyMMddTHHmmss", new CultureInfo("sv-SE"));
                                    if (old >= startDateTime)
                                    {
                                        startPos = i;
                                        break;
                                    }
                                }
                                catch (Exception e)
                                {

                                }
                            }
                        }
                        // The backward scan finds the last line whose timestamp is at or before
                        // the end; if no line qualifies, endPos stays 0.
                        for (int i = filteredList.Count - 1; i >= 0; i--)
                        {
                            try
                            {
                                Match match = regex.Match(filteredList[i]);

                                if (match.Success)
                                {
                                    DateTime old = DateTime.ParseExact(match.Value.ToUpper(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                                    if (old <= endDateTime)
                                    {
                                        endPos = i;
                                        break;
                                    }
                                }
                            }
                            catch (Exception e)
                            {

                            }
                        }

                        // Keeps the inclusive range between the two positions. For example,
                        // startPos 2 and endPos 5 keep 4 lines, and endPos below startPos keeps
                        // none. If neither scan finds a timestamp, both stay 0 and only the first
                        // line is kept. Any exception, for example from an unreadable file, skips
                        // that file through the outer catch.
                        filteredList = endPos >= startPos
                            ? filteredList.GetRange(startPos, endPos - startPos + 1)
                            : new List<string>();

                        logsList.AddRange(filteredList);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            // Writes all kept lines into the single output file, in folder traversal order.
            File.WriteAllLines(fileStream.Name, logsList);
            fileStream.Close();
            message.Add("Logs are now fetched and can be found under: " + fileStream.Name + Environment.NewLine);

            return message;
        }

        /// <summary>
        /// Copies every file whose creation time lies within the window, both ends inclusive, into
        /// a FetchLogsBetweenTwoDates subfolder of destination, overwriting existing copies. Files
        /// with the same name in different source folders land on the same target path.
        /// </summary>
        public static List<string> FetchLogsBetweenTwoDates(string location, DateTime startDateTime, DateTime endDateTime, List<string> keywordList, string destination)
        {
            var message = new List<string>();
            if (Directory.Exists(location))
            {
                var fullPath = Path.Combine(destination, "FetchLogsBetweenTwoDates");
                var destinationFolder = Directory.CreateDirectory(fullPath);
                var dirList = Directory.GetDirectories(location, "*", SearchOption.AllDirectories).ToList();
                dirList.Add(location);
                var newPaths = new List<string>();

                foreach (var dir in dirList)
                {
                    var sourceFolder = new DirectoryInfo(dir);
                    var fileList = sourceFolder.GetFiles().ToArray();
                    foreach (var sourceFile in fileList)
                    {
                        if (sourceFile.CreationTime >= startDateTime && sourceFile.CreationTime <= endDateTime)
                        {
                            var newPath = Path.Combine(destinationFolder.FullName, sourceFile.Name);
                            File.Copy(sourceFile.DirectoryName + "\\" + sourceFile.Name, newPath, true);
                            newPaths.Add(newPath);

                            // Without keywords, each copy is reported here. With keywords,
                            // reporting waits until filtering shows whether the copy has any
                            // matching lines.
                            if (!keywordList.Any())
                            {
                                message.Add("Log file was copied to: " + fullPath + "\\" + sourceFile + Environment.NewLine);
                            }
                        }
                    }
                }
                //Filter out lines that contains keywords and save to new file
                if (keywordList.Any())
                {
                    foreach (var path in newPaths)
                    {
                        var lines = File.ReadAllLines(path);
                        //Convert strings to lowercase so that case does not matter
                        lines = lines.Select(i => i.ToLowerInvariant()).ToArray();
                        var lineList = new List<string>();
                        // The lines were lowercased above, so matching is case-insensitive. A line
                        // that holds several keywords is added once per keyword, and the output is
                        // grouped by keyword order rather than by line order.
                        foreach (var keyword in keywordList)
                        {
                            lineList.AddRange(lines.Where(i => i.Contains(keyword.ToLowerInvariant())));
                        }

                        // A copy with matches is rewritten to hold only its matching lowercased
                        // lines. A copy with no matches is deleted.
                        if (lineList.Any())
                        {
                            File.Delete(path);
                            File.WriteAllLines(path, lineList);
                            message.Add("Log file was copied to: " + path + Environment.NewLine);
                        }
                        else
                        {
                            File.Delete(path);
                        }
                    }
                }
            }
            else
            {
                // A missing source folder produces only this message; nothing is created.
                message.Add("The path " + location + " does not exist.");
            }

            return message;
        }

        /// <summary>Read all lines of a file regardless it's locked</summary>
        public static List<string> ReadLines(string path, Encoding encoding)
        {
            //read all the lines, regardless the file is locked by some other process
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs, encoding))
            {
                string line;
                var lines = new List<string>();
                while ((line = sr.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                // FileShare.ReadWrite allows reading a file that another process still has open
                // for writing. The lowercasing done here is what the keyword matching and the
                // lowercase t in the timestamp pattern rely on.
                return lines.Select(i => i.ToLowerInvariant()).ToList();
            }
        }
    }
}
