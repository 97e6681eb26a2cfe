using System;

namespace SolneNia.Shared.Util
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
    }
}
