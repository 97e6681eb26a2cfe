/*
 * Writes a MaterialBlock as one Wrapper object holding its tag, its Unused value and its items
 * keyed by field.
 */
using SolneNia.Data.IO.Material;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public partial class MaterialBlockJsonConverter : JsonConverter<MaterialBlock>
    {
        public override void Write(Utf8JsonWriter writer, MaterialBlock block, JsonSerializerOptions options)
        {
            // ToDictionary throws ArgumentException if two items share the same Field.
            var items = block.Items.ToDictionary(x => x.Field, x => x);
            JsonSerializer.Serialize(writer, new Wrapper<string, uint, Dictionary<ShaderField, ShaderData>>(block.Tag, block.Unused, items), options);
        }
    }
}
