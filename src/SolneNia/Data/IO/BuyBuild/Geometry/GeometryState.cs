/*
 * Holds one mesh geometry state record: a state number plus the start index, minimum vertex index,
 * vertex count and primitive count that pick a slice of index data, as IndexBuffer.GetIndices uses
 * them. Read and Write move the five values as one uint and four ints in one fixed order. Each
 * setter marks the object changed and raises notifications only when the value actually differs.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class GeometryState : Serializable
    {
        /// <summary>
        /// Backing fields for the properties below; all start at zero, which matters for the early
        /// returns in the setters.
        /// </summary>
        private uint state;
        private int startIndex, minVertexIndex, vertexCount, primitiveCount;

        public uint State
        {
            get => state;
            set
            {
                if (state == value) return;
                state = value;
                IsChanged = true;
                // StateName is derived from State, so its listeners must be told whenever the
                // number changes or bound views show a stale name.
                OnPropertyChanged(nameof(StateName));
                OnPropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// Looked up from GeostateNameProvider on every read, so it always follows the current
        /// State rather than caching a name.
        /// </summary>
        public string StateName => GeostateNameProvider.GetName(State);

        public int StartIndex
        {
            get => startIndex;
            set
            {
                if (startIndex == value) return;
                startIndex = value;
                IsChanged = true;
                OnPropertyChanged(nameof(StartIndex));
            }
        }

        public int MinVertexIndex
        {
            get => minVertexIndex;
            set
            {
                if (minVertexIndex == value) return;
                minVertexIndex = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MinVertexIndex));
            }
        }

        public int VertexCount
        {
            get => vertexCount;
            set
            {
                if (vertexCount == value) return;
                vertexCount = value;
                IsChanged = true;
                OnPropertyChanged(nameof(VertexCount));
            }
        }

        public int PrimitiveCount
        {
            get => primitiveCount;
            set
            {
                if (primitiveCount == value) return;
                primitiveCount = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PrimitiveCount));
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            // Values go through the setters, so reading any nonzero value into a fresh object
            // leaves IsChanged set; the field order must match Write exactly.
            State = reader.ReadUInt32();
            StartIndex = reader.ReadInt32();
            MinVertexIndex = reader.ReadInt32();
            VertexCount = reader.ReadInt32();
            PrimitiveCount = reader.ReadInt32();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            // The order here must stay field for field in step with Read, or a round trip would
            // shuffle the values.
            writer.Write(State);
            writer.Write(StartIndex);
            writer.Write(MinVertexIndex);
            writer.Write(VertexCount);
            writer.Write(PrimitiveCount);
        }

        public override string ToString()
        {
            return $"{StateName}: StartIndex: {StartIndex}, MinVertexIndex: {MinVertexIndex}, VertexCount: {VertexCount}, PrimitiveCount: {PrimitiveCount}";
        }
    }
}
