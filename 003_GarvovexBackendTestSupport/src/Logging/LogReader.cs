/*
 * Reads a tab-separated log whose first line names the columns, yielding one LogEntry per later
 * line with its values keyed by those names. Enumeration is lazy: the file opens on the first
 * MoveNext, Headers is set then, and the file stays open until the enumerator finishes or is
 * disposed. Each enumeration reopens and rereads the file from the start, so LogValidator's
 * repeated passes see lines appended in between.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers;

namespace Garvovex.Backend.Test.Support.Logging
{
    public class LogReader : IEnumerable<LogEntry>
    {
        public string Path { get; set; }
        public string[] Headers { get; private set; }

        public LogReader(string pathToLogFile)
        {
            Path = pathToLogFile;
        }

        public IEnumerator<LogEntry> GetEnumerator()
        {
            // FileShare.ReadWrite lets the file be opened while another process still holds it
            // open for writing.
            using (var stream = new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                var headerLine = reader.ReadLine();
                // An empty file yields no entries and leaves Headers unchanged.
                if (headerLine == null) yield break;
                Headers = headerLine.Split(GenericIdentifiers.SEPARATOR);

                long linenumber = 0;
                for (string line; (line = reader.ReadLine()) != null; )
                {
                    ++linenumber;
                    yield return ParseLine(line, linenumber);
                }
            }
        }

        private LogEntry ParseLine(string line, long linenumber)
        {
            var result = new Dictionary<string, string>();

            var fields = line.Split(GenericIdentifiers.SEPARATOR);

            // A row with a different column count, for example a message containing a tab, ends
            // the enumeration with ArgumentException.
            if (fields.Length != Headers.Length)
            {
                throw new ArgumentException(
                    string.Format("Expected {0} columns on line {1} of file '{2}' but found {3}: {4}",
                                  Headers.Length, linenumber, Path, fields.Length, string.Join(", ", fields)));
            }
            for (int i = 0; i < Headers.Length; i++)
            {
                // If two headers share a name, the later column's value overwrites the earlier
                // one.
                result[Headers[i]] = fields[i];
            }

            return new LogEntry {LineNumber = linenumber, Fields = result};
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public List<string> ReadHeaders()
        {
            using (var stream = new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                var headerLine = reader.ReadLine();
                // Reads only the first line, separately from the Headers property; an empty file
                // gives null.
                return headerLine == null ? null : headerLine.Split(GenericIdentifiers.SEPARATOR).ToList();
            }
        }
    }
}
