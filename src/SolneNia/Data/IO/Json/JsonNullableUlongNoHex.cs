/*
 * Writes nullable ulong values as plain JSON numbers or null, and reads them leniently.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public class JsonNullableUlongNoHex : JsonConverter<ulong?>
    {
        public override ulong? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Any token that is not an unsigned 64-bit number reads as null instead of throwing,
            // including strings like "0x10", -1 and 1.5.
            if (reader.TokenType == JsonTokenType.Number && reader.TryGetUInt64(out var v))
                return v;
            return null;
        }

        public override void Write(Utf8JsonWriter writer, ulong? value, JsonSerializerOptions options)
        {
            if (value != null)
                writer.WriteNumberValue(value.Value);
            else
                writer.WriteNullValue();
        }
    }
}
