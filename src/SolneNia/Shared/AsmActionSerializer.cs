/*
 * Writes AsmAction values to JSON under each value's runtime type, so members declared on
 * subclasses are included; reading throws NotSupportedException.
 */
using System;
using System.Text.Json;
using Sims4ASM;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    internal class AsmActionSerializer : JsonConverter<AsmAction>
    {
        public override AsmAction? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, AsmAction value, JsonSerializerOptions options)
        {
            var type = value.GetType();
            // Passing the runtime type instead of AsmAction makes the serializer use the concrete
            // class's contract.
            JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
