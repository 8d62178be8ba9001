/*
 * Polls a growing tab-separated log until an expected entry appears, and checks field formats of
 * the entries found. Callers register a start-row identifier and validation keys, then call
 * CheckLogFile. It runs GetPartOfInterest to keep the entries from the first start-row match
 * onward, then ValidateLogFile to look for one entry that satisfies every key, and retries on
 * assertion failures until a deadline. _logPartOfInterest is shared state: the VerifyFormat
 * methods check it as the last GetPartOfInterest left it unless asked to refresh. The timestamp
 * helpers find the first logged stamp at or after a given moment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using NUnit.Framework;
using Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers;

namespace Garvovex.Backend.Test.Support.Logging
{
    public class LogValidator
    {
        private readonly LogReader _logReader;

        /// <summary>
        /// Holds at most one key when set through AddStartRowIdentifier; when empty, the slice
        /// starts at the first data row.
        /// </summary>
        private List<LogValidationKey> _startRowIdentifiers;
        /// <summary>
        /// Keys that a single entry must satisfy together; AddValidationPair appends to it and a
        /// successful check resets it.
        /// </summary>
        private List<LogValidationKey> _validationFieldAndValuePair;

        /// <summary>
        /// Rebuilt by every GetPartOfInterest and read by ValidateLogFile and the VerifyFormat
        /// methods.
        /// </summary>
        private List<LogEntry> _logPartOfInterest;

        private readonly string _pathToLogFile;

        /// <summary>
        /// Matches the first 19 characters of a logged timestamp, to the millisecond and without
        /// the offset.
        /// </summary>
        private const string TIME_FORMAT = "yyyyMMddTHHmmss.fff";

        public LogValidator(string pathToLogFile)
        {
            _pathToLogFile = pathToLogFile;
            _logReader = new LogReader(pathToLogFile);
            _startRowIdentifiers = new List<LogValidationKey>();
            _validationFieldAndValuePair = new List<LogValidationKey>();
            _logPartOfInterest = new List<LogEntry>();
        }

        /// <summary>
        /// Validation keys are always dropped, but the start-row identifier survives unless asked,
        /// so a test can check several entries after the same start row.
        /// </summary>
        private void ClearIdentifiers(bool clearStartRowIdentifier = false)
        {
            if (clearStartRowIdentifier)
            {
                _startRowIdentifiers = new List<LogValidationKey>();
            }
            _validationFieldAndValuePair = new List<LogValidationKey>();
        }

        public void AddStartRowIdentifier(string field, string value)
        {
            // Replaces rather than appends, so only the latest start-row identifier is used.
            _startRowIdentifiers = new List<LogValidationKey>() {new LogValidationKey(field, value)};
        }

        public void AddValidationPair(string field, string value)
        {
            _validationFieldAndValuePair.Add(new LogValidationKey(field, value));
        }

        public void AddValidationPair(string field, string value, bool partialMatch)
        {
            _validationFieldAndValuePair.Add(new LogValidationKey(field, value, partialMatch));
        }

        public void AddValidationPair(string field, string value, Regex regex)
        {
            _validationFieldAndValuePair.Add(new LogValidationKey(field, value, regex));
        }

        public void VerifyLogLevel(string logLevel)
        {
            // The pair is appended to any keys already registered, so one entry must match them
            // all at once.
            AddValidationPair(GenericIdentifiers.MESSAGE_FIELD, "The log level is set to " + logLevel);
            Assert.IsTrue(LogFileExists(), "Log file {0} doesn't exist", _pathToLogFile);
            CheckLogFile(GenericIdentifiers.DEFAULT_WAIT_TIME_IN_S, clearStartRowIdentifier: false);
        }

        public void CheckLogFile(int timeoutInS = 0, bool clearStartRowIdentifier = false)
        {
            // The deadline uses the local clock. A timeout of 30 gives attempts at about 0, 5, 10,
            // 15, 20 and 25 seconds, and one last attempt at about 30 after the loop.
            var stopWatchTimer = DateTime.Now.AddSeconds(timeoutInS);

            if (timeoutInS > 0)
            {
                while (DateTime.Now < stopWatchTimer)
                {
                    try
                    {
                        // Every attempt rereads the file and rebuilds the slice, picking up lines
                        // written since the previous try.
                        GetPartOfInterest();
                        ValidateLogFile();
                        // Called with the caller's flag, so a success inside the loop clears
                        // start-row identifiers only on request.
                        ClearIdentifiers(clearStartRowIdentifier);
                        return;
                    }
                    catch (AssertionException)
                    {
                        //we've more than 1 row in the log but we still did not find the expected one
                        Thread.Sleep(5000);
                    }
                    catch (FileNotFoundException)
                    {
                        // A missing file is retried the same way; other exceptions, such as
                        // ArgumentException from a malformed row, escape at once.
                        Thread.Sleep(5000);
                    }
                }
            }

            // Reached when the timeout is 0 or the loop has run out. Here failures propagate to
            // the caller, and the keys stay registered because ClearIdentifiers is not reached.
            GetPartOfInterest();
            ValidateLogFile();
            ClearIdentifiers(clearStartRowIdentifier);
        }

        public List<LogEntry> GetPartOfInterest()
        {
            _logPartOfInterest = new List<LogEntry>();
            int? startRow = null;
            using (var enumerator = _logReader.GetEnumerator())
                for (var index = 1; enumerator.MoveNext(); index++)
                {
                    LogEntry entry = enumerator.Current;

                    // Start-row keys use exact equality only, and with no identifiers the first
                    // row starts the slice. startRow is never reset once set, so the matching row
                    // and every later row are kept.
                    if (!startRow.HasValue && (_startRowIdentifiers.Count == 0 || LogEntryContainsIdentifiers(entry, _startRowIdentifiers)))
                    {
                        startRow = index;
                    }

                    if (startRow.HasValue)
                    {
                        _logPartOfInterest.Add(entry);
                    }
                }
            return _logPartOfInterest;
        }

        private void ValidateLogFile()
        {
            // An empty slice means either an empty file or no row matching the start identifier;
            // both report the start-row message.
            if (_logPartOfInterest.Count > 0)
            {
                if (!VerifyThatLogEntryExists(_logPartOfInterest, _validationFieldAndValuePair))
                {
                    // The message lists each key's field and text, so a regex key shows its text
                    // rather than its pattern.
                    var expectedRowValues = _validationFieldAndValuePair
                        .Aggregate(string.Empty, (current, keyValuePair) => current +
                            " Field '" + keyValuePair.KeyValuePair.Key + "' with value '" + keyValuePair.KeyValuePair.Value + "' ");
                    throw new AssertionException(string.Format("Could not find expected log entry '{0}' in file '{1}'", expectedRowValues, _pathToLogFile));
                }
            }
            else
            {
                var startIdentifiers = _startRowIdentifiers
                    .Aggregate(string.Empty, (current, identifier) =>
                        current + string.Format("key '{0}' with value: '{1}'", identifier.KeyValuePair.Key, identifier.KeyValuePair.Value));
                throw new AssertionException(string.Format("Could could not find a start line row in file '{0} was looking for row with identifier(s): {1} ",
                    _pathToLogFile, startIdentifiers));
            }
        }

        private bool LogEntryContainsIdentifiers(LogEntry entry, IEnumerable<LogValidationKey> validationKeys)
        {
            return validationKeys.All(valKey => LogEntryContainsIdentifier(entry, valKey.KeyValuePair));
        }

        private bool LogEntryContainsIdentifier(LogEntry entry, KeyValuePair<string, string> keyValuePair)
        {
            // Indexing throws KeyNotFoundException if the log has no column with this name.
            if ((entry.Fields[keyValuePair.Key]) == keyValuePair.Value)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true when the log file exists, also waits 30 s for it to come up
        /// </summary>
        public bool LogFileExists(int waitTimeStartup = 30)
        {
            // Checks once a second, so the default makes up to 30 checks over about 30 seconds;
            // with 0 it returns false without checking.
            for (int i = 0; i < waitTimeStartup; i++)
            {
                if (File.Exists(_pathToLogFile))
                    return true;

                Thread.Sleep(1000);
            }

            return false;
        }

        public void VerifyHeaders(List<string> expectedHeaders, int waitTimeStartup = 30)
        {
            // Reads the header line straight from the file as it is now; a missing file throws
            // FileNotFoundException and an empty one gives null.
            var actualHeaders = _logReader.ReadHeaders();
            // NUnit compares the two lists element by element, so both the order and the count of
            // headers matter.
            Assert.AreEqual(expectedHeaders, actualHeaders, "Headers in " + _pathToLogFile + " are not correct");
        }

        public bool VerifyThatLogEntryExists(IEnumerable<LogEntry> logEntries,
                                                     List<LogValidationKey> fieldsAndValuesToCompareWithEntries)
        {
            // allPairsFound is not reset between entries, so the decision rests on the current
            // entry having no mismatch. Example with keys A and B: an entry matching only A sets
            // foundACaseWithoutMatch and is skipped, and a later entry matching both returns true.
            // With no keys the flag never becomes true and the result is false.
            var allPairsFound = false;
            foreach (var logEntry in logEntries)
            {
                var foundACaseWithoutMatch = false;
                // Every key is evaluated even after a mismatch, so a key naming an absent column
                // throws on the first entry checked.
                foreach (var logValidationKey in fieldsAndValuesToCompareWithEntries)
                {
                    if (!MatchValidationKey(logEntry, logValidationKey))
                    {
                        foundACaseWithoutMatch = true;
                    }
                    else
                    {
                        allPairsFound = true;
                    }
                }
                if (allPairsFound && !foundACaseWithoutMatch)
                {
                    //'allPairsFound only only be set if the valKey.Value yielded true on the log entry
                    //if not we don't have a matching row yet and we continue searching for it
                    return true;
                }
            }
            return false;
        }

        private bool MatchValidationKey(LogEntry logEntry, LogValidationKey logValidationKey)
        {
            var validationKeyAsString = logEntry.Fields[logValidationKey.KeyValuePair.Key];

            // The branch order sets precedence: exact equality when neither option is set, then
            // PartialMatch, so a key carrying both uses the substring test and ignores the regex.
            if (logValidationKey.RegexExp == null && !logValidationKey.PartialMatch)
            {
                return validationKeyAsString == logValidationKey.KeyValuePair.Value;
            }
            else if (logValidationKey.PartialMatch)
            {
                // string.Contains compares ordinally and case-sensitively, and an empty expected
                // text matches any value.
                return validationKeyAsString.Contains(logValidationKey.KeyValuePair.Value);
            }
            else if (logValidationKey.RegexExp != null)
            {
                // An unanchored pattern may match anywhere in the value; the key's text plays no
                // part here.
                return logValidationKey.RegexExp.IsMatch(validationKeyAsString);
            }

            return false;
        }

        public string GetClosestLargerTimeStamp(string fieldName, DateTime dateTime, int timeoutInMs = 0)
        {
            // The deadline is checked only between 5-second sleeps, so the wait can exceed
            // timeoutInMs by up to 5 seconds; with 0 the file is scanned once.
            var stopWatchTimer = DateTime.Now.AddMilliseconds(timeoutInMs);
            string result;

            if (timeoutInMs > 0)
            {
                result = ClosestLargerOrEqualTimeStamp(fieldName, dateTime);
                while (string.IsNullOrEmpty(result) && DateTime.Now < stopWatchTimer)
                {
                    Thread.Sleep(5000);
                    result = ClosestLargerOrEqualTimeStamp(fieldName, dateTime);
                }
            }
            else
            {
                result = ClosestLargerOrEqualTimeStamp(fieldName, dateTime);
            }

            if (string.IsNullOrEmpty(result))
            {
                // Assert.Fail throws, so the return below is reached only with a non-empty result,
                // which is the raw timestamp text from the log.
                Assert.Fail(
                    "Could could not find a closest larger timestamp {0} in field {1}, was looking in file {2} , thus timestamp is needed to figure out from which row comparison should be made from. (it's possible to leave this part out and compare the whole log file instead.)",
                    ConvertDateTimeToIso8601(dateTime), fieldName, _pathToLogFile);
            }
            return result;
        }

        private string ClosestLargerOrEqualTimeStamp(string fieldName, DateTime dateTimeToCompareWith)
        {
            // Scans the whole file from its first entry, not the current slice, and returns the
            // first stamp at or after the target; that stamp is the closest one when stamps rise
            // down the file.
            using (var enumerator = _logReader.GetEnumerator())
                while (enumerator.MoveNext())
                {
                    LogEntry entry = enumerator.Current;
                    var currentTimestampString = entry.Fields[fieldName];
                    var currentTimestamp = ConvertIso8601StringToDateTimeUtc(currentTimestampString);

                    //'dateTimeToCompareWith' is calculated with DateTime.Now.AddSeconds(numberOfSeconds) giving us a time in local time
                    //the closest timeStamp in the log entry is logged in Utc. This need to be take into account in order to be able to compare
                    //the the two timestamps correctly.
                    var utcTimeStamp = dateTimeToCompareWith.ToUniversalTime();
                    // A millisecond is 10000 ticks, so the remainder drops finer precision: a
                    // target of 10:00:00.1234567 becomes 10:00:00.123, and a log stamp of exactly
                    // .123 counts as equal.
                    var utcTimeStampWithoutTicksBelowOneMillisecond =
                        utcTimeStamp.AddTicks(-(utcTimeStamp.Ticks % 10000));

                    if (currentTimestamp >= utcTimeStampWithoutTicksBelowOneMillisecond)
                    {
                        return currentTimestampString;
                    }
                }
            return null;
        }

        public static string ConvertDateTimeToIso8601(DateTime date)
        {
            // The invariant round trip keeps only whole seconds because its default pattern has no
            // fraction, so .fff always prints 000. The reparsed value has no kind, so zzz writes
            // the local zone's offset in +hh:mm form.
            var invariantCulture = date.ToString(CultureInfo.InvariantCulture);
            return
                DateTime.Parse(invariantCulture, CultureInfo.InvariantCulture)
                    .ToString("yyyyMMddTHHmmss.fffzzz", CultureInfo.InvariantCulture);
        }

        public static DateTime ConvertIso8601StringToDateTimeUtc(string dateString)
        {
            // A stamp shorter than 20 characters makes the Substring at index 20 below throw
            // ArgumentOutOfRangeException, so an offset must follow the 19-character local part.
            var datePart = dateString.Substring(0, 19);//Gets ISO8601
            var secondPartOfData = dateString.Substring(19, dateString.Length - 19);//strips away ISO8601
            var dateOut = new DateTime(0, DateTimeKind.Utc);
            // If the local part does not fit TIME_FORMAT, TryParseExact sets dateOut to
            // DateTime.MinValue and raises no error.
            DateTime.TryParseExact(
                datePart,
                TIME_FORMAT,
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out dateOut);


            // Index 20 skips the sign at index 19, so +0200 leaves 0200; an offset written as
            // +02:00 is five characters long and is left unapplied by both branches below.
            var timeOffSetPart = dateString
                .Substring(20, dateString.Length - 20); // removes the timestamp and the '+'/'-'
            if (secondPartOfData.Contains("+")) //this means UTC -X hours forward
            {
                DateTime timeOut;
                if (timeOffSetPart.Length == 4) // move back hh:mm
                {
                    DateTime.TryParseExact(timeOffSetPart,
                        "HHmm",
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.None,
                        out timeOut);
                    // A positive offset is subtracted to reach UTC: a stamp ending
                    // T120000.000+0200 becomes 10:00:00.
                    dateOut = dateOut.AddHours(-timeOut.Hour);
                    dateOut = dateOut.AddMinutes(-timeOut.Minute);
                }
            }
            if (secondPartOfData.Contains("-")) //UTC + X hours forward
            {
                if (timeOffSetPart.Length == 4) // move forward hh:mm
                {
                    DateTime timeOut;

                    DateTime.TryParseExact(timeOffSetPart,
                        "HHmm",
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.None,
                        out timeOut);
                    // A negative offset is added: a stamp ending T120000.000-0130 becomes
                    // 13:30:00.
                    dateOut = dateOut.AddHours(timeOut.Hour);
                    dateOut = dateOut.AddMinutes(timeOut.Minute);
                }
            }

            return dateOut;
        }

        public void VerifyFormatAuditActivity(string computerName, bool getPartOfInterest = false)
        {
            // Without the flag, the slice from the last GetPartOfInterest or CheckLogFile is
            // checked, and an empty slice passes with no assertions. Each check fails on the first
            // bad field, which leaves the rest of that entry and all later entries unchecked.
            if (getPartOfInterest) GetPartOfInterest();
            foreach (LogEntry logEntry in _logPartOfInterest)
            {
                logEntry.IsSequence(GenericIdentifiers.SEQUENCE_FIELD);
                logEntry.IsProductVersion(GenericIdentifiers.PRODUCT_VERSION_FIELD);
                logEntry.IsTimestamp(GenericIdentifiers.TIMESTAMP_FIELD);
                logEntry.IsHostName(GenericIdentifiers.HOSTNAME_FIELD, computerName);
                logEntry.IsId(GenericIdentifiers.ID_FIELD);
                logEntry.IsDescriptionFormat(GenericIdentifiers.DESCRIPTION_FIELD);
                logEntry.IsProxySessionId(GenericIdentifiers.PROXY_SESSION_ID_FIELD);
                logEntry.IsProxyPackageId(GenericIdentifiers.PROXY_PACKAGE_ID_FIELD);
                logEntry.IsRequestSequenceId(GenericIdentifiers.REQUEST_SEQUENCE_ID_FIELD);
                logEntry.IsUserDirectory(GenericIdentifiers.USER_DIRECTORY_FIELD);
                logEntry.IsUserId(GenericIdentifiers.USER_ID_FIELD);
                logEntry.IsObjectId(GenericIdentifiers.OBJECT_ID_FIELD);
                logEntry.IsObjectName(GenericIdentifiers.OBJECT_NAME_FIELD);
                logEntry.IsService(GenericIdentifiers.SERVICE_FIELD);
                logEntry.IsOrigin(GenericIdentifiers.ORIGIN_FIELD);
                logEntry.IsContext(GenericIdentifiers.CONTEXT_FIELD);
                logEntry.IsCommand(GenericIdentifiers.COMMAND_FIELD);
                logEntry.IsResult(GenericIdentifiers.RESULT_FIELD);
                logEntry.IsMessage(GenericIdentifiers.MESSAGE_FIELD);
                logEntry.IsId2(GenericIdentifiers.ID2_FIELD);
            }
        }

        public void VerifyFormatAuditSecurity(string computerName, bool getPartOfInterest = false)
        {
            if (getPartOfInterest) GetPartOfInterest();
            foreach (LogEntry logEntry in _logPartOfInterest)
            {
                logEntry.IsSequence(GenericIdentifiers.SEQUENCE_FIELD);
                logEntry.IsProductVersion(GenericIdentifiers.PRODUCT_VERSION_FIELD);
                logEntry.IsTimestamp(GenericIdentifiers.TIMESTAMP_FIELD);
                logEntry.IsHostName(GenericIdentifiers.HOSTNAME_FIELD, computerName);
                logEntry.IsId(GenericIdentifiers.ID_FIELD);
                logEntry.IsDescriptionFormat(GenericIdentifiers.DESCRIPTION_FIELD);
                logEntry.IsProxySessionId(GenericIdentifiers.PROXY_SESSION_ID_FIELD);
                logEntry.IsRequestSequenceId(GenericIdentifiers.REQUEST_SEQUENCE_ID_FIELD);
                logEntry.IsUserDirectory(GenericIdentifiers.USER_DIRECTORY_FIELD);
                logEntry.IsUserId(GenericIdentifiers.USER_ID_FIELD);
                logEntry.IsObjectId(GenericIdentifiers.OBJECT_ID_FIELD);
                logEntry.IsObjectName(GenericIdentifiers.OBJECT_NAME_FIELD);
                // Unlike the activity check, this variant asserts SecurityClass, ClientHostAddress
                // and Checksum instead of ProxyPackageId, Origin and Id2.
                logEntry.IsSecurityClass(GenericIdentifiers.SECURITY_CLASS_FIELD);
                logEntry.IsClientHostAddress(GenericIdentifiers.CLIENT_HOST_ADDRESS_FIELD);
                logEntry.IsService(GenericIdentifiers.SERVICE_FIELD);
                logEntry.IsContext(GenericIdentifiers.CONTEXT_FIELD);
                logEntry.IsCommand(GenericIdentifiers.COMMAND_FIELD);
                logEntry.IsResult(GenericIdentifiers.RESULT_FIELD);
                logEntry.IsMessage(GenericIdentifiers.MESSAGE_FIELD);
                logEntry.IsChecksum(GenericIdentifiers.CHECKSUM_FIELD);
            }
        }

        public void VerifyFormatService(string computerName, bool getPartOfInterest = false)
        {
            if (getPartOfInterest) GetPartOfInterest();
            foreach (LogEntry logEntry in _logPartOfInterest)
            {
                logEntry.IsSequence(GenericIdentifiers.SEQUENCE_FIELD);
                logEntry.IsProductVersion(GenericIdentifiers.PRODUCT_VERSION_FIELD);
                logEntry.IsTimestamp(GenericIdentifiers.TIMESTAMP_FIELD);
                // Only this variant checks Severity; its other fields match
                // VerifyFormatAuditActivity.
                logEntry.IsSeverity(GenericIdentifiers.SEVERITY_FIELD);
                logEntry.IsHostName(GenericIdentifiers.HOSTNAME_FIELD, computerName);
                logEntry.IsId(GenericIdentifiers.ID_FIELD);
                logEntry.IsDescriptionFormat(GenericIdentifiers.DESCRIPTION_FIELD);
                logEntry.IsProxySessionId(GenericIdentifiers.PROXY_SESSION_ID_FIELD);
                logEntry.IsProxyPackageId(GenericIdentifiers.PROXY_PACKAGE_ID_FIELD);
                logEntry.IsRequestSequenceId(GenericIdentifiers.REQUEST_SEQUENCE_ID_FIELD);
                logEntry.IsUserDirectory(GenericIdentifiers.USER_DIRECTORY_FIELD);
                logEntry.IsUserId(GenericIdentifiers.USER_ID_FIELD);
                logEntry.IsObjectId(GenericIdentifiers.OBJECT_ID_FIELD);
                logEntry.IsObjectName(GenericIdentifiers.OBJECT_NAME_FIELD);
                logEntry.IsService(GenericIdentifiers.SERVICE_FIELD);
                logEntry.IsOrigin(GenericIdentifiers.ORIGIN_FIELD);
                logEntry.IsContext(GenericIdentifiers.CONTEXT_FIELD);
                logEntry.IsCommand(GenericIdentifiers.COMMAND_FIELD);
                logEntry.IsResult(GenericIdentifiers.RESULT_FIELD);
                logEntry.IsMessage(GenericIdentifiers.MESSAGE_FIELD);
                logEntry.IsId2(GenericIdentifiers.ID2_FIELD);
            }
        }

        public static void VerifyNbrOfRolledLogFiles(string logFolder, int currentNbrOfRolledLogs,
            int expectedNbrOfRolledLogs)
        {
            // An expected count of 0 skips the check entirely.
            if (expectedNbrOfRolledLogs != 0)
            {
                bool foundNumberOfExpectedLogs = false;
                int rolledNbrOflogs = 0;
                // Up to 30 polls 500 ms apart, about 15 seconds; a missing folder just waits for
                // the next poll.
                for (int i = 0; i < GenericIdentifiers.DEFAULT_WAIT_TIME_IN_S; i++)
                {
                    if (Directory.Exists(logFolder))
                    {
                        // Compares the file count minus expectedNbrOfRolledLogs: with 5 files and
                        // an expected value of 3, the result 2 passes only when
                        // currentNbrOfRolledLogs is 2.
                        rolledNbrOflogs = Directory.GetFiles(logFolder).Length - expectedNbrOfRolledLogs;
                        if (rolledNbrOflogs == currentNbrOfRolledLogs)
                        {
                            foundNumberOfExpectedLogs = true;
                            break;
                        }
                    }
                    System.Threading.Thread.Sleep(500);
                }
                // On failure the message reports the last computed difference, or 0 if the folder
                // never appeared.
                Assert.IsTrue(foundNumberOfExpectedLogs,
                    "Not correct number of rolled log files. {0} rolled when {1} was expected.", rolledNbrOflogs,
                    currentNbrOfRolledLogs);
            }
        }
    }
}
