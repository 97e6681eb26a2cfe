/*
 * Holds one bone's pose change, keyed by a 32-bit bone name hash, as an offset, a scale and an
 * orientation, and reads or writes those four values in one fixed order through
 * BinaryStreamWrapper. Setters mark IsChanged and notify. BoneName is re-announced when the hash
 * changes because it is looked up from the hash.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.IO;
using System.Numerics;

namespace SolneNia.Data.IO.Animation
{
    public class BonePose : Serializable
    {
        private Vector3 transform;
        public Vector3 Offset
        {
            get { return transform; }
            set
            {
                if (transform == value) { return; }
                transform = value;
                IsChanged = true;
                OnPropertyChanged("Offset");
            }
        }

        private Vector3 scale;
        public Vector3 Scale
        {
            get { return scale; }
            set
            {
                if (scale == value) { return; }
                scale = value;
                IsChanged = true;
                OnPropertyChanged("Scale");
            }
        }

        private Quaternion orientation;
        public Quaternion Orientation
        {
            get { return orientation; }
            set
            {
                if (orientation == value) { return; }
                orientation = value;
                IsChanged = true;
                OnPropertyChanged("Orientation");
            }
        }

        private uint boneNameHash;
        public uint BoneNameHash
        {
            get { return boneNameHash; }
            set
            {
                if (boneNameHash == value) { return; }
                boneNameHash = value;
                IsChanged = true;
                OnPropertyChanged("BoneName");
                OnPropertyChanged("BoneNameHash");
            }
        }

        public string BoneName
        {
            // Looked up on every read rather than cached.
            get { return RigResource.LookupBone(BoneNameHash); }
        }

        /// <summary>
        /// Defaults are the identity pose: zero offset, unit scale and the identity quaternion (w =
        /// 1).
        /// </summary>
        public BonePose()
        {
            Offset = new Vector3();
            Scale = new Vector3(1, 1, 1);
            Orientation = new Quaternion(0, 0, 0, 1);
        }

        public override void Read(Stream stream)
        {
            // Field order must match Write: hash, offset, scale, orientation, with nothing between
            // them.
            BinaryStreamWrapper br = new BinaryStreamWrapper(stream);
            BoneNameHash = br.ReadUInt32();
            Offset = br.DeserializeVector3();
            Scale = br.DeserializeVector3();
            Orientation = br.DeserializeQuaternion();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper bw = new BinaryStreamWrapper(stream);
            bw.Write(BoneNameHash);
            bw.SerializeVector3(Offset);
            bw.SerializeVector3(Scale);
            bw.SerializeQuaternion(Orientation);
        }
    }
}
