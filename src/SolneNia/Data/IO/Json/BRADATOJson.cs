/*
 * Holds the shared System.Text.Json settings and the static helpers that serialize and deserialize
 * with them. The static constructor copies the Converters list into both option sets in list
 * order, so the helpers here, and any converters that call back with these options, see the same
 * converter precedence.
 */
using SolneNia.Converters;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Json
{
    public static class BRADATOJson
    {
        /// <summary>
        /// Order matters: System.Text.Json uses the first registered converter whose CanConvert
        /// accepts a type, so entries near the top win over later, broader ones.
        /// </summary>
        public static IList<JsonConverter> Converters = new List<JsonConverter>()
        {
            new JsonStringEnumConverter(),
            new Matrix4x4JsonConverter(),
            new QuaternionJsonConverter(),
            new Vector3JsonConverter(),
            new ColorJsonConverter(),
            new NoIndentationConverter<List<int>>(),
            new NoIndentationConverter<List<float>>(),
            new NoIndentationConverter<List<ushort>>(),
            new NoIndentationConverter<CASPartLodAsset>(),
            new NoIndentationConverter<float[]>(),
            new NoIndentationConverter<int[]>(),
            new NoIndentationConverter<byte[]>(),
            new NullResourceConverter<Sims4Image>(),
            new NoIndentationConverter<UVStitchData>(),
            new NoIndentationConverter<VertexStitchData>(),
            new NoIndentationConverter<ModelVertexDeclaration>(),
            new NoIndentationConverter<VertexDeclaration>(),
            new NoIndentationConverter<VertexSwizzleSegment>(),
            new NoIndentationConverter<ExternalResource>(),
            new NoIndentationConverter<Tag>(),
            new NoIndentationConverter<TagEntry>(),
            new NoIndentationConverter<BuyBuild.FootprintPoint>(),
            new JsonNullableUlongNoHex(),
            new JsonHexConverter(),
            new JsonHex64Converter(),
            new ResourceKeyJsonConverter(),
            new MaterialBlockJsonConverter(),
            new ShaderDataJsonConverter(),

            new ResourceSerializer(),
            new AsmActionSerializer(),
            new AsmControllerTreeItemSerializer(),
            new ClipEventDataSerializer(),
            new ClipEventSerializer(),
            new KDNodeSerializer(),
            new AudioConfigurationEntrySerializer(),
            new LightSerializer(),

            new ScanLineSerializer()
        };

        public static JavaScriptEncoder enc = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;

        /// <summary>
        /// A null naming policy keeps member names as declared, named float literals let NaN and
        /// Infinity round-trip as strings, and a depth of 200 allows deeper nesting than the
        /// default of 64.
        /// </summary>
        public static JsonSerializerOptions DefaultSettings = new JsonSerializerOptions()
        {
            WriteIndented = true,
            PropertyNamingPolicy = null,
            IncludeFields = true,
            AllowTrailingCommas = true,
            Encoder = enc,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
            MaxDepth = 200
        };

        /// <summary>
        /// Compact variant without AllowTrailingCommas or MaxDepth, so it keeps the default depth
        /// and rejects trailing commas when reading.
        /// </summary>
        public static JsonSerializerOptions DefaultSettingsNoIndent = new JsonSerializerOptions()
        {
            WriteIndented = false,
            PropertyNamingPolicy = null,
            IncludeFields = true,
            Encoder = enc,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals
        };

        static BRADATOJson()
        {
            foreach (var converter in Converters)
            {
                DefaultSettings.Converters.Add(converter);
                // InlineSerializer converters go only into the indented settings.
                if (converter is not InlineSerializer)
                    DefaultSettingsNoIndent.Converters.Add(converter);
            }
        }

        /// <summary>
        /// Uses fresh options with none of the shared converters or settings and only skips JSON
        /// comments, so fields are not included.
        /// </summary>
        public static T DeserializeObjectWithoutConverters<T>(string v)
        {
            return (T)JsonSerializer.Deserialize(v, typeof(T), new JsonSerializerOptions() { ReadCommentHandling = JsonCommentHandling.Skip });
        }

        public static T DeserializeObject<T>(this string v)
        {
            return (T)DeserializeObject(v, typeof(T));
        }

        public static object DeserializeObject(string v, Type t)
        {
            return JsonSerializer.Deserialize(v, t, DefaultSettings);
        }

        /// <summary>
        /// Fills the existing obj using its runtime type and the shared settings; obj must be
        /// non-null because GetType is called on it.
        /// </summary>
        public static void PopulateObject(string s, object obj)
        {
            JsonPopulator.PopulateObject(s, obj.GetType(), obj, DefaultSettings);
        }

        public static string SerializeObject<T>(T obj)
        {
            // An UnreadableDataResource yields its error text instead of JSON. Otherwise the
            // runtime type is used so derived members are written, and a null obj is serialized as
            // typeof(object).
            if (obj is Data.IO.Package.UnreadableDataResource ex)
                return ex.Error.ToString();
            else 
                return JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object), DefaultSettings);
        }

        /// <summary>
        /// Unlike SerializeObject, obj must be non-null here, and unreadable resources are
        /// serialized normally.
        /// </summary>
        public static string SerializeObjectOptimized<T>(T obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), DefaultSettingsNoIndent);
        }
    }
}
