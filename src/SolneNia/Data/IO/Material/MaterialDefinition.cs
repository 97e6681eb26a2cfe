/*
 * Serializes one material definition record: a tag, a version, a name hash, a shader id, two
 * surface flags and a nested MaterialBlock stored as a length-prefixed blob. WriteData and
 * ReadData mirror each other field for field. The block goes through its own memory stream in both
 * directions, so its size can be written before its bytes and reading it stays within the recorded
 * length. Every setter compares before assigning, then sets IsChanged and raises notifications for
 * bound editors.
 */
using System;
using System.IO;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using SolneNia.ViewModels;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Material
{
    public class MaterialDefinition : InternalLinkedResource, IEquatable<MaterialDefinition>, IVersionResource
    {
        /// <summary>
        /// Resource type id used for the key of a definition built with the parameterless
        /// constructor.
        /// </summary>
        public static uint Type = 0x1D0E75D;

        private uint version;
        private uint material_name;
        private ShaderType shader;
        private MaterialBlock material;
        private bool is_video_surface = false;
        private bool is_painting_surface = false;

        public MaterialDefinition(IResourceKey key) : base(key)
        {
            // New definitions start at 0x103, the same version ReadData passes to CheckVersion,
            // and with an empty block so WriteData has something to serialize.
            version = 0x103;
            material = new MaterialBlock();
        }

        public MaterialDefinition() : this(new ResourceKey(MaterialDefinition.Type))
        {
            
        }

        public uint Version
        {
            get => version;
            set
            {
                if (value == version) return;
                version = value;

                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }

        public uint MaterialName
        {
            get => material_name;
            set
            {
                if (value == material_name) return;
                material_name = value;

                IsChanged = true;
                OnPropertyChanged("MaterialName");
            }
        }

        /// <summary>
        /// Changing the shader also announces ShaderId, because ShaderId is computed from this
        /// value.
        /// </summary>
        public virtual ShaderType Shader
        {
            get => shader;
            set
            {
                if (value == shader) return;
                shader = value;

                IsChanged = true;
                OnPropertyChanged("ShaderId");
                OnPropertyChanged("Shader");
            }
        }

        /// <summary>
        /// Numeric view of Shader; writes go through the Shader setter, so they raise the Shader
        /// notifications as well.
        /// </summary>
        public uint ShaderId
        {
            get => (uint) Shader;
            set
            {
                if (ShaderId == value) return;
                Shader = (ShaderType) value;

                IsChanged = true;
                OnPropertyChanged("ShaderId");
            }
        }

        public MaterialBlock Material
        {
            get => material;
            set
            {
                if (Equals(value, material)) return;
                material = value;

                IsChanged = true;
                OnPropertyChanged("Material");
            }
        }

        public virtual bool IsVideoSurface
        {
            get => is_video_surface; 
            set
            {
                if (this.is_video_surface == value) return;

                if (value.Equals(is_video_surface)) return;
                is_video_surface = value;

                IsChanged = true;
                OnPropertyChanged("IsVideoSurface");
            }
        }

        public virtual bool IsPaintingSurface
        {
            get => is_painting_surface;
            set
            {
                if (this.is_painting_surface == value) return;

                if (value.Equals(is_painting_surface)) return;
                is_painting_surface = value;

                IsChanged = true;
                OnPropertyChanged("IsPaintingSurface");
            }
        }

        protected override string Tag => "MATD";

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var strm = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            strm.Write(version);
            strm.Write(material_name);
            strm.Write((uint) shader);

            // The block is written to a scratch stream first because its byte length has to
            // precede it in the output.
            byte[] data = new byte[0];
            using (MemoryStream data_stream = new MemoryStream())
            {
                material.Write(data_stream, references);
                data_stream.Position = 0;
                data = new byte[data_stream.Length];
                data_stream.Read(data, 0, data.Length);
            }

            // Layout after the shader id is the block length, the video flag as 1 or 0, the
            // painting flag as 1 or 0, then the block bytes; ReadData reads them in the same
            // order.
            strm.Write(data.Length);
            strm.Write(is_video_surface ? 1 : 0);
            strm.Write(is_painting_surface ? 1 : 0);
            strm.Write(data);
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var strm = new BinaryStreamWrapper(stream);
            ReadTag(stream);

            version = strm.ReadUInt32();
            this.CheckVersion(0x103);

            material_name = strm.ReadUInt32();
            shader = (ShaderType) strm.ReadUInt32();
            // The length is read before the flags but used only after them, matching the write
            // order; any nonzero flag value reads as true.
            uint length = strm.ReadUInt32();
            is_video_surface = strm.ReadInt32() != 0;
            is_painting_surface = strm.ReadUInt32() != 0;

            // The block is parsed from a separate copy of the declared number of bytes, so the
            // outer stream ends just after the blob whatever MaterialBlock.Read consumes.
            byte[] data = strm.ReadBytes((int) length);
            material = new MaterialBlock();
            using (var data_stream = new MemoryStream(data))
            {
                material.Read(data_stream, references);
            }
        }

        public override int GetHashCode()
        {
            // Combines the name hash, the resource key and the block by XOR; equality below
            // depends only on this value.
            return material_name.GetHashCode() ^ Key.GetHashCode() ^ Material.GetHashCode();
        }

        public bool Equals(MaterialDefinition other)
        {
            if (other == null)
                return false;

            // Two definitions are equal when their hash codes match, so equality follows the name,
            // key and block rather than object identity.
            return other.GetHashCode() == this.GetHashCode();
        }
    }
}
