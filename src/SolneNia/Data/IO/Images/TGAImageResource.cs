using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Images
{
    public class TGAImageResource : Sims4Image
    {
        public TGAImageResource()
            : base(Type)
        {
        }

        public TGAImageResource(IResourceKey key)
            : base(key)
        {
        }

        /// <summary>
        /// Only the extension and the RawImageData getter are set here, with the getter returning
        /// Data directly; everything else comes from the Sims4Image defaults.
        /// </summary>
        public override string Extension => "tga";

        public override byte[] RawImageData => Data;

        public static uint Type = 0x2F7D0006;
    }
}
