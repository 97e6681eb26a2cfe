/*
 * Clip event of type Effect whose payload holds an effect name, an actor and bone hash, a 64-bit
 * value, a second actor and bone hash pair, and a slot name. The first bone hash has two views,
 * BoneName and BoneNameHash, which share one field and each raise notifications for both.
 * HashLookup supplies the known-bone table for this event. Read and Write keep the same field
 * order after the base header, and the strings use the clip-version-dependent encoding.
 */
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    public class EffectEvent : ClipEvent
    {
        private uint bone_name_hash;
        private uint bone_name_hash2;
        private string slot_name;
        private uint actor_name_hash;
        private uint actor_name_hash2;
        private ulong u1;
        private string effect_name;
        public EffectEvent(ClipResource clip)
            : base(ClipEventType.Effect, clip)
        {

        }

        public string SlotName
        {
            get => slot_name;
            set
            {
                // Ordinal comparison means only an exact character match counts as no change; two
                // nulls also compare equal.
                if (string.Equals(slot_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                slot_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SlotName));
            }
        }

        public uint ActorNameHash
        {
            get => actor_name_hash;
            set
            {
                if (actor_name_hash == value)
                {
                    return;
                }
                actor_name_hash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ActorNameHash));
            }
        }

        public uint ActorNameHash2
        {
            get => actor_name_hash2;
            set
            {
                if (actor_name_hash2 == value)
                {
                    return;
                }
                actor_name_hash2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ActorNameHash2));
            }
        }
        /// <summary>
        /// Overrides the base lookup hook with the shared known-bone dictionary from RigResource.
        /// </summary>
        protected override IDictionary<uint, string> HashLookup()
        {
            return RigResource.KnownBoneLookup;
        }
        public string BoneName
        {
            get
            {
                // Resolves the stored hash through the base helper rather than keeping a separate
                // string field.
                return GetHashedString(bone_name_hash);
            }
            set
            {
                // Compares against the resolved name, so setting the name the getter already
                // returns does nothing.
                if (string.Equals(BoneName, value, StringComparison.Ordinal))
                {
                    return;
                }
                // Updates bone_name_hash by reference. Both property names are raised because
                // BoneName and BoneNameHash read the same field.
                SetHashString(ref bone_name_hash, value);

                OnPropertyChanged(nameof(BoneName));
                OnPropertyChanged(nameof(BoneNameHash));
                IsChanged = true;
            }
        }
        public uint BoneNameHash2
        {
            get => bone_name_hash2;
            set
            {
                if (bone_name_hash2 == value)
                {
                    return;
                }
                bone_name_hash2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(BoneNameHash2));
            }
        }
        
        public uint BoneNameHash
        {
            get => bone_name_hash;
            set
            {
                if (bone_name_hash == value)
                {
                    return;
                }
                bone_name_hash = value;
                IsChanged = true;
                // BoneName is notified too, because changing the hash changes the name the getter
                // resolves.
                OnPropertyChanged(nameof(BoneName));
                OnPropertyChanged(nameof(BoneNameHash));
            }
        }
        public ulong U1
        {
            get => u1;
            set
            {
                if (u1 == value)
                {
                    return;
                }
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public string EffectName
        {
            get => effect_name;
            set
            {
                if (string.Equals(effect_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                effect_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(EffectName));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            EffectName = ReadString(s);
            ActorNameHash = s.ReadUInt32();
            // Bone hashes go straight into their fields, so, unlike the other values read here,
            // they raise no notifications and do not set IsChanged.
            bone_name_hash = s.ReadUInt32();
            U1 = s.ReadUInt64();
            ActorNameHash2 = s.ReadUInt32();
            bone_name_hash2 = s.ReadUInt32();
            SlotName = ReadString(s);
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            WriteString(s, EffectName);
            s.Write(ActorNameHash);
            // The raw hash is written rather than BoneName, so a hash with no known name still
            // round-trips unchanged.
            s.Write(BoneNameHash);
            s.Write(U1);
            s.Write(ActorNameHash2);
            s.Write(BoneNameHash2);
            WriteString(s, SlotName);
        }
    }
}
