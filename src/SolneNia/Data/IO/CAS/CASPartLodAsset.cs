/*
 * Reads and writes three 32-bit integers of a level-of-detail asset, 12 bytes in all. It exposes
 * them as properties that mark IsChanged and notify on change.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.CAS
{
    public class CASPartLodAsset : Serializable
    {
        private int sorting;
        private int specular_level;
        private int cast_shadow;

        public int CastShadow
        {
            get => cast_shadow;
            set
            {
                if (cast_shadow == value)
                    return;
                cast_shadow = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public int SpecularLevel
        {
            get => specular_level;
            set
            {
                if (specular_level == value)
                    return;
                specular_level = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public int Sorting
        {
            get => sorting;
            set
            {
                if (sorting == value)
                    return;
                sorting = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// On disk the order is sorting, specular level, then cast shadow, which differs from the
        /// property order, and Write must keep the same sequence. Fields are set directly, so Read
        /// leaves IsChanged as it was.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            sorting = reader.ReadInt32();
            specular_level = reader.ReadInt32();
            cast_shadow = reader.ReadInt32();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(sorting);
            writer.Write(specular_level);
            writer.Write(cast_shadow);
        }

        /// <summary>
        /// Lists the values in the reverse of their on-disk order.
        /// </summary>
        public override string ToString() => $"CastShadow: {CastShadow}, SpecularLevel: {SpecularLevel}, Sorting: {Sorting}";
    }
}
