/*
 * Wraps a RecordBundle as a packed resource of type 0x3E9AA27C and passes Read and Write straight
 * to the bundle. The parameterless constructor builds a key of that type, and the bundle is left
 * out of JSON.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Logging;
using SolneNia.ViewModels.Warehouse;
using System;
using System.IO;
using System.Text.Json.Serialization;

#nullable disable warnings

namespace SolneNia.Shared
{
    public class RecordBundleResource : PackedResource, IDisposable
    {
        
        public RecordBundleResource() : this(new ResourceKey(Type))
        {

        }

        private RecordBundle recordBundle = new RecordBundle();

        public static uint Type = 0x3E9AA27C;

        public RecordBundleResource(IResourceKey key) : base(key)
        {

        }

        [JsonIgnore]
        public RecordBundle RecordBundle
        {
            get { return recordBundle; }
            set
            {
                // Only a different bundle object marks the resource as changed.
                if (Equals(recordBundle, value)) return;
                recordBundle = value;
                IsChanged = true;
                OnPropertyChanged(nameof(RecordBundle));
            }
        }

        public override void Read(Stream stream)
        {
            RecordBundle.Read(stream);
        }

        public override void Write(Stream stream)
        {
            RecordBundle.Write(stream);
        }
    }
}
