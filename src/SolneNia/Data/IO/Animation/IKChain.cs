/*
 * Holds one IK chain of a rig as references to that rig's bones, stored on disk as bone indices.
 * Read turns each index into a Bone from the skeleton given at construction, so that skeleton's
 * bone list must already be loaded. Write turns bones back into indices with IndexOf. Rig major
 * version 4 and up add eleven info-node indices and a slot-info index, and Read and Write branch
 * on the same version test so the layouts match.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Animation
{
    public class IKChain : Serializable
    {
        private RigResource skeleton;
        private List<Bone> bones;
        private Bone[] info_nodes;
        private Bone pole, slot_info, slot_offset, root;

        /// <summary>
        /// Starts with eleven empty info slots, the fixed count the version 4 layout reads and
        /// writes.
        /// </summary>
        public IKChain(RigResource skeleton)
        {
            this.skeleton = skeleton;
            bones = new List<Bone>();
            info_nodes = new Bone[11];
        }

        [JsonIgnore]
        public RigResource Skeleton => skeleton;

        public List<Bone> Bones
        {
            get => bones;
            set
            {
                // Equals on lists compares references, so a new list with the same bones counts as
                // a change, while editing the current list in place raises nothing.
                if (!Equals(value, bones))
                {
                    bones = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Bones));
                }
            }
        }
        public Bone[] InfoNodes { get => info_nodes; set { if (!Equals(value, info_nodes)) { info_nodes = value; OnPropertyChanged(nameof(InfoNodes)); } IsChanged = true; } }

        public Bone Pole { get => pole; set { if (!Equals(value, pole)) { pole = value; IsChanged = true; OnPropertyChanged(nameof(Pole)); } } }
        public Bone SlotInfo { get => slot_info; set { if (!Equals(value, slot_info)) { slot_info = value; IsChanged = true; OnPropertyChanged(nameof(SlotInfo)); } } }
        public Bone SlotOffset { get => slot_offset; set { if (!Equals(value, slot_offset)) { slot_offset = value; IsChanged = true; OnPropertyChanged(nameof(SlotOffset)); } } }
        public Bone Root { get => root; set { if (!Equals(value, root)) { root = value; IsChanged = true; OnPropertyChanged(nameof(Root)); } } }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper bin = new(stream);
            int boneCount = bin.ReadInt32();
            bones = new List<Bone>();
            for (int i = 0; i < boneCount; i++)
            {
                // Chain bones use the indexer, so an index outside the bone list throws, unlike
                // the optional bones below.
                Bone ikBone = skeleton.Bones[bin.ReadInt32()];
                bones.Add(ikBone);
            }
            if (skeleton.VersionMajor >= 4)
            {
                info_nodes = new Bone[11];
                // ElementAtOrDefault turns an out-of-range index such as -1 into null instead of
                // throwing.
                for (int i = 0; i < 11; i++)
                    info_nodes[i] = skeleton.Bones.ElementAtOrDefault(bin.ReadInt32());
            }
            pole = skeleton.Bones.ElementAtOrDefault(bin.ReadInt32());
            if (skeleton.VersionMajor >= 4)
            {
                slot_info = skeleton.Bones.ElementAtOrDefault(bin.ReadInt32());
            }
            slot_offset = skeleton.Bones.ElementAtOrDefault(bin.ReadInt32());
            root = skeleton.Bones.ElementAtOrDefault(bin.ReadInt32());
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper bin = new(stream);
            bin.Write(bones.Count);
            foreach (Bone bone in bones)
            {
                bin.Write(skeleton.Bones.IndexOf(bone));
            }
            if (skeleton.VersionMajor >= 4)
            {
                // ElementAtOrDefault pads a shorter array with null, and IndexOf writes -1 when no
                // bone matches, which Read maps back to null, so empty slots round-trip.
                for (int i = 0; i < 11; i++)
                    bin.Write(skeleton.Bones.IndexOf(info_nodes.ElementAtOrDefault(i)));
            }
            // The order here mirrors Read: pole, then slot info only for version 4 and up, then
            // slot offset, then root.
            bin.Write(skeleton.Bones.IndexOf(pole));
            if (skeleton.VersionMajor >= 4)
            {
                bin.Write(skeleton.Bones.IndexOf(slot_info));
            }
            bin.Write(skeleton.Bones.IndexOf(slot_offset));
            bin.Write(skeleton.Bones.IndexOf(root));
        }

        public override string ToString()
        {
            return $"Root: {Root}";
        }

    }
}
