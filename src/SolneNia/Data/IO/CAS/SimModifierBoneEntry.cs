/*
 * Holds one bone entry of a sim modifier, a 32-bit bone name hash followed by a float multiplier,
 * read and written in that order with no header or count of its own.
 */
namespace SolneNia.Data.IO.CAS
{
    using global::SolneNia.Data.IO.Animation;
    using global::SolneNia.Data.IO.Core;
    using global::SolneNia.Data.IO.Util;
    using System.IO;

    public class SimModifierBoneEntry : Serializable
    {
        private uint boneNameHash;
        private float multiplier;

        public uint BoneNameHash { get => boneNameHash; set => SetValue(ref boneNameHash, value, "BoneName", "BoneNameHash"); }
        public float Multiplier { get => multiplier; set => SetValue(ref multiplier, value); }
        /// <summary>
        /// Not stored: each get resolves the current BoneNameHash through RigResource, so it
        /// follows any change to the hash.
        /// </summary>
        public string BoneName => RigResource.LookupBone(BoneNameHash);

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            BoneNameHash = wrapper.ReadUInt32();
            Multiplier = wrapper.ReadFloat();
        }

        /// <summary>
        /// Must write the fields in the same order Read consumes them, or saved entries will not
        /// read back.
        /// </summary>
        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(BoneNameHash);
            wrapper.Write(Multiplier);
        }
    }
}
