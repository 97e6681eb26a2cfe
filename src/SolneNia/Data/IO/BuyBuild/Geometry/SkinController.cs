/*
 * Holds the bind pose of a skinned mesh as a list of bones, each with a bone name hash and an
 * inverse bind pose matrix, and moves it to and from a SKIN-tagged block. The stored layout puts
 * all hashes first and then all matrices in the same order. ReadData therefore reads two parallel
 * arrays and pairs them by index, while WriteData makes two passes over the list.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class SkinController : InternalLinkedResource
    {
        public SkinController(IResourceKey key) : base(key)
        {
            BindPoseBones = new List<BindPoseBone>();
        }

        public SkinController() : this(new ResourceKey(Type))
        {
        }

        private uint hrhash;

        public uint Version
        {
            get
            {
                return hrhash;
            }

            set
            {
                if (hrhash == value)
                    return;
                hrhash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private List<BindPoseBone> hrbind;

        public List<BindPoseBone> BindPoseBones
        {
            get
            {
                return hrbind;
            }

            set
            {
                if (Equals(hrbind, value))
                    return;
                hrbind = value;
                IsChanged = true;
                OnPropertyChanged(nameof(BindPoseBones));
            }
        }

        protected override string Tag => "SKIN";

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);

            ReadTag(stream);

            Version = io.ReadUInt32();

            int boneCount = io.ReadInt32();
            // Each bone takes a 4-byte hash plus a 4x3 float matrix (48 bytes).
            long remaining = stream.Length - stream.Position;
            // Negative counts, and counts that need more bytes than remain, are rejected before
            // any array is allocated; with 104 bytes left, at most 2 bones of 52 bytes each pass.
            if (boneCount < 0 || boneCount > remaining / (sizeof(uint) + 12 * sizeof(float)))
                throw new InvalidDataException($"Invalid bone count {boneCount} in skin controller {Key}");
            var boneHashes = new uint[boneCount];
            var invBindPoses = new System.Numerics.Matrix4x4[boneCount];

            for (int i = 0; i < boneCount; i++) boneHashes[i] = io.ReadUInt32();
            // Each matrix is stored as 4x3 but kept in a Matrix4x4 value.
            for (int i = 0; i < boneCount; i++) invBindPoses[i] = io.DeserializeMatrix4X3();

            BindPoseBones = new List<BindPoseBone>();
            // A new list replaces the old one; bone i gets hash i and matrix i.
            for (int i = 0; i < boneCount; i++) BindPoseBones.Add(new BindPoseBone(invBindPoses[i], boneHashes[i]));
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);

            this.WriteTag(stream);

            io.Write(Version);

            // Just write out the bone hashes first
            io.Write(BindPoseBones.Count);
            // The count written just before the hashes is what ReadData checks and uses to size
            // both arrays.
            foreach (var bone in BindPoseBones) io.Write(bone.BoneNameHash);

            // Next serialize the inverse bind per bone
            foreach (var bone in BindPoseBones) io.SerializeMatrix4X3(bone.InverseBindPose);
        }
        /// <summary>
        /// Resource type value that the parameterless constructor puts in the new key.
        /// </summary>
        public static uint Type = 0x01D0E76B;
    }
}
