/*
 * NUnit assertion helpers that check one log field value at a time. Each Is* method takes the
 * field's text and throws an NUnit assertion failure when the text breaks that field's format;
 * otherwise it returns quietly. The methods keep no state and can be called in any order.
 * IsCommandNameValid works differently: it returns a bool from a lookup in ValidCommands instead
 * of asserting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using NUnit.Framework;
#pragma warning disable 162

namespace Garvovex.Backend.Test.Support.Logging
{
    public static class FieldFormatValidator
    {
        #region Validator Methods

        /// <summary>
        /// Exact, case-sensitive names accepted by IsCommandNameValid. A few names appear under
        /// more than one service heading, which makes no difference to List.Contains. This is a
        /// mutable static list, so a change made by one caller is seen by every caller.
        /// </summary>
        internal static List<string> ValidCommands = new List<string>() {"Start proxy",
             "Stop proxy",
             "Configure proxy",
             "Restart proxy:HandleRequest",
             "Start internal service",
             "Stop internal service",
             "Loadbalance request",
             "Get session",
             "Add session",
             "Add session:NotifyOfPostSession",
             "Delete session",
             "Open connection",
             "Close connection",
             "Create ticket",
             "Logout",
             "Login",
             "Install certificate",
             "Authenticate request",
             "Authenticate session",
             "Get user",
             "Delete user",
             "Rebind certificate",
             "Register generic callback event",

             //Engine service
             "Open app",
             "Create app",
             "Delete app",
             "Publish app",
             "Export app",
             "Import app",
             "Reload app",
             "Duplicate app",
             "Add user access",
             "Get app privilege",
             "Add app privilege",
             "Export certificates",
             "Download license",
             "Add license",
             "Server node registration",
             "Sync user directory",
             "Create engine connection",
             "Get engine connection",
             "Update engine connection",


             //Repository service
             "Start repository",
             "Stop repository",
             "Start internal service",
             "Stop internal service",
             "Check service status",
             "Loadbalance request",
             "Audit rules",

             //Engine
             "Section access",
             "Selection",

             //Mobile extension service
             "Open app",
             "Create app",
             "Delete app",
             "Publish app",
             "Export app",
             "Import app",
             "Reload app",
             "Duplicate app",

             //Atomic engine
             "Start engine"};


        /// <summary>
        /// Only the five upper-case level names pass; the match is exact, so "warn" or "Info" fail.
        /// </summary>
        internal static void IsSeverity(string value)
        {
            var correctValues = new List<string>()
                                    {
                                        "FATAL",
                                        "ERROR",
                                        "WARN",
                                        "INFO",
                                        "DEBUG"
                                    };

            Assert.IsTrue(correctValues.Contains(value), "Value '{0}' is not one of the accepted values for Severity", value);
        }

        internal static void IsSecurityClass(string value)
        {
            const string option1 = "Security";
            const string option2 = "License";
            const string option3 = "Certificate";
            const string option4 = "Selection";
            const string message = "Value: {0} doesn't contain a security class";

            // No trimming or case folding is done, so "security" or " License" fail.
            Assert.IsTrue(value == option1 || value == option2 || value == option3 || value == option4, message, value);
        }

        internal static void IsInt(string value)
        {
            try
            {
                // int.Parse uses the current culture and allows a leading sign and surrounding
                // whitespace. Any exception, including OverflowException for values outside the
                // Int32 range, becomes an assertion failure that names the value.
                int.Parse(value);
            }
            catch (Exception)
            {
                Assert.Fail("Value: {0}, in log field is not an integer.", value);
            }
        }

        internal static void IsProductVersionFormat(string value)
        {
            const string versionRegexp = @"^(?:(\d+)\.)(?:(\d+)\.)(?:(\d+)\.)(\*|\d+)$";
            var r = new Regex(versionRegexp, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
            bool res = r.IsMatch(value);
            Assert.IsTrue(res, "Value '{0}' was not a version format, it did not follow the regexp pattern '{1}' ", value, versionRegexp);
        }

        internal static void IsTimestampFormat(string value)
        {
            try
            {
                // The whole value must fit this pattern under the invariant culture, and
                // DateTimeStyles.None allows no surrounding whitespace. Any parse error becomes an
                // assertion failure.
                DateTime.ParseExact(value, "yyyyMMddTHHmmss.fffzzzz", CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
            catch (Exception)
            {
                Assert.Fail("Value: {0}, in timestamp field is not a timestamp.", value);
            }
        }


        internal static void IsCorrectHostName(string value, string hostName)
        {
            // Both sides are lower-cased with the current culture, so only case differences are
            // tolerated. A null argument throws NullReferenceException instead of failing the
            // assertion.
            Assert.AreEqual(hostName.ToLower(), value.ToLower(), "Hostname field in log file doesn't match the hostname");
        }

        internal static void IsGuid(string value)
        {
            // The empty string and the text form of Guid.Empty are rejected first, because
            // Guid.Parse would accept the latter as well formed.
            if (value == Guid.Empty.ToString() || value == string.Empty)
            {
                Assert.Fail("Value {0} is not a guid", value);
            }

            try
            {
                // Guid.Parse accepts its standard layouts, so braced or hyphen-free GUIDs also
                // pass.
                Guid.Parse(value);
            }
            catch (Exception)
            {
                Assert.Fail("Value {0} is not a guid", value);
            }
        }

        internal static void IsObjectName(string value)
        {
            Assert.IsFalse(string.IsNullOrEmpty(value), "Empty value is not allowed for ObjectName");
        }

        internal static void IsDescriptionFormat(string value)
        {
            // The value must be exactly three semicolon-free parts in this order. Command and
            // ResultText may be empty, and Result is a signed integer.
            const string descriptionPatern = @"^Command=([^;]*);Result=(-?[0-9]+);ResultText=([^;]*)$";
            var r = new Regex(descriptionPatern, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
            Assert.IsTrue(r.IsMatch(value), "value '{0}' was not a valid Description format, it did not follow the regexp pattern '{1}' ", value, descriptionPatern);


            var match = r.Match(value);
            var processResult = match.Groups[2];
            var resultText = match.Groups[3];

            var processResultInt = int.Parse(processResult.Value);
            // Result 0 and codes 200 to 299 count as success; everything else, including
            // negatives, must read as an error. Example:
            // "Command=Login;Result=401;ResultText=Error: denied" takes this branch and passes,
            // since the text contains 'error' and not 'success'. A Result too large for int makes
            // int.Parse throw OverflowException rather than an assertion failure.
            if ((processResultInt < 200 || processResultInt >= 300) && processResultInt != 0)
            {
                Assert.IsFalse(resultText.Value.ToLower().Contains("success"),
                               "value '{0}' for result text part in the field Description was not ok since the result was set to'{1}', result text should not have contained 'success' then, the Description field contained the value '{2}' ",
                                    resultText,
                                    processResult,
                                    value);

                Assert.IsTrue(resultText.Value.ToLower().Contains("error"),
                               "value '{0}' for result text part in the field Description was not ok since the result was set to'{1}', result text should have contained 'error' then, the Description field contained the value '{2}' ",
                                    resultText,
                                    processResult,
                                    value);
            }
            else
            {
                // In the success case, the lower-cased text must contain 'success' and not
                // 'error'. A text holding both words fails in either branch.
                Assert.IsFalse(resultText.Value.ToLower().Contains("error"),
                               "value '{0}' for result text part in the field Description was not ok since the result was set to'{1}', result text should not have contained 'error' then, the Description field contained the value '{2}' ",
                                    resultText,
                                    processResult,
                                    value);

                Assert.IsTrue(resultText.Value.ToLower().Contains("success"),
                               "value '{0}' for result text part in the field Description was not ok since the result was set to'{1}', result text should have contained 'success' then, the Description field contained the value '{2}' ",
                                    resultText,
                                    processResult,
                                    value);
            }
        }

        internal static void IsRequestSequenceId(string value)
        {
            // Digits, optionally followed by one dot and more digits: "12" and "12.3" pass, while
            // "12." and ".3" fail.
            var regex = new Regex(@"^[0-9]+(\.[0-9]+)?$");
            Assert.IsTrue(regex.IsMatch(value), "Value: {0}, in RequestSequenceId field is not valid.", value);
        }

        internal static void IsCommandName(string value)
        {
            // Only the substring 'undefined', in any letter case, is rejected. Empty text passes,
            // and null throws.
            Assert.IsFalse(value.ToLowerInvariant().Contains("undefined"), "Field 'command' had the value '" + value + " which is not allowed as a Command name");
        }

        internal static bool IsCommandNameValid(string commandName)
        {
            if (string.IsNullOrEmpty(commandName))
            {
                return false;
            }

            // Names starting with "Open app:" pass when text follows the first colon. "Open
            // app:Sales" passes; "Open app:" gives an empty second part and fails. Plain "Open
            // app" goes to the list lookup below.
            if (commandName.StartsWith("Open app:"))
            {
                var splittedString = commandName.Split(':');
                return splittedString.Count() > 1 && !string.IsNullOrEmpty(splittedString[1]);
            }

            // The lookup is exact and case-sensitive, so stray spaces or different casing make a
            // name invalid.
            return ValidCommands.Contains(commandName);
        }

        #endregion
    }
}
