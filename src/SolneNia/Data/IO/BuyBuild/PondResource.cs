/*
 * Reads and writes a swatch resource stored as a 32-bit version, the shared Common block, then one
 * 32-bit value U1. Read and Write keep this order so that written data reads back.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PondResource : BuyBuildSwatchResource
    {
        public PondResource() : this(new ResourceKey(PondResource.Type))
        {
        }

        public PondResource(IResourceKey key) : base(key)
        {
        }

        private uint _u1;
        /// <summary>
        /// Changing U1 marks the resource changed and raises a property notification; assigning the
        /// current value does neither.
        /// </summary>
        public uint U1 { get => _u1; set { if (_u1 != value) { _u1 = value; IsChanged = true; OnPropertyChanged(); } } }

        public override void Read(System.IO.Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            this.CheckVersion(4, 0);
            Common.Read(stream);
            U1 = br.ReadUInt32();
        }

        public override void Write(System.IO.Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(Version);
            Common.Write(stream);
            bw.Write(U1);
        }

        public static new uint Type = 0x5003333C;
    }
}
