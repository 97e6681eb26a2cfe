/*
 * Writes only the inner Value of ShaderData. The options passed in are ignored, so the value uses
 * the compact converter set, which lacks InlineSerializer converters.
 */
using SolneNia.Data.IO.Material;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    internal partial class ShaderDataJsonConverter : JsonConverter<ShaderData>
    {
        public override void Write(Utf8JsonWriter writer, ShaderData value, JsonSerializerOptions options)
        {
            // do not indent the inner elelments
            JsonSerializer.Serialize(writer, value.Value, BRADATOJson.DefaultSettingsNoIndent);
        }
    }
}
