/*
 * Serializes a WorldLocator followed by a 32-bit value. The locator's bytes are handled by its own
 * Read and Write on the same stream. The constructor creates the locator so that Read can fill it
 * in place.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO
{
    public class WorldObject2 : Serializable
    {
        private WorldLocator _locator;
        private uint _u1;

        public WorldObject2()
        {
            Locator = new WorldLocator();
        }

        public WorldLocator Locator
        {
            get => _locator;
            set
            {
                if (Equals(_locator, value))
                    return;
                _locator = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Locator));
            }
        }

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                    return;
                _u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            // The locator comes first and U1 follows, and Write keeps that same order. Read needs
            // Locator to be non-null.
            Locator.Read(stream);
            U1 = r.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            Locator.Write(stream);
            w.Write(U1);
        }

        /// <summary>
        /// Shows only the locator, so objects that differ only in U1 print the same.
        /// </summary>
        public override string ToString() => Locator.ToString();
    }
}
