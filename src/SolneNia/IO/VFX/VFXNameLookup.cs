/*
 * Declares two resource types by their type numbers, and a lookup that maps the 64-bit FNV hash of
 * each effect name to the name. The lookup's static constructor takes the first merged effects
 * resource among the game files, finds a run of four 0xFF bytes by scanning backwards, and reads a
 * list of names that starts just after it.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.IO.VFX
{
    public class VisualEffectsMergedResource : BasicResource
    {
        public static uint Type = 0xEA5118B0; //vfxm

        public VisualEffectsMergedResource(IResourceKey key) : base(key)
        {
        }

        public VisualEffectsMergedResource() : this(new ResourceKey(Type))
        {
        }
    }

    public class VisualEffectsResource : BasicResource
    {
        public static uint Type = 0x1B192049;

        internal static bool isTheDraneto = true;

        public VisualEffectsResource(IResourceKey key) : base(key)
        {
        }

        public VisualEffectsResource() : this(new ResourceKey(Type))
        {
        }
    }

    public class VFXNameLookup
    {
        /// <summary>
        /// Filled by the static constructor; a name whose hash is already present replaces the
        /// earlier entry.
        /// </summary>
        public static Dictionary<ulong, string> Map = new Dictionary<ulong, string>();

        static VFXNameLookup()
        {
            // First throws when no merged resource exists, which here surfaces as a type
            // initialization failure.
            var res = AppModel.Instance.GameFiles.FindAllByType(VisualEffectsMergedResource.Type).Select(x => x.Data<BasicResource>()).First();
            var data = res.Data;
            int count = 0;
            long index = 0;
            // The scan checks data[Length - i - 1] from data[Length - 5] downwards and counts
            // consecutive 0xFF bytes. For a 100-byte array with 0xFF at 90 to 93, the fourth hit
            // is at i = 9, so index = 100 - 9 + 3 = 94, the byte just past the run. If no run is
            // found, index stays 0.
            for (int i = 4; i < data.Length - 4; i++)
            {
                if (data[data.Length - i - 1] == 0xFF)
                    count++;
                else
                    count = 0;

                if (count == 4)
                {
                    index = data.Length - i;
                    index += 3;
                    break;
                }
            }

            using (var s = new MemoryStream(data))
            {
                var r = new BinaryStreamWrapper(s);
                s.Position = index;
                var length = r.ReadUInt32(ByteOrder.BigEndian);
                // Each name is preceded by a four-byte value, which is only compared against
                // 0xFFFFFFFF to stop the loop; the name is read up to its zero terminator.
                while (length != 0xFFFFFFFF)
                {
                    var name = r.ReadString(StringType.ZeroDelimited);
                    Console.WriteLine(name);
                    length = r.ReadUInt32();
                    Map[FNV.Hash64(name)] = name;
                }
            }
        }
    }
}
