/*
 * Provides JSON helpers that convert single-quoted text and clone serializer options without a
 * given converter type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    public static class JsonSerializerExtensions
    {
        public static string FixSingleQuoteJson(this string s)
        {
            // Every apostrophe is swapped, including any inside string content: {'a':'b'} becomes
            // {"a":"b"}.
            return s.Replace("'", "\"");
        }

        public static JsonSerializerOptions CopyAndRemoveConverter(
            this JsonSerializerOptions options,
            Type converterType)
        {
            var modifiedOptions = new JsonSerializerOptions(options);
            // Walking backwards lets RemoveAt run without skipping shifted entries; the match is
            // on exact type, and the caller's options stay unchanged.
            for (var i = modifiedOptions.Converters.Count - 1; i >= 0; i--)
            {
                if (modifiedOptions.Converters[i].GetType() == converterType)
                {
                    modifiedOptions.Converters.RemoveAt(i);
                }
            }

            return modifiedOptions;
        }
    }
}
