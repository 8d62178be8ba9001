/*
 * Builds a small tab-separated service log in a temp file, with a header row from
 * SERVICE_LOG_HEADERS followed by two rows, and drives LogValidator over it. The second row copies
 * the first but has sequence 2 and severity VERBOSE, so format checks from sequence 1 fail on that
 * one field, reported through an NUnit AssertionException. The second test converts compact ISO
 * 8601 timestamps to UTC by subtracting their offset.
 */
using System;
using System.IO;
using System.Linq;
using Garvovex.Backend.Test.Support.Logging;
using Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers;
using NUnit.Framework;
using Xunit;
using Assert = Xunit.Assert;

namespace Garvovex.Backend.Test.Support.Tests
{
    public class LogValidatorTests
    {
        [Fact]
        public void AServiceLogIsValidatedAndItsOneBadFieldReported()
        {
            var path = Path.GetTempFileName();
            try
            {
                // Fields follow the header order; index 0 holds the sequence and index 3 the
                // severity, the two fields the bad row changes.
                var row = new[] { "1", "14.2.3.0", "20240101T120000.123+0100", "INFO", "node1", Guid.NewGuid().ToString(), "Command=Start repository;Result=0;ResultText=Success",
                    "0", "0", "0", "INTERNAL", "sa_repository", "N/A", "Not available", "Repository", "Repository", "", "Start repository", "0", "The log level is set to Info", Guid.NewGuid().ToString() };
                var bad = row.ToArray();
                bad[0] = "2";
                bad[3] = "VERBOSE";
                File.WriteAllLines(path, new[] { RepositoryIdentifiers.SERVICE_LOG_HEADERS.ToArray(), row, bad }.Select(x => string.Join("\t", x)));
                var validator = new LogValidator(path);

                validator.VerifyHeaders(RepositoryIdentifiers.SERVICE_LOG_HEADERS);
                validator.AddStartRowIdentifier(GenericIdentifiers.SEQUENCE_FIELD, "1");
                validator.VerifyLogLevel("Info");
                var failure = Assert.Throws<AssertionException>(() => validator.VerifyFormatService("node1", true));

                Assert.Contains("'VERBOSE'", failure.Message);
                Assert.Contains(GenericIdentifiers.SEVERITY_FIELD, failure.Message);
                Assert.Equal(3, new Logfile(path, true).LastLineNumberThatContains("VERBOSE"));

                // A check that is asked to clear the marker clears it also when it succeeds while polling.
                validator.AddStartRowIdentifier(GenericIdentifiers.SEQUENCE_FIELD, "2");
                validator.AddValidationPair(GenericIdentifiers.SEQUENCE_FIELD, "2");
                // Polls for the row with sequence 2, passing 5 as its limit, and asks for the
                // start marker to be cleared.
                validator.CheckLogFile(5, clearStartRowIdentifier: true);
                validator.AddValidationPair(GenericIdentifiers.SEQUENCE_FIELD, "1");
                // Finding sequence 1 here depends on the marker set to 2 being gone.
                validator.CheckLogFile();
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Iso8601TimestampsAreShiftedByTheirOffsetToUtc()
        {
            Assert.Equal(new DateTime(2024, 1, 1, 10, 0, 0, 123), LogValidator.ConvertIso8601StringToDateTimeUtc("20240101T120000.123+0200"));
            // -0130 adds an hour and a half, so 12:00 becomes 13:30 UTC.
            Assert.Equal(new DateTime(2024, 1, 1, 13, 30, 0), LogValidator.ConvertIso8601StringToDateTimeUtc("20240101T120000.000-0130"));
            // An offset of +01 with no minutes is read as one hour.
            Assert.Equal(new DateTime(2024, 1, 1, 12, 0, 0), LogValidator.ConvertIso8601StringToDateTimeUtc("20240101T120000.000+01"));
        }
    }
}
