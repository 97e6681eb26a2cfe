/*
 * Serializes ControllerTreeItem values by their concrete runtime type so that subclass members
 * reach the JSON output; any attempt to read one back throws NotSupportedException.
 */
using System;
using System.Text.Json;
using Sims4ASM;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal class AsmControllerTreeItemSerializer : JsonConverter<ControllerTreeItem>
    {
        public override ControllerTreeItem? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, ControllerTreeItem value, JsonSerializerOptions options)
        {
            // GetType returns the most derived class, not ControllerTreeItem.
            var type = value.GetType();
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
