/*
 * Describes one expected field value: a header name, a text, and an optional regex or substring
 * flag. LogValidator compares by exact equality by default. PartialMatch switches to a substring
 * test and takes precedence over a regex, and a regex alone is matched otherwise. With a regex the
 * text is not compared and only appears in failure messages.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Garvovex.Backend.Test.Support.Logging
{
    public class LogValidationKey
    {
        /// <summary>
        /// Start-row matching in LogValidator reads only this pair and ignores RegexExp and
        /// PartialMatch.
        /// </summary>
        public KeyValuePair<string, string> KeyValuePair { get; set; }
        public Regex RegexExp { get; set; }
        public bool PartialMatch { get; set; }

        public LogValidationKey(KeyValuePair<string, string> keyValuePair, Regex regExp, bool partialMatch = false)
        {
            KeyValuePair = keyValuePair;
            RegexExp = regExp;
            PartialMatch = partialMatch;
        }

        public LogValidationKey(KeyValuePair<string, string> keyValuePair) : this(keyValuePair, null, false)
        {
        }

        public LogValidationKey(string field, string value) : this(new KeyValuePair<string, string>(field, value))
        {
        }

        public LogValidationKey(string field, string value, bool partialMatch) :
            this(new KeyValuePair<string, string>(field, value), null, partialMatch)
        {
        }

        public LogValidationKey(string field, string value, Regex regExp) :
            this(new KeyValuePair<string, string>(field, value), regExp, false)
        {
        }
    }
}
