/*
 * Writes a Matrix4x4 as a single JSON string and reads it back, with Matrix4x4Converter doing the
 * text conversion in both directions.
 */
using SolneNia.Converters;
using System;
using System.Numerics;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public class Matrix4x4JsonConverter : JsonConverter<Matrix4x4>
    {
        readonly Matrix4x4Converter c = new Matrix4x4Converter();

        /// <summary>
        /// Accepts exactly Matrix4x4 and no other type.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Matrix4x4);
        }

        public override Matrix4x4 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Expects a string token; GetString throws InvalidOperationException for numbers,
            // arrays or objects.
            return (Matrix4x4)c.ConvertFromString(reader.GetString());
        }

        public override void Write(Utf8JsonWriter writer, Matrix4x4 value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(c.ConvertToString(value));
        }
    }
}
