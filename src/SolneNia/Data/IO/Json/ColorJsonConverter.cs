/*
 * Writes a Color as a JSON string of "#" and eight uppercase hex digits of its ARGB value, so
 * 0xFF336699 becomes "#FF336699".
 */
using SolneNia.Data.IO.Core.Geometry;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    internal partial class ColorJsonConverter : JsonConverter<Color>
    {
        public override void Write(Utf8JsonWriter writer, Color value, JsonSerializerOptions options)
        {
            JsonSerializer.Serialize(writer, "#" + value.ToArgb().ToString("X8"));
        }
    }
}
