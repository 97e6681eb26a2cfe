using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// Per-object record: a locator, ids, a min-spec LOD byte, a parent id and slot hash, then two
    /// optional trailing fields controlled by caller flags. The locator is serialized first, then
    /// the fixed fields, then AccumulatesSnow when include_snow is true and U1 when include_u1 is
    /// true. Write must receive the same flags as Read, or the layout shifts.
    /// WorldConditionalDataResource derives both flags from its Version.
    /// </summary>
    public class WorldObject
    {
        public WorldObject()
        {
            Locator = new WorldLocator();
        }

        public WorldLocator Locator { get; set; }
        public ulong ObjectId { get; set; }
        public byte MinSpecLod { get; set; }
        public ulong ParentId { get; set; }
        public uint SlotHash { get; set; }

        public byte AccumulatesSnow { get; set; }
        /// <summary>
        /// U1 is only set by Read; Write echoes the value back.
        /// </summary>
        public uint U1 { get; private set; }


        public void Read(System.IO.Stream stream, bool include_snow, bool include_u1)
        {
            var br = new BinaryStreamWrapper(stream);
            var self = this;

            Locator.Read(stream);

            self.ObjectId = br.ReadUInt64();
            self.MinSpecLod = br.ReadByte();
            self.ParentId = br.ReadUInt64();
            self.SlotHash = br.ReadUInt32();

            if (include_snow) self.AccumulatesSnow = br.ReadByte();
            // The flags are independent, so include_u1 without include_snow reads U1 directly
            // after SlotHash.
            if (include_u1) self.U1 = br.ReadUInt32();
        }
        public void Write(System.IO.Stream stream, bool include_snow, bool include_u1)
        {
            var self = this;
            var br = new BinaryStreamWrapper(stream);

            Locator.Write(stream);

            br.Write(this.ObjectId);
            br.Write(self.MinSpecLod);
            br.Write(self.ParentId);
            br.Write(self.SlotHash);

            if (include_snow) br.Write(self.AccumulatesSnow);
            if (include_u1) br.Write(self.U1);
        }

        public override string ToString() => Locator.ToString();
    }
}
