using System;

namespace SolneNia.Util
{
    public static class StringUtil
    {
        /// <summary>
        /// Splits only on spaces and tabs, not on newlines; runs of separators give no empty
        /// entries.
        /// </summary>
        public static string[] SplitOnWhitespace(this string s)
        {
            return s.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Puts a space before each word that starts with a capital, e.g. "CASPartType" gives
        /// "CAS Part Type".
        /// </summary>
        public static string SplitCamelCase(this string s)
        {
            return System.Text.RegularExpressions.Regex.Replace(s, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }
    }
}
