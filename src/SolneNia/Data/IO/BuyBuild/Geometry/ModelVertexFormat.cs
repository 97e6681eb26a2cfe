/*
 * Describes how one vertex is laid out in a vertex buffer: a list of declarations, each with
 * usage, usage index, storage format and byte offset, plus the total stride in bytes. ReadData and
 * WriteData move this as a VRTF-tagged block whose header holds version, stride, declaration count
 * and an extended flag, and that flag picks either four uint32 fields or four bytes per
 * declaration. AddDeclaration places each new element at the current stride and then grows the
 * stride by FormatSize, so a layout is built by calling it in element order. The static defaults
 * build fresh formats, and DefaultForMesh picks one of them by the mesh's shader.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelVertexFormat : InternalLinkedResource
    {
        public ModelVertexFormat(IResourceKey key) : base(key)
        {
            // New formats start at version 2; ReadData overwrites it with the stored value.
            Version = 2;
            Declarations = new List<ModelVertexDeclaration>();
        }

        public ModelVertexFormat() : this(new ResourceKey(Type))
        {
        }

        private int hrhash;

        /// <summary>
        /// Byte size of one vertex. AddDeclaration uses its current value as the next element's
        /// offset, so it must already cover every earlier declaration.
        /// </summary>
        public int Stride
        {
            get
            {
                return hrhash;
            }

            set
            {
                // Unchanged values return early, so IsChanged and change notifications fire only
                // on a real change; the other setters here follow the same pattern.
                if (hrhash == value)
                    return;
                hrhash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DefaultDecal));
                OnPropertyChanged(nameof(DefaultSunShadow));
                OnPropertyChanged(nameof(DefaultDropshadow));
                OnPropertyChanged(nameof(Stride));
            }
        }

        private uint hrhash2;
        public new uint Version
        {
            get
            {
                return hrhash2;
            }

            set
            {
                if (hrhash2 == value)
                    return;
                hrhash2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private bool hrstate;

        /// <summary>
        /// Selects the per-declaration encoding in ReadData and WriteData: 16 bytes (four uint32
        /// values) when true, 4 bytes when false.
        /// </summary>
        public bool IsExtendedFormat
        {
            get
            {
                return hrstate;
            }

            set
            {
                if (hrstate == value)
                    return;
                hrstate = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsExtendedFormat));
            }
        }

        private List<ModelVertexDeclaration> hrdecls;

        public List<ModelVertexDeclaration> Declarations
        {
            get
            {
                return hrdecls;
            }

            set
            {
                // Lists compare by reference here, so assigning the same list instance is ignored,
                // and adding to the list in place neither sets IsChanged nor raises notifications.
                if (Equals(hrdecls, value))
                    return;
                hrdecls = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DefaultDecal));
                OnPropertyChanged(nameof(DefaultSunShadow));
                OnPropertyChanged(nameof(DefaultDropshadow));
                OnPropertyChanged(nameof(Declarations));
            }
        }

        protected override string Tag => "VRTF";

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);

            WriteTag(stream);

            io.Write(Version);
            io.Write(Stride);
            io.Write(Declarations.Count);
            // The flag takes a full 32-bit word, 1 or 0; ReadData treats any nonzero word as true.
            io.Write(IsExtendedFormat ? 1 : 0);

            foreach (var decl in Declarations)
            {
                if (IsExtendedFormat)
                {
                    io.Write((uint)decl.Usage);
                    io.Write((uint)decl.UsageIndex);
                    io.Write((uint)decl.Format);
                    io.Write((uint)decl.Offset);
                }
                else
                {
                    // The compact form casts each field to a byte, so an offset, index or enum
                    // value above 255 keeps only its low 8 bits; layouts with such values need
                    // IsExtendedFormat set to true.
                    io.Write((byte)decl.Usage);
                    io.Write((byte)decl.UsageIndex);
                    io.Write((byte)decl.Format);
                    io.Write((byte)decl.Offset);
                }
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);

            ReadTag(stream);

            // Values go through the property setters, so reading sets IsChanged and raises
            // notifications wherever a value differs from the current one.
            Version = io.ReadUInt32();

            Stride = io.ReadInt32();
            var length = io.ReadInt32();
            IsExtendedFormat = io.ReadUInt32() != 0;

            // A new list replaces any earlier declarations rather than adding to them.
            Declarations = new List<ModelVertexDeclaration>();

            for (var i = 0; i < length; i++)
            {
                var decl = new ModelVertexDeclaration();

                if (IsExtendedFormat)
                {
                    decl.Usage = (ModelVertexElementUsage)io.ReadUInt32();
                    decl.UsageIndex = io.ReadInt32();
                    decl.Format = (ModelVertexElementFormat)io.ReadUInt32();
                    decl.Offset = io.ReadInt32();
                }
                else
                {
                    decl.Usage = (ModelVertexElementUsage)io.ReadByte();
                    decl.UsageIndex = io.ReadByte();
                    decl.Format = (ModelVertexElementFormat)io.ReadByte();
                    decl.Offset = io.ReadByte();
                }

                Declarations.Add(decl);
            }
        }

        /// <summary>
        /// Gives the bytes one element of a format takes inside a vertex; AddDeclaration adds this
        /// to Stride. Any format not listed throws NotImplementedException.
        /// </summary>
        public static int FormatSize(ModelVertexElementFormat f)
        {
            switch (f)
            {
                case ModelVertexElementFormat.Float:
                    return 4;
                case ModelVertexElementFormat.Float2:
                    return 8;
                case ModelVertexElementFormat.Float3:
                    return 12;
                case ModelVertexElementFormat.Float4:
                    return 16;
                case ModelVertexElementFormat.UByte4:
                    return 4;
                case ModelVertexElementFormat.ColorUByte4:
                    return 4;
                case ModelVertexElementFormat.Short2:
                    return 4;
                case ModelVertexElementFormat.Short4:
                    return 8;
                case ModelVertexElementFormat.Short4N:
                    return 8;
                case ModelVertexElementFormat.UByte4N:
                    return 4;
                case ModelVertexElementFormat.UShort2N:
                    return 4;
                case ModelVertexElementFormat.UShort4N:
                    return 8;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gives how many floats ReadElement in VertexBuffer returns for a format, which can differ
        /// from the stored component count: Short4, Short4N and UShort4N store four values but
        /// yield 3, because the fourth is used as a divisor or skipped.
        /// </summary>
        public static int FloatCountForFormat(ModelVertexElementFormat f)
        {
            switch (f)
            {
                case ModelVertexElementFormat.Float:
                    return 1;
                case ModelVertexElementFormat.Float2:
                    return 2;
                case ModelVertexElementFormat.Float3:
                    return 3;
                case ModelVertexElementFormat.Float4:
                    return 4;
                case ModelVertexElementFormat.UByte4:
                    return 4;
                case ModelVertexElementFormat.ColorUByte4:
                    return 4;
                case ModelVertexElementFormat.Short2:
                    return 2;
                case ModelVertexElementFormat.Short4:
                    return 3;
                case ModelVertexElementFormat.Short4N:
                    return 3;
                case ModelVertexElementFormat.UByte4N:
                    return 4;
                case ModelVertexElementFormat.UShort2N:
                    return 2;
                case ModelVertexElementFormat.UShort4N:
                    return 3;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Example: on an empty format, adding Position as UShort4N gives offset 0, usage index 0
        /// and Stride 8; adding UV as Short4 next gives offset 8 and Stride 16. The usage index
        /// counts earlier declarations with the same usage, so a second UV would get index 1.
        /// </summary>
        public void AddDeclaration(ModelVertexElementUsage usage, ModelVertexElementFormat format)
        {
            var decl = new ModelVertexDeclaration();
            decl.Usage = usage;
            decl.Format = format;
            decl.Offset = Stride;
            foreach (var d in Declarations)
            {
                if (d.Usage == usage)
                {
                    decl.UsageIndex += 1;
                }
            }
            Declarations.Add(decl);
            // Stride grows only after the offset was taken, so each element starts right where the
            // previous one ended.
            Stride += FormatSize(format);
        }
        /// <summary>
        /// Resource type value that the parameterless constructor puts in the new key.
        /// </summary>
        public static uint Type = 0x01D0E723;
        /// <summary>
        /// Each access to a default builds a new instance, so a caller can change the result
        /// without affecting later calls.
        /// </summary>
        public static ModelVertexFormat DefaultDecal
        {
            get
            {
                var f = new ModelVertexFormat();
                f.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.Float2);
                return f;
            }
        }

        public static ModelVertexFormat DefaultSunShadow
        {
            get
            {
                var f = new ModelVertexFormat();
                f.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.Short4);
                return f;
            }
        }

        public static ModelVertexFormat DefaultDropshadow
        {
            get
            {
                var f = new ModelVertexFormat();
                f.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.UShort4N);
                f.AddDeclaration(ModelVertexElementUsage.UV, ModelVertexElementFormat.Short4);
                return f;
            }
        }

        /// <summary>
        /// A Decal shader takes the Float2 position layout. Otherwise a MaterialDefinition with the
        /// Dropshadow shader takes the drop shadow layout, and every other mesh falls back to the
        /// sun shadow layout, including one whose material resource is not a MaterialDefinition.
        /// </summary>
        public static ModelVertexFormat DefaultForMesh(ModelMesh mesh)
        {
            if (mesh.ShaderName() == Material.ShaderType.Decal)
            {
                return DefaultDecal;
            }
            else if (mesh.Material.Resource is Material.MaterialDefinition def)
            {

                if (def.Shader == Material.ShaderType.Dropshadow)
                    return DefaultDropshadow;
            }
            return DefaultSunShadow;
        }
    }
}
