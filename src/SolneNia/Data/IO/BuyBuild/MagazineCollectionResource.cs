/*
 * Reads and writes a versioned swatch resource that builds on inherited members: Version, the
 * Common block, PrototypeId and SwatchColors. Fields follow a fixed order: version, Common, two
 * image instance ids, U3, prototype id, a byte-counted color list, a magalog key in ITG order, and
 * a second image id. Read checks the version against 0x6 right after reading it; Write emits the
 * same sequence without that check.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class MagazineCollectionResource : BuyBuildSwatchResource
    {
        public static uint Type = 0x74050B1F;

        private ulong _dstImageInstance1;
        private ulong _pngImageInstance1;
        private uint _u3;
        private ResourceKey _magalogKes;
        private ulong _dstImageResource2;

        public ulong DSTImageInstance1
        {
            get => _dstImageInstance1;
            set
            {
                if (_dstImageInstance1 == value)
                    return;

                _dstImageInstance1 = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong PNGImageInstance1
        {
            get => _pngImageInstance1;
            set
            {
                if (_pngImageInstance1 == value)
                    return;

                _pngImageInstance1 = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                    return;

                _u3 = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey MagalogKey
        {
            get => _magalogKes;
            set
            {
                if (Equals(_magalogKes, value))
                    return;

                _magalogKes = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong DSTImageResource2
        {
            get => _dstImageResource2;
            set
            {
                if (_dstImageResource2 == value)
                    return;

                _dstImageResource2 = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public MagazineCollectionResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// MagalogKey is given an object here because Read fills that object in place rather than
        /// replacing it.
        /// </summary>
        public MagazineCollectionResource(IResourceKey key) : base(key)
        {
            MagalogKey = new ResourceKey();
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();
            // Runs before anything else is parsed, so the rest of the layout is only read once the
            // version has been checked.
            this.CheckVersion(0x6);

            Common.Read(stream);

            DSTImageInstance1 = r.ReadUInt64();
            PNGImageInstance1 = r.ReadUInt64();
            U3 = r.ReadUInt32();
            PrototypeId = r.ReadUInt64();

            // Cleared first so reading again replaces the colors instead of adding to them.
            SwatchColors.Clear();
            // The count is one byte, so at most 255 colors are read.
            var swatchColorCount = r.ReadByte();
            for (var i = 0; i < swatchColorCount; i++)
            {
                SwatchColors.Add(r.ReadColor());
            }

            // Extension method called in static form; it fills the existing MagalogKey in place,
            // in ITG order.
            BinaryStreamWrapperExt.ReadITG(MagalogKey, r);

            DSTImageResource2 = r.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Version);

            Common.Write(stream);

            w.Write(DSTImageInstance1);
            w.Write(PNGImageInstance1);
            w.Write(U3);
            w.Write(PrototypeId);

            // The count is cast to one byte, so the list must hold at most 255 colors for Read to
            // recover all of them.
            w.Write((byte) SwatchColors.Count);
            foreach (var color in SwatchColors)
                w.Write(color);

            // Written in ITG order to match Read.
            BinaryStreamWrapperExt.WriteITG(MagalogKey, w);

            w.Write(DSTImageResource2);
        }
    }
}
