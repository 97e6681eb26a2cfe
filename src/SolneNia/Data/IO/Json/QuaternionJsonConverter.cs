/*
 * Writes a Quaternion as a single JSON string and reads it back, with QuaternionConverter doing
 * the text conversion in both directions.
 */
using SolneNia.Converters;
using System;
using System.Numerics;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public class QuaternionJsonConverter : JsonConverter<Quaternion>
    {
        readonly QuaternionConverter c = new QuaternionConverter();

        public override Quaternion Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Expects a string token; GetString throws InvalidOperationException for numbers,
            // arrays or objects.
            return (Quaternion)c.ConvertFromString(reader.GetString());
        }

        public override void Write(Utf8JsonWriter writer, Quaternion value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(c.ConvertToString(value));
        }
    }
}
