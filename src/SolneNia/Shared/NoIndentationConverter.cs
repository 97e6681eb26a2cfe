/*
 * Renders a value as compact JSON into a private buffer and splices it into the outer, possibly
 * indented, document as one raw value, so that value stays on a single line.
 */
using System;
using System.Buffers;
using System.Text.Json;

namespace SolneNia.Shared
{
    /// <summary>
    /// The non-generic form claims every type.
    /// </summary>
    public class NoIndentationConverter : NoIndentationConverter<object>
    {
        public override bool CanConvert(Type typeToConvert) => true;
    }

    public class NoIndentationConverter<T> : DefaultConverterFactory<T>
    {
        protected override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions modifiedOptions)
        {
            var bufferWriter = new ArrayBufferWriter<byte>();

            using (var nonIndentWriter = new Utf8JsonWriter(bufferWriter))
            {
                JsonSerializer.Serialize<T>(nonIndentWriter, value, modifiedOptions);
            }
            // The using block disposes, and so flushes, the inner writer before WrittenSpan is
            // read; true skips validation of the raw bytes.
            writer.WriteRawValue(bufferWriter.WrittenSpan, true);
        }

        protected override JsonSerializerOptions ModifyOptions(JsonSerializerOptions options)
        {
            options = base.ModifyOptions(options);
            options.WriteIndented = true;
            return options;
        }
    }
}
