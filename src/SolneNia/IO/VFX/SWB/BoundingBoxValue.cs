/*
 * Holds a box as two Vector3ValueLE values, Min and Max, and reads and writes them back to back
 * through their own Read and Write methods. Setting either corner to a different value marks the
 * element changed and raises a property notification.
 */
using SolneNia.IO.VFX;
using SolneNia.Util;
using System;
using System.IO;
using static SolneNia.Data.IO.Util.ByteOrder;

namespace SolneNia.IO.VFX.SWB
{
    public class BoundingBoxValue : DataElement, IEquatable<BoundingBoxValue>
    {
        /// <summary>
        /// Both corners are created in the constructor so that Read can fill the existing objects
        /// in place.
        /// </summary>
        private Vector3ValueLE mMin, mMax;
        
        public BoundingBoxValue() : base()
        {
            mMin = new Vector3ValueLE();
            mMax = new Vector3ValueLE();
        }
        public override void Read(Stream stream)
        {
            // Min is read before Max, and Write keeps the same order so a written box reads back
            // unchanged.
            mMin.Read(stream);
            mMax.Read(stream);
        }
        public override void Write(Stream stream)
        {
            mMin.Write(stream);
            mMax.Write(stream);
        }

        public Vector3ValueLE Min
        {
            get => mMin;
            set
            {
                // Assigning a value equal to the current one returns early, so IsChanged and the
                // notification stay untouched.
                if (Equals(mMin, value)) { return; }
                mMin = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Min));
            }
        }

        public Vector3ValueLE Max
        {
            get => mMax;
            set
            {
                if (Equals(mMax, value)) { return; }
                mMax = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Max));
            }
        }

        public bool Equals(BoundingBoxValue other)
        {
            return base.Equals(other);
        }
    }
}
