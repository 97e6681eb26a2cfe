using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using System;
using System.Linq;
using System.Text.Json;

namespace SolneNia.Data.IO.Json
{
    internal partial class ShaderDataJsonConverter
    {
        /// <summary>
        /// Write gives the value alone, so its kind is read from the JSON: an object is a texture,
        /// numbers written with a fraction or an exponent (or as "NaN") are floats, other numbers ints. The field
        /// is set by the block that holds the value.
        /// </summary>
        public override ShaderData Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            using var document = JsonDocument.ParseValue(ref reader);
            var value = document.RootElement;
            if (value.ValueKind == JsonValueKind.Object)
                return new ShaderData(ShaderField.None, ShaderFieldDataType.Texture, value.Deserialize<ExternalResource>(BRADATOJson.DefaultSettingsNoIndent));

            if (value.EnumerateArray().Any(x => x.ValueKind == JsonValueKind.String || x.GetRawText().IndexOfAny(new[] { '.', 'e', 'E' }) >= 0))
                return new ShaderData(ShaderField.None, ShaderFieldDataType.Float, value.Deserialize<float[]>(BRADATOJson.DefaultSettingsNoIndent));
            return new ShaderData(ShaderField.None, ShaderFieldDataType.Int, value.Deserialize<int[]>(BRADATOJson.DefaultSettingsNoIndent));
        }
    }
}
