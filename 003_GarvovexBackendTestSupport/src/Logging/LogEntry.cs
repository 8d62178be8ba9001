/*
 * Wraps one parsed data row as a header-to-value dictionary and offers NUnit assertions on named
 * fields. Each Is check first confirms the field is present through Assert.Fail, which throws
 * AssertionException, so the later dictionary lookup never runs on a missing key. Many checks then
 * hand the value to FieldFormatValidator. Some exempt placeholder values such as "0" first, some
 * stop at presence, and IsCommandUseCaseNameValid reports a rejected value instead of asserting.
 * LogValidator's VerifyFormat methods call these checks field by field on every entry in its
 * slice.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using Garvovex.Backend.Test.Support.Logging.FieldValueIdentifiers;

namespace Garvovex.Backend.Test.Support.Logging
{
    public class LogEntry
    {
        /// <summary>
        /// Counts data rows from 1, excluding the header, as set by LogReader, so LineNumber 1 sits
        /// on the file's second physical line.
        /// </summary>
        public long LineNumber { get; set; }
        public IDictionary<string, string> Fields { get; set; }

        public override string ToString()
        {
            // Doubled braces print literal { and }, and each pair joins as [key, value], so a row
            // with Id=7 and Level=2 prints Fields: {[Id, 7],[Level, 2]} in dictionary order.
            return string.Format("LineNumber: {0}, Fields: {{{1}}}", LineNumber, string.Join(",", Fields));
        }

        public void AssertFieldExists(string fieldName)
        {
            if (!Fields.ContainsKey(fieldName))
            {
                Assert.Fail("Line {0}: missing field {1}", LineNumber, fieldName);
            }
        }

        /// <summary>
        /// Runs condition on the raw value and ignores its return value. Any exception it throws,
        /// such as a FormatException from a parser, becomes an assertion failure naming the line,
        /// field and value.
        /// </summary>
        public void AssertFieldFormat(string fieldName, Action<string> condition)
        {
            if (!Fields.ContainsKey(fieldName))
            {
                Assert.Fail("Line {0}: missing field {1}", LineNumber, fieldName);
            }
            try
            {
                condition(Fields[fieldName]);
            }
            catch (Exception ex)
            {
                Assert.Fail("Line {0}, field [{1}: {2}]: {3}", LineNumber, fieldName, Fields[fieldName], ex.Message);
            }
        }


        public void IsTimestamp(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsTimestampFormat(Fields[fieldName]);
        }

        internal void IsInt(string fieldName)
        {
            // int.Parse also rejects values outside the Int32 range, so "2147483648" fails here.
            AssertFieldFormat(fieldName, s => int.Parse(s));
        }

        public void IsGuid(string fieldName)
        {
            // Guid.Parse runs first, so an unparsable value fails with the line and value in the
            // message before FieldFormatValidator sees it.
            AssertFieldFormat(fieldName, s => Guid.Parse(s));
            FieldFormatValidator.IsGuid(Fields[fieldName]);
        }

        public void IsSeverity(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsSeverity(Fields[fieldName]);
        }

        public void IsSequence(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsInt(Fields[fieldName]);
        }

        public void IsId(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsGuid(Fields[fieldName]);
        }

        public void IsId2(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsGuid(Fields[fieldName]);
        }

        public void IsProductVersion(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsProductVersionFormat(Fields[fieldName]);
        }

        public void IsHostName(string fieldName, string hostName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsCorrectHostName(Fields[fieldName], hostName);
        }

        /// <summary>
        /// This field, like Origin, Checksum, Message, UserDirectory, UserId, Service, Context and
        /// EngineVersion, has only its presence asserted, so any value passes, even an empty one.
        /// </summary>
        public void IsClientHostAddress(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        public void IsOrigin(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        public void IsChecksum(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        public void IsMessage(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        internal void ProxyPackageId(string fieldName)
        {
            AssertFieldExists(fieldName);
            // IsGuid repeats the presence check and then requires a parsable GUID, with no
            // exemption for "0" as in IsProxyPackageId.
            this.IsGuid(fieldName);
        }

        public void IsRequestSequenceId(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsRequestSequenceId(Fields[fieldName]);
        }

        public void IsUserDirectory(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        public void IsUserId(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        public void IsObjectName(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsObjectName(Fields[fieldName]);
        }

        public void IsService(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        public void IsContext(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        /// <summary>
        /// Returns an item with the value and line number when
        /// FieldFormatValidator.IsCommandNameValid returns false, and null otherwise, so a caller
        /// can collect every offending row instead of stopping at the first.
        /// </summary>
        internal LogEntryItem IsCommandUseCaseNameValid(string fieldName)
        {
            AssertFieldExists(fieldName);
            if(!FieldFormatValidator.IsCommandNameValid(Fields[fieldName]))
            {
                return new LogEntryItem(Fields[fieldName], LineNumber);
            }

            return null;
        }

        public void IsCommand(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsCommandName(Fields[fieldName]);
        }


        public void IsResult(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsInt(Fields[fieldName]);
        }

        public void IsProxySessionId(string fieldName)
        {
            AssertFieldExists(fieldName);
            // Only a value of exactly "0" skips the GUID check; any other value, empty included,
            // goes to FieldFormatValidator.IsGuid.
            if (!((Fields[fieldName]) == "0"))
            {
                FieldFormatValidator.IsGuid(Fields[fieldName]);
            }
        }

        public void IsObjectId(string fieldName)
        {
            AssertFieldExists(fieldName);
            // Four literal placeholders skip the GUID check. The comparison is exact and
            // case-sensitive, so "n/a" is still validated as a GUID.
            if (!((Fields[fieldName]) == "N/A" || (Fields[fieldName]) == "0" ||
                (Fields[fieldName]) == "NonExistingTargetAppId" || (Fields[fieldName]) == "NonExistingSrcAppId"))
            {
                FieldFormatValidator.IsGuid(Fields[fieldName]);
            }
        }

        internal void IsEngineVersion(string fieldName)
        {
            AssertFieldExists(fieldName);
        }

        public void IsSecurityClass(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsSecurityClass(Fields[fieldName]);
        }

        public void IsProxyPackageId(string fieldName)
        {
            AssertFieldExists(fieldName);
            if (!((Fields[fieldName]) == "0"))
            {
                FieldFormatValidator.IsGuid(Fields[fieldName]);
            }
        }

        internal void IsDescriptionFormatForEngine(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsDescriptionFormat(Fields[fieldName]);
        }

        public void IsDescriptionFormat(string fieldName)
        {
            AssertFieldExists(fieldName);
            FieldFormatValidator.IsDescriptionFormat(Fields[fieldName]);
        }

        /// <summary>
        /// Unlike the Is checks, this makes no presence assertion, so an absent name throws
        /// KeyNotFoundException rather than failing through NUnit.
        /// </summary>
        public string GetValue(string fieldName)
        {
            return Fields[fieldName];
        }
    }
}
