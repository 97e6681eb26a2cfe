using SolneNia.Data.IO.Material;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SolneNia.Data.IO.Json
{
    public partial class MaterialBlockJsonConverter
    {
        /// <summary>
        /// Reads what Write gives: the tag, the unused word and the parameters keyed by field.
        /// </summary>
        public override MaterialBlock Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var wrapper = JsonSerializer.Deserialize<Wrapper<string, uint, Dictionary<ShaderField, ShaderData>>>(ref reader, options);
            foreach (var item in wrapper.Item3)
                item.Value.Field = item.Key;
            return new MaterialBlock
            {
                Tag = wrapper.Item1,
                Unused = wrapper.Item2,
                Items = wrapper.Item3.Values.ToList()
            };
        }
    }
}
