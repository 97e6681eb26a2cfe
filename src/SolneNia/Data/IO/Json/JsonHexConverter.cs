/*
 * Converts uint values to and from JSON strings prefixed with "0x"; StudioNumberConverter produces
 * and parses the digits.
 */
using SolneNia.Converters;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public class JsonHexConverter : JsonConverter<uint>
    {
        public override uint Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var w = reader.GetString();
            // TrimStart strips every leading '0' and 'x', not just the prefix, so "0x00ff" reaches
            // ConvertBack as "ff".
            w = w.TrimStart('0', 'x');
            return (uint)StudioNumberConverter.ConvertBack(w, typeof(uint));
        }

        public override void Write(Utf8JsonWriter writer, uint value, JsonSerializerOptions options)
        {
            writer.WriteStringValue("0x" + StudioNumberConverter.Convert(value, typeof(uint)));
        }
    }
}
