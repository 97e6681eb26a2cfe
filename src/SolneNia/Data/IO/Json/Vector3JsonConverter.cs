/*
 * Writes a Vector3 as a single JSON string and reads it back, with Vector3Converter doing the text
 * conversion in both directions.
 */
using SolneNia.Converters;
using System;
using System.Numerics;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public class Vector3JsonConverter : JsonConverter<Vector3>
    {
        readonly Vector3Converter c = new Vector3Converter();

        public override Vector3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Expects a string token; GetString throws InvalidOperationException for numbers,
            // arrays or objects.
            return (Vector3)c.ConvertFromString(reader.GetString());
        }

        public override void Write(Utf8JsonWriter writer, Vector3 value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(c.ConvertToString(value));
        }
    }
}
