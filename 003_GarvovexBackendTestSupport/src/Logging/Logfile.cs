/*
 * Reads a service log file that another process may still be writing. Each call opens the file
 * read-only with ReadWrite sharing and closes it again before returning. GetLogLength gives a byte
 * offset that IsLogContainingExpectedString can start from, so only text appended after that point
 * is searched. CheckArchivedLogsForString instead searches whole archived trace files from the
 * start.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using NUnit.Framework;

namespace Garvovex.Backend.Test.Support.Logging
{
    public class Logfile
    {
        private readonly String _filePath;


        public Logfile(string logFile, bool fullPath = false)
        {
            if (fullPath)
            {
                _filePath = logFile;
            }
            else
            {
                // When fullPath is false, the name is appended to this fixed folder with no
                // separator added.
                _filePath = @"C:\ProgramData\Garvovex\Sense\Log\" + logFile;
            }
        }

        /// <summary>
        /// Returns the 1-based number of the last line with a tab-separated field that contains the
        /// text, or -1 when no line does. Because matching is per field, a search text that
        /// includes a tab never matches.
        /// </summary>
        public int LastLineNumberThatContains(string contains)
        {
            int linenumber = 0;
            int lastlinenumber = -1;

           
            using (var fs = new FileStream(_filePath, FileMode.Open,FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs))
            {
                while (sr.ReadLine() is string line)
                {
                    linenumber++;
                    var strings = line.Split('\t');
                    if (Array.Exists(strings, log => log.Contains(contains)))
                    {
                        lastlinenumber = linenumber;
                    }
                }
            }
            return lastlinenumber;
        }

        public bool IsLogContainingExpectedString(long startPosition, string expectedString)
        {
            using (var fs = new FileStream(_filePath, FileMode.Open,FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Seek(startPosition, SeekOrigin.Begin);
                // Reads from the offset to the current end. An offset beyond the end makes the
                // array size negative and throws. An offset inside a multi-byte UTF-8 character
                // garbles the first decoded character.
                var b = new byte[fs.Length - startPosition];
                fs.Read(b, 0, (int)(fs.Length - startPosition));

                var content = Encoding.UTF8.GetString(b);
                return content.Contains(expectedString);
            }
        }

        public long GetLogLength()
        {
            // A missing file reports length 0, so a later search from that offset covers the whole
            // file once it exists.
            if (!File.Exists(_filePath))
            {
                return 0;
            }

            //Using access filestream here to allow the log file to be written during this read
            using (var fs = new FileStream(_filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return fs.Length;
            }
            
        }

        public static bool CheckArchivedLogsForString(string hostName, string service, string logType, string expectedString)
        {
            bool res = false;
            string[] fileArray;
            var folderPath = "";
          
            folderPath = NodeFolderSettingsHelper.ArchivedLogsFolder + hostName + "\\" + service + "\\Trace\\";
            try
            {
                // The folder is chosen by the hostName argument, but file names are matched
                // against this machine's own DNS host name. Any error while listing the folder
                // returns false.
                fileArray = Directory.GetFiles(folderPath, Dns.GetHostName() + "_" + logType + "_" + service + "_" + "*");
            }
            catch (Exception)
            {
                //Files does not exists for this logType yet, cannot be archived
                //Will most likely happen for proxy service log since it is highly unlikely that 
                //this will be tested on a machine which isn't attached to the central node.
                return false;
            }
               
            // The search stops at the first archived file containing the text; each file is read
            // from offset 0.
            foreach (var file in fileArray)
            {
                var logFile = new Logfile(file, true);
                res = logFile.IsLogContainingExpectedString(0, expectedString);
                if (res)
                {
                    break;
                }          
                            
            }
            return res;
        }
    }
}
