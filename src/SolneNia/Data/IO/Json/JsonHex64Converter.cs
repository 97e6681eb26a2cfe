/*
 * Converts ulong values to and from JSON strings prefixed with "0x"; StudioNumberConverter
 * produces and parses the digits.
 */
using SolneNia.Converters;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public class JsonHex64Converter : JsonConverter<ulong>
    {
        public override ulong Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var w = reader.GetString();
            // TrimStart strips every leading '0' and 'x', not just the prefix, so "0x00ff" reaches
            // ConvertBack as "ff".
            w = w.TrimStart('0', 'x');
            return (ulong)StudioNumberConverter.ConvertBack(w, typeof(ulong));
        }

        public override void Write(Utf8JsonWriter writer, ulong value, JsonSerializerOptions options)
        {
            writer.WriteStringValue("0x" + StudioNumberConverter.Convert(value, typeof(ulong)));
        }
    }
}
