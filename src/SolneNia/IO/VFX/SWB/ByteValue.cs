/*
 * Wraps one byte as a ValueElement that reads and writes it through BinaryStreamWrapper; setting
 * Data to a different value marks it changed and raises a notification.
 */
using SolneNia.Data.IO.Util;
using System;
using System.IO;
using static SolneNia.Data.IO.Util.ByteOrder;

namespace SolneNia.IO.VFX.SWB
{
    public class ByteValue : ValueElement<byte>, IEquatable<ByteValue>
    {
        public ByteValue() : base() { }

        public override void Read(Stream s)
        {
            // A fresh wrapper is made on each call, and the big-endian setting cannot change a
            // single byte.
            var input = new BinaryStreamWrapper(s,BigEndian);
            input.Read(out mData);
        }
        public override void Write(Stream s)
        {
            var output = new BinaryStreamWrapper(s, BigEndian);
            output.Write(mData);
        }

        public byte Data
        {
            get => mData;
            set
            {
                if (Data == value) { return; }
                mData = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Data));
            }
        }

        public bool Equals(ByteValue other)
        {
            // Only the stored byte is compared.
            return mData == other.mData;
        }
    }
}
