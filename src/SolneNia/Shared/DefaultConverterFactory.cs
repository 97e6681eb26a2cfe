/*
 * Base for converters that wrap the normal System.Text.Json handling of T. CreateConverter builds
 * an inner converter that holds a copy of the options with this factory's own type removed, and
 * that converter routes every Read and Write to the factory's virtual methods, passing that copy.
 * Subclasses override Write, Read or ModifyOptions to shape the output while the serializer still
 * does the actual work.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Shared
{
    public abstract class DefaultConverterFactory<T> : JsonConverterFactory
    {
        protected virtual JsonSerializerOptions ModifyOptions(JsonSerializerOptions options)
        {
            // Removing this factory from the copy keeps the nested Serialize and Deserialize calls
            // from selecting it again and recursing.
            return options.CopyAndRemoveConverter(GetType());
        }

        protected virtual T? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions modifiedOptions)
        {
            return (T?) JsonSerializer.Deserialize(ref reader, typeToConvert, modifiedOptions);
        }

        protected virtual void Write(
            Utf8JsonWriter writer,
            T value,
            JsonSerializerOptions modifiedOptions)
        {
            JsonSerializer.Serialize<T>(writer, value, modifiedOptions);
        }

        public override bool CanConvert(Type typeToConvert)
        {
            return typeof(T) == typeToConvert;
        }

        public sealed override JsonConverter CreateConverter(
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // The options copy is made once for each created converter, and the options passed to
            // later Read and Write calls are ignored in favour of it.
            return new DefaultConverter(ModifyOptions(options), this);
        }

        private class DefaultConverter : JsonConverter<T>
        {
            private readonly JsonSerializerOptions modifiedOptions;
            private readonly DefaultConverterFactory<T> factory;

            public DefaultConverter(JsonSerializerOptions modifiedOptions, DefaultConverterFactory<T> factory)
            {
                this.modifiedOptions = modifiedOptions;
                this.factory = factory;
            }

            public override void Write(Utf8JsonWriter writer, T? value, JsonSerializerOptions options)
            {
                factory.Write(writer, value, modifiedOptions);
            }

            public override T? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                return factory.Read(ref reader, typeToConvert, modifiedOptions);
            }

            public override bool CanConvert(Type typeToConvert)
            {
                // The factory accepts only T exactly, while the inner converter accepts T or any
                // subtype.
                return typeof(T).IsAssignableFrom(typeToConvert);
            }
        }
    }
}
