/*
 * Holds five lists of slots (routing, container, effect, target and cone) and reads and writes
 * them as one binary block. The block starts with a tag and a version, then all five counts, then
 * each kind in that same order stored column by column: every slot's name hash, then every bone
 * name hash, and so on, with container-only and cone-only columns placed among the shared ones.
 * ReadData and WriteData use a nested helper per column and call them in mirrored order, so a
 * change to one sequence must be made to the other. Container data gains extra byte columns at
 * versions 9 and 10.
 */
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.BuyBuild.Slots
{
    public class SlotResource : LinkedResource, IVersionResource
    {
        private uint version;
        private List<ContainerSlot> containerSlots;
        private List<RoutingSlot> routingSlots;
        private List<EffectSlot> effectSlots;
        private List<TargetSlot> targetSlots;
        private List<ConeSlot> coneSlots;

        public static uint Type = 0xD3044521u;

        /// <summary>
        /// Creating the lists and setting Version through the properties marks a new resource as
        /// changed, since each value differs from its field's default of null or zero.
        /// </summary>
        public SlotResource(IResourceKey key)
            : base(key)
        {
            ContainerSlots = new List<ContainerSlot>();
            RoutingSlots = new List<RoutingSlot>();
            EffectSlots = new List<EffectSlot>();
            TargetSlots = new List<TargetSlot>();
            ConeSlots = new List<ConeSlot>();

            Version = 10;
        }

        /// <summary>
        /// Uses a key built only from the Type constant.
        /// </summary>
        public SlotResource()
            : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Lazily chains the five lists starting with target slots, which is not the serialization
        /// order. Union yields each element once under the default equality comparer, so slots that
        /// compare equal appear only once.
        /// </summary>
        public IEnumerable<Slot> AllSlots()
        {
            return TargetSlots.OfType<Slot>()
                .Union(ConeSlots)
                .Union(ContainerSlots)
                .Union(EffectSlots)
                .Union(RoutingSlots);
        }

        protected override string Tag => "RSLT";

        public uint Version
        {
            get => version;
            set
            {
                if (version == value) return;
                version = value;

                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// The list setters compare references only: adding to or removing from a list neither sets
        /// IsChanged nor notifies; only assigning a different list does.
        /// </summary>
        public List<ContainerSlot> ContainerSlots
        {
            get => containerSlots;
            set
            {
                if (containerSlots == value) return;
                containerSlots = value;

                IsChanged = true;
                OnPropertyChanged(nameof(ContainerSlots));
            }
        }

        public List<RoutingSlot> RoutingSlots
        {
            get => routingSlots;
            set
            {
                if (routingSlots == value) return;
                routingSlots = value;

                IsChanged = true;
                OnPropertyChanged(nameof(RoutingSlots));
            }
        }

        public List<EffectSlot> EffectSlots
        {
            get => effectSlots;
            set
            {
                if (effectSlots == value) return;
                effectSlots = value;

                IsChanged = true;
                OnPropertyChanged(nameof(EffectSlots));
            }
        }

        public List<TargetSlot> TargetSlots
        {
            get => targetSlots;
            set
            {
                if (targetSlots == value) return;
                targetSlots = value;

                IsChanged = true;
                OnPropertyChanged(nameof(TargetSlots));
            }
        }

        public List<ConeSlot> ConeSlots
        {
            get => coneSlots;
            set
            {
                if (coneSlots == value) return;
                coneSlots = value;

                IsChanged = true;
                OnPropertyChanged(nameof(ConeSlots));
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);

            // The tag precedes the version, and both come before any slot counts.
            ReadTag(stream);

            Version = s.ReadUInt32();
            // Version is assigned before CheckVersion runs on this object. The column reads below
            // also branch on it.
            this.CheckVersion(10);

            // Rejects counts larger than the data left. Each slot needs at least a four-byte name
            // hash, so with 3000 bytes remaining a count of 1000 needs 4000 and throws. The cast
            // to long keeps count times four from overflowing int. Non-seekable streams and zero
            // or negative counts skip the check, and a negative count then gives an empty list
            // because the loop never runs.
            int ReadSlotCount()
            {
                var count = s.ReadInt32();
                if (stream.CanSeek && count > 0 &&
                    (long) count * sizeof(uint) > stream.Length - stream.Position)
                    throw new InvalidDataException("Slot count exceeds the remaining resource data.");
                return count;
            }

            // All five counts are read before any slot data, in the order routing, container,
            // effect, target, cone. Each list is filled with new slots that the column readers
            // below populate.
            var slotCount = ReadSlotCount();
            RoutingSlots = new List<RoutingSlot>();
            for (var i = 0; i < slotCount; i++)
                RoutingSlots.Add(new RoutingSlot());

            slotCount = ReadSlotCount();
            ContainerSlots = new List<ContainerSlot>();
            for (var i = 0; i < slotCount; i++)
                ContainerSlots.Add(new ContainerSlot());

            slotCount = ReadSlotCount();
            EffectSlots = new List<EffectSlot>();
            for (var i = 0; i < slotCount; i++)
                EffectSlots.Add(new EffectSlot());

            slotCount = ReadSlotCount();
            TargetSlots = new List<TargetSlot>();
            for (var i = 0; i < slotCount; i++)
                TargetSlots.Add(new TargetSlot());

            slotCount = ReadSlotCount();
            ConeSlots = new List<ConeSlot>();
            for (var i = 0; i < slotCount; i++)
                ConeSlots.Add(new ConeSlot());

            // Each column helper reads one field for every slot of a list in list order, so the
            // list must already hold its full count of slots.
            void ReadNameHash(IEnumerable<Slot> slots)
            {
                foreach (var slot in slots)
                    slot.NameHash = s.ReadUInt32();
            }

            void ReadBoneNameHash(IEnumerable<Slot> slots)
            {
                foreach (var slot in slots)
                    slot.BoneNameHash = s.ReadUInt32();
            }

            void ReadContainerSize(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    slot.ContainerSize = s.ReadByte();
            }

            void ReadSlotTypeSet(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    slot.SlotTypeSet = s.ReadUInt64();
            }

            void ReadSlotDirectionLocked(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    slot.SlotDirectionLocked = s.ReadByte();
            }

            void ReadUnknownFlag(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    slot.UnknownFlag = s.ReadByte();
            }

            void ReadUnknownFlag2(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    slot.UnknownFlag2 = s.ReadByte();
            }

            void ReadLegacyHash(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    slot.LegacyHash = s.ReadUInt32();
            }

            // Only a non-empty list has an offset count in the stream, so an empty list reads
            // nothing here. Offsets fill the first offsetCount slots in order and the rest keep
            // their current offset. With 4 slots and a count of 2, slots 0 and 1 get offsets. A
            // count above the slot count throws, and a negative count reads nothing.
            void ReadOffset(IEnumerable<Slot> slots)
            {
                if (slots.Any())
                {
                    var offsetCount = s.ReadInt32();
                    if (offsetCount > slots.Count())
                        throw new InvalidDataException("Offset count exceeds the number of slots.");
                    for (var i = 0; i < offsetCount; i++)
                    {
                        var slot = slots.ElementAt(i);
                        slot.Offset = new SlotOffset
                        {
                            Position = s.DeserializeVector3(),
                            Rotation = s.DeserializeVector3()
                        };
                    }
                }
            }

            void ReadTransform(IEnumerable<Slot> slots)
            {
                foreach (var slot in slots)
                    slot.Transform = s.DeserializeMatrix4X3();
            }

            void ReadRadiusAngle(IEnumerable<ConeSlot> slots)
            {
                foreach (var slot in slots)
                {
                    slot.Radius = s.ReadFloat();
                    slot.Angle = s.ReadFloat();
                }
            }

            ReadNameHash(RoutingSlots);
            ReadBoneNameHash(RoutingSlots);
            ReadTransform(RoutingSlots);
            ReadOffset(RoutingSlots);

            ReadNameHash(ContainerSlots);
            ReadBoneNameHash(ContainerSlots);
            ReadContainerSize(ContainerSlots);
            ReadSlotTypeSet(ContainerSlots);
            ReadSlotDirectionLocked(ContainerSlots);
            // Data with version 9 or higher carries the first unknown byte column, and version 10
            // or higher the second. Lower versions have no bytes here, and the legacy hash follows
            // directly.
            if (Version >= 9)
                ReadUnknownFlag(ContainerSlots);
            if (Version >= 10)
                ReadUnknownFlag2(ContainerSlots);
            ReadLegacyHash(ContainerSlots);
            ReadTransform(ContainerSlots);
            ReadOffset(ContainerSlots);

            ReadNameHash(EffectSlots);
            ReadBoneNameHash(EffectSlots);
            ReadTransform(EffectSlots);
            ReadOffset(EffectSlots);

            ReadNameHash(TargetSlots);
            ReadBoneNameHash(TargetSlots);
            ReadTransform(TargetSlots);
            ReadOffset(TargetSlots);

            // Cone slots put radius and angle between transform and offset, unlike the other
            // kinds.
            ReadNameHash(ConeSlots);
            ReadBoneNameHash(ConeSlots);
            ReadTransform(ConeSlots);
            ReadRadiusAngle(ConeSlots);
            ReadOffset(ConeSlots);
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);

            WriteTag(stream);

            // Version is written as held, and the container columns below branch on it, so a
            // Version below 9 or 10 drops the matching unknown byte columns from the output.
            s.Write(Version);

            // All five counts come before any slot data, in the order ReadData expects.
            s.Write(RoutingSlots.Count);
            s.Write(ContainerSlots.Count);
            s.Write(EffectSlots.Count);
            s.Write(TargetSlots.Count);
            s.Write(ConeSlots.Count);

            void WriteNameHash(IEnumerable<Slot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.NameHash);
            }

            void WriteBoneNameHash(IEnumerable<Slot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.BoneNameHash);
            }

            void WriteContainerSize(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.ContainerSize);
            }

            void WriteSlotTypeSet(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.SlotTypeSet);
            }

            void WriteSlotDirectionLocked(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.SlotDirectionLocked);
            }

            void WriteUnknownFlag(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.UnknownFlag);
            }

            void WriteUnknownFlag2(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.UnknownFlag2);
            }

            void WriteLegacyHash(IEnumerable<ContainerSlot> slots)
            {
                foreach (var slot in slots)
                    s.Write(slot.LegacyHash);
            }

            // Offsets are written for every slot up to the last one with a non-default offset,
            // without their index, so a reader assigns them to the first slots in list order.
            void WriteOffset(IEnumerable<Slot> slots)
            {
                if (slots.Any())
                {
                    // Trailing default offsets are trimmed and interior ones kept. Offsets [set,
                    // default, set, default] give a count of 3, with the middle default written.
                    // If every offset is default, a count of zero is still written for a non-empty
                    // list.
                    var offsetSlots = slots.Reverse().SkipWhile(x => x.Offset.IsDefault)
                        .Reverse().ToArray();
                    s.Write(offsetSlots.Length);
                    foreach (var slot in offsetSlots)
                    {
                        s.SerializeVector3(slot.Offset.Position);
                        s.SerializeVector3(slot.Offset.Rotation);
                    }
                }
            }

            void WriteTransform(IEnumerable<Slot> slots)
            {
                foreach (var slot in slots)
                    s.SerializeMatrix4X3(slot.Transform);
            }

            void WriteRadiusAngle(IEnumerable<ConeSlot> slots)
            {
                foreach (var slot in slots)
                {
                    s.Write(slot.Radius);
                    s.Write(slot.Angle);
                }
            }

            // From here on the column order must match ReadData exactly, since the columns carry
            // no field markers or lengths.
            WriteNameHash(RoutingSlots);
            WriteBoneNameHash(RoutingSlots);
            WriteTransform(RoutingSlots);
            WriteOffset(RoutingSlots);

            WriteNameHash(ContainerSlots);
            WriteBoneNameHash(ContainerSlots);
            WriteContainerSize(ContainerSlots);
            WriteSlotTypeSet(ContainerSlots);
            WriteSlotDirectionLocked(ContainerSlots);
            if (Version >= 9)
                WriteUnknownFlag(ContainerSlots);
            if (Version >= 10)
                WriteUnknownFlag2(ContainerSlots);
            WriteLegacyHash(ContainerSlots);
            WriteTransform(ContainerSlots);
            WriteOffset(ContainerSlots);

            WriteNameHash(EffectSlots);
            WriteBoneNameHash(EffectSlots);
            WriteTransform(EffectSlots);
            WriteOffset(EffectSlots);

            WriteNameHash(TargetSlots);
            WriteBoneNameHash(TargetSlots);
            WriteTransform(TargetSlots);
            WriteOffset(TargetSlots);

            WriteNameHash(ConeSlots);
            WriteBoneNameHash(ConeSlots);
            WriteTransform(ConeSlots);
            WriteRadiusAngle(ConeSlots);
            // As in ReadData, the cone offsets come after radius and angle, making them the last
            // bytes written.
            WriteOffset(ConeSlots);
        }
    }

    /// <summary>
    /// Adds nothing to Slot; it gives target slots their own type and list.
    /// </summary>
    public class TargetSlot : Slot
    {
    }
}
