/*
 * A stop-effect clip event whose payload after the base data is two uints then one byte, read and
 * written in that order.
 */
using SolneNia.Data.IO.Util;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Animation
{
    public class StopEffectEvent : ClipEvent
    {
        private uint u1, u2;
        private byte b1;
        public StopEffectEvent(ClipResource clip) : base(ClipEventType.StopEffect, clip)
        {

        }

        /// <summary>
        /// These setters flag a change and notify on every assignment, even of an equal value.
        /// </summary>
        public uint U1 { get => u1; set { u1 = value; IsChanged = true; OnPropertyChanged(nameof(U1)); } }

        public uint U2 { get => u2; set { u2 = value; IsChanged = true; OnPropertyChanged(nameof(U2)); } }

        public byte B1 { get => b1; set { b1 = value; IsChanged = true; OnPropertyChanged(nameof(B1)); } }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper bin = new(stream);
            // Reading goes through the properties, so loading leaves the event marked changed.
            U1 = bin.ReadUInt32();
            U2 = bin.ReadUInt32();
            B1 = bin.ReadByte();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper bin = new(stream);
            bin.Write(U1);
            bin.Write(U2);
            bin.Write(B1);
        }
    }
}
