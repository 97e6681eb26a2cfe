/*
 * Reads and writes the binary half wall record of type 0x9151E6BC. It holds a version checked
 * against 1, the Common block, two floats and then two keys. The keys serialize themselves through
 * ReadITG and WriteITG on the key objects, and Read and Write keep the same field order.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// 0x9151E6BC
    /// </summary>
    public class HalfWallResource : BuyBuildSwatchResource
    {
        public static uint Type = 0x9151E6BC;

        public HalfWallResource() : this(new ResourceKey(Type))
        {

        }

        public HalfWallResource(IResourceKey key) : base(key)
        {
            // Both keys are created here because Read and Write call methods on them directly and
            // would fail on null.
            WallPattern = new ResourceKey();
            PoolTrim = new ResourceKey();
        }

        public float F1
        {
            get => _f1;
            set => Change(ref _f1, value);
        }

        public float Height
        {
            get => _height;
            set => Change(ref _height, value);
        }

        public ResourceKey WallPattern
        {
            get => _wallPattern;
            set => Change(ref _wallPattern, value);
        }

        public ResourceKey PoolTrim
        {
            get => _poolTrim;
            set => Change(ref _poolTrim, value);
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(1u, 0u);
            Common.Read(stream);
            // F1 is read before Height; the two floats are indistinguishable in the data, so only
            // their order tells them apart.
            F1 = r.ReadFloat();
            Height = r.ReadFloat();
            WallPattern.ReadITG(r);
            PoolTrim.ReadITG(r);
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
            w.Write(F1);
            w.Write(Height);
            // Keys are written in the same order Read expects: the wall pattern first, then the
            // pool trim.
            WallPattern.WriteITG(w);
            PoolTrim.WriteITG(w);
        }

        private float _f1;
        private float _height;
        private ResourceKey _wallPattern;
        private ResourceKey _poolTrim;
    }
}
