/*
 * Pairs a 32-bit index with a 64-bit effect id. Ordering, equality and the text form use only the
 * effect id. Read consumes just the eight-byte id and leaves the index as it was, while Write
 * emits the index before the id.
 */
using SolneNia.Data.IO.Util;
using SolneNia.IO.VFX.SWB;
using System;
using System.IO;

namespace SolneNia.IO.VFX.VisualEffects
{
    public class VisualEffectId : DataElement, IEquatable<VisualEffectId>, IComparable<VisualEffectId>
    {
        private uint mIndex;
        private ulong mEffectId;

        public VisualEffectId() : base()
        {
        }

        /// <summary>
        /// Sets only the index; EffectId stays 0 until it is assigned or read.
        /// </summary>
        public VisualEffectId(uint index)
        {
            mIndex = index;
        }

        public ulong EffectId
        {
            get { return mEffectId; }
            set
            {
                if (mEffectId == value) { return; }
                mEffectId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(EffectId));
            }
        }

        public uint Index
        {
            get { return mIndex; }
            set
            {
                if (mIndex == value) { return; }
                mIndex = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Index));
            }
        }

        /// <summary>
        /// Reading sets the field directly, so it neither marks the element changed nor raises a
        /// notification.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);
            mEffectId = r.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);
            // Writes twelve big-endian bytes: four for the index, then eight for the effect id.
            w.Write(mIndex);
            w.Write(mEffectId);
        }

        /// <summary>
        /// Two ids that differ only in index compare as equal.
        /// </summary>
        public int CompareTo(VisualEffectId other)
        {
            return mEffectId.CompareTo(other.mEffectId);
        }

        public int CompareTo(object obj)
        {
            return mEffectId.CompareTo(((VisualEffectId)obj).mEffectId);
        }

        public override string ToString()
        {
            // The id is padded to sixteen uppercase hex digits, so an id of 26 prints as
            // 0x000000000000001A.
            return "0x" + mEffectId.ToString("X16");
        }

        public bool Equals(VisualEffectId other)
        {
            // Returns false for null and ignores the index.
            return other != null && mEffectId.Equals(other.mEffectId);
        }
    }
}
