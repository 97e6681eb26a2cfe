/*
 * Holds one build item entry: a resource key plus two unnamed uint32 values, stored as the key
 * followed by U1 and U2. WallInfo reads and writes a count-prefixed run of these after its wall
 * segments.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;

namespace SolneNia.Data.IO.World.Architecture
{
    public class BuildItemDefinition : Serializable
    {
        #region field
        /// <summary>
        /// ReadITG fills this existing object instead of returning a new one, so Key must be
        /// non-null before Read, and the Key setter is not called there.
        /// </summary>
        private IResourceKey key = new ResourceKey();
        private uint u1;
        private uint u2;
        #endregion

        public BuildItemDefinition() { }

        #region property
        public IResourceKey Key { get => key; set { if (Equals(key, value)) return; key = value; IsChanged = true; OnPropertyChanged(); } }
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }
        #endregion

        #region impelment
        public override void Read(System.IO.Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            r.ReadITG(Key);
            U1 = r.ReadUInt32();
            U2 = r.ReadUInt32();
        }

        public override void Write(System.IO.Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            // Written with WriteITG, the counterpart of the ReadITG call in Read, so the key comes
            // first in both directions.
            w.WriteITG(Key);
            w.Write(U1);
            w.Write(U2);
        }
        #endregion

        public override string ToString()
        {
            // With U1 = 1 and U2 = 2 the text is "1-2-" followed by the key's own string form.
            return $"{U1}-{U2}-{Key}";
        }
    }


}
