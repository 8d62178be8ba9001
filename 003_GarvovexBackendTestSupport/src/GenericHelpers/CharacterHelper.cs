/*
 * Produces strings of accepted characters by walking one static counter up through the UTF-16 code
 * unit range and skipping code units whose Unicode category is excluded. GetNextCharacter takes
 * one character at a time from GetNextChar, and GetAllCharacters repeats that until the counter
 * nears the top of the range. All three share _currentVal, so each call carries on where the last
 * one stopped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Garvovex.Backend.Test.Support.GenericHelpers
{
    public static class CharacterHelper
    {
        /// <summary>
        /// Next code unit to try. It is set back to zero once a read finds it at or above
        /// char.MaxValue.
        /// </summary>
        private static int _currentVal;

        /// <summary>
        /// Each enumeration runs the body once and yields a single character. Skipped code units
        /// still advance the counter, so one read can move it by more than one.
        /// </summary>
        public static IEnumerable<char> GetNextChar
        {
            get
            {
                if (_currentVal >= char.MaxValue)
                {
                    ResetCounter();
                }

                var chr = (char)_currentVal++;
                while (!IsValidCharacter(chr))
                {
                    chr = (char)_currentVal++;
                }
                yield return chr;
            }
        }

        /// <summary>
        /// Only the listed categories are rejected; letters, digits, punctuation and the remaining
        /// symbol categories pass.
        /// </summary>
        private static bool IsValidCharacter(char character)
        {
            switch (Char.GetUnicodeCategory(character))
            {
                case UnicodeCategory.ModifierLetter:
                case UnicodeCategory.NonSpacingMark:
                case UnicodeCategory.EnclosingMark:

                case UnicodeCategory.SpaceSeparator:
                case UnicodeCategory.LineSeparator:
                case UnicodeCategory.ParagraphSeparator:
                case UnicodeCategory.Control:
                case UnicodeCategory.Format:
                case UnicodeCategory.Surrogate:
                case UnicodeCategory.ModifierSymbol:
                case UnicodeCategory.OtherSymbol:
                case UnicodeCategory.OtherNotAssigned:
                    return false;
            }
            return true;
        }

        private static void ResetCounter()
        {
            _currentVal = 0;
        }

        public static IEnumerable<string> GetAllCharacters(int limitNumOfChars)
        {
            int charPos;
            do
            {
                 // Taken before the string is built, from the counter as it stands. For example,
                 // counter 0 and limit 3 give 3, so the loop goes on; it ends after the string
                 // started when counter plus limit was at least 65535.
                 charPos = _currentVal + limitNumOfChars;
                yield return GetNextCharacter(limitNumOfChars);
            } while (charPos < ushort.MaxValue);
        }

        public static string GetNextCharacter(int numOfChars)
        {
            var str = new List<string>();
            for (var i = 0; i < numOfChars; i++)
            {
               str.Add(char.ToString(GetNextChar.First()));
            } 

            return string.Concat(str);
        }
    }
}
