/*
 * Provides string helpers that take 1-based positions; DbSubString clamps out-of-range start and
 * length instead of throwing.
 */
using System;

namespace VALNEVIK.Huxley.Core.Extensions
{
    public static class StringExtensions
    {
        public static int DbCharIndex(this string expressionToSearch, string expressionToFind, int startLocation = 1)
        {
            if (string.IsNullOrEmpty(expressionToSearch) || string.IsNullOrEmpty(expressionToFind))
            {
                return 0;
            }
            // IndexOf returns -1 when nothing is found, which becomes 0 here, and a hit at index 2
            // becomes 3. startLocation is 1-based, so the default of 1 searches from the first
            // character.
            return expressionToSearch.IndexOf(expressionToFind, startLocation - 1, StringComparison.Ordinal) + 1;
        }

        public static string DbSubString(this string expression, int startLocation, int length)
        {
            if (string.IsNullOrEmpty(expression) || startLocation > expression.Length)
            {
                return string.Empty;
            }
            // A start before 1 shortens the length by the positions that lie before 1. For
            // example, start -1 and length 5 on "abcdef" become start 1 and length 3, which gives
            // "abc".
            if (startLocation < 1)
            {
                length += (startLocation - 1);
                startLocation = 1;
            }
            if (length > expression.Length - startLocation + 1)
            {
                length = expression.Length - startLocation + 1;
            }
            if (length < 0)
            {
                length = 0;
            }
            return expression.Substring(startLocation - 1, length);
        }
    }
}
