/*
 * Represents one point of a trim: an X/Y position, a V coordinate and a mapping mode, each stored
 * as a float. The point keeps a reference to its owning TrimResource only to read its Version,
 * which decides whether MappingMode is present on disk. Derived values (D, InvertedV) raise their
 * own change notifications whenever their inputs change. Equality compares exact floats, while
 * EqualPosEpsilon compares positions with a tolerance.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.ComponentModel;
using System.IO;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.BuyBuild {
    public partial class TrimItem : Serializable, IEquatable<TrimItem> {
        private TrimResource trim;
        private float x;
        private float y;
        private float v;
        private float mappingMode;
        private int index;

        /// <summary>
        /// D is the Manhattan distance from the origin. For example, X = -0.5 and Y = 0.25 give
        /// 0.75.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public float D => dist(X, Y);
        /// <summary>
        /// Index is hidden from JSON and the property grid, and it is neither serialized nor
        /// compared in Equals.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public int Index { get => index; set { if (index == value) return; index = value; IsChanged = true; OnPropertyChanged(nameof(Index)); } }

        public float MappingMode {
            get => mappingMode;
            set {
                if (mappingMode == value) {
                    return;
                }

                mappingMode = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MappingMode));
            }
        }

        public float V {
            get => v;

            set {
                if (v == value) {
                    return;
                }

                v = value;
                IsChanged = true;
                // InvertedV is derived from V, so its binding must be told to refresh as well.
                OnPropertyChanged(nameof(InvertedV));
                OnPropertyChanged(nameof(V));
            }
        }

        /// <summary>
        /// For example, V = 0.2 gives 0.8.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public float InvertedV => 1 - V;
        /// <summary>
        /// Changing X or Y also changes D, so both setters notify for D too.
        /// </summary>
        public float X { get => x; set { if (x == value) return; x = value; IsChanged = true; OnPropertyChanged(nameof(D)); OnPropertyChanged(nameof(X)); } }
        public float Y { get => y; set { if (y == value) return; y = value; IsChanged = true; OnPropertyChanged(nameof(D)); OnPropertyChanged(nameof(Y)); } }

        public TrimItem(TrimResource trim) {
            // Read and Write dereference trim, so it must not be null when they run.
            this.trim = trim;
        }

        static float dist(float x, float y) => Math.Abs(x) + Math.Abs(y);

        public override string ToString() => $"[{Index}][{X} {Y}]:V= {V} ({InvertedV}) - MM:{MappingMode}";

        public override void Read(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            X = br.ReadFloat();
            Y = br.ReadFloat();
            V = br.ReadFloat();

            // A version 3 point is 12 bytes long. Any other version adds MappingMode as a fourth
            // float, and under version 3 MappingMode keeps its current value.
            if (trim.Version != 3) {
                MappingMode = br.ReadFloat();
            }
        }

        public override void Write(Stream stream) {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(X);
            bw.Write(Y);
            bw.Write(V);

            if (trim.Version != 3) {
                bw.Write(MappingMode);
            }
        }

        /// <summary>
        /// The test is strictly less than 0.0001, so 1.00005 and 1.0 compare equal, but 1.0001 and
        /// 1.0 may not.
        /// </summary>
        public bool EqualEpsilon(float a, float b) => Math.Abs(a - b) < 0.0001;
        public bool EqualPosEpsilon(TrimItem other) => EqualEpsilon(X, other.X) && EqualEpsilon(Y, other.Y);

        //overrides
        public override bool Equals(object? obj) => Equals(obj as TrimItem);
        /// <summary>
        /// Compares exact values and ignores Index. Because any comparison involving NaN is false,
        /// a point holding NaN is never equal to another.
        /// </summary>
        public bool Equals(TrimItem? other) => other is not null && X == other.X && Y == other.Y && V == other.V && MappingMode == other.MappingMode;
        /// <summary>
        /// XOR makes the hash order-independent, so swapping the X and Y values leaves it
        /// unchanged.
        /// </summary>
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ V.GetHashCode() ^ MappingMode.GetHashCode();
    }
}
