/*
 * Holds the editable fields of an object catalog entry and converts them to and from a binary
 * stream. Each public property setter ignores a value equal to the current one; otherwise it
 * stores the value, sets IsChanged and raises a change notification so bound views refresh. Read
 * and Write walk the fields in the same order. The shared Common block and the aural properties
 * parse or emit themselves before this type's own fields. The Version read from a stream decides
 * which trailing keys are read, and later which ones Write emits.
 */
using System.ComponentModel;
using System.IO;
using System.Windows;
using SolneNia.Annotations;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectCatalogResource : BuyBuildSwatchResource, IBuyBuildCatalogDefinitonResource, ISwatchColors
    {
        /// <summary>
        /// Type id used for the key built by the parameterless constructor and as the type of the
        /// default fallback key; it is a public static field, so assigning it changes the id used
        /// by later constructions.
        /// </summary>
        public static uint Type = 0x319E4F1D; // 832458525

        private ResourceKey proxyObjectKey = new ResourceKey();

        public ObjectCatalogResource([NotNull] IResourceKey key)
            : base(key)
        {
            // The fallback key starts with this resource's type id and keeps it after reading a
            // stream older than version 0x19, because Read fills the key's parts only from that
            // version on.
            FallbackObject = new ResourceKey(Type);
            ProxyObjectKey = new ResourceKey();
            AuralProperties = new AuralProperties();
        }

        public ObjectCatalogResource()
            : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Equality is checked with Equals, so assigning a key equal to the current one raises
        /// nothing; Read fills the existing key's parts in place instead of going through this
        /// setter.
        /// </summary>
        public ResourceKey ProxyObjectKey
        {
            get { return proxyObjectKey; }
            set
            {
                if (Equals(proxyObjectKey, value)) return;
                proxyObjectKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ProxyObjectKey));
            }
        }

        private AuralProperties aural_properties = new AuralProperties();
        public AuralProperties AuralProperties
        {
            get { return aural_properties; }
            set
            {
                if (Equals(aural_properties, value)) return;
                aural_properties = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AuralProperties));
            }
        }

        private uint unused1;
        public uint Unused1
        {
            get { return unused1; }
            set
            {
                if (unused1 == value) return;
                unused1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused1));
            }
        }

        private ObjectFunctionFlags unused2 = new ObjectFunctionFlags(0);
        public ObjectFunctionFlags Unused2
        {
            get { return unused2; }
            set
            {
                if (Equals(unused2, value)) return;
                unused2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused2));
            }
        }

        private uint unused3;
        public uint Unused3
        {
            get { return unused3; }
            set
            {
                if (unused3 == value) return;
                unused3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused3));
            }
        }

        private PlacementFlagsHigh placement_flags_high = new PlacementFlagsHigh(0);
        public PlacementFlagsHigh PlacementFlagsHigh
        {
            get { return placement_flags_high; }
            set
            {
                if (Equals(placement_flags_high, value)) return;
                placement_flags_high = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PlacementFlagsHigh));
            }
        }

        private PlacementFlags placement_flags_low = new PlacementFlags(0);
        public PlacementFlags PlacementFlagsLow
        {
            get { return placement_flags_low; }
            set
            {
                if (Equals(placement_flags_low, value)) return;
                placement_flags_low = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PlacementFlagsLow));
            }
        }

        private ulong slot_type_set;
        public ulong SlotTypeSet
        {
            get { return slot_type_set; }
            set
            {
                if (slot_type_set == value) return;
                slot_type_set = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SlotTypeSet));
            }
        }

        /// <summary>
        /// Backing field shared by SlottingBehavior and SlotDecoSize; setting either one raises
        /// notifications for both names, so bindings to the other name stay current.
        /// </summary>
        private byte slot_deco_size;
        [Description("Is now 'SlotDecoSize'")]
        public byte SlottingBehavior
        {
            get { return slot_deco_size; }
            set
            {
                if (value == slot_deco_size) return;
                slot_deco_size = value;
                IsChanged = true;
                OnPropertyChanged("SlotDecoSize");
                OnPropertyChanged(nameof(SlottingBehavior));
            }
        }

        [Description("Was SlottingBehavior.")]
        public byte SlotDecoSize
        {
            get { return slot_deco_size; }
            set
            {
                if (value == slot_deco_size) return;
                slot_deco_size = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SlotDecoSize));
                OnPropertyChanged(nameof(SlottingBehavior));
            }
        }

        private byte state_usage;
        public byte StateUsage
        {
            get { return state_usage; }
            set
            {
                if (state_usage == value) return;
                state_usage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(StateUsage));
            }
        }

        private uint fence_height;
        public uint FenceHeight
        {
            get { return fence_height; }
            set
            {
                if (fence_height == value) return;
                fence_height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FenceHeight));
            }
        }

        private byte is_stackable;
        public byte IsStackable
        {
            get { return is_stackable; }
            set
            {
                if (is_stackable == value) return;
                is_stackable = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsStackable));
            }
        }

        private byte can_item_depreciate;
        public byte CanItemDepreciate
        {
            get { return can_item_depreciate; }
            set
            {
                if (can_item_depreciate == value) return;
                can_item_depreciate = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CanItemDepreciate));
            }
        }

        private ResourceKey fallback_object = new ResourceKey();
        public ResourceKey FallbackObject
        {
            get { return fallback_object; }
            set
            {
                if (Equals(fallback_object, value)) return;
                fallback_object = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FallbackObject));
            }
        }

        /// <summary>
        /// Fills this instance from a stream positioned at the version word; the order of reads is
        /// the binary layout and must match Write field for field.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();
            // The version is stored before anything else because the branches at the end test it
            // to decide whether the trailing keys are present.
            this.CheckVersion(0x1A);

            // Common and AuralProperties parse themselves from the same stream, between the
            // version word and this type's own fields.
            Common.Read(stream);
            AuralProperties.Read(stream);

            Unused1 = r.ReadUInt32();
            Unused2 = new ObjectFunctionFlags(r.ReadUInt32());
            Unused3 = r.ReadUInt32();
            PlacementFlagsHigh = new PlacementFlagsHigh(r.ReadUInt32());
            PlacementFlagsLow = new PlacementFlags(r.ReadUInt32());

            SlotTypeSet = r.ReadUInt64();
            // Written straight to the shared backing field, bypassing both slot size setters, so
            // neither of their notifications is raised here.
            slot_deco_size = r.ReadByte();
            PrototypeId = r.ReadUInt64();
            StateUsage = r.ReadByte();
            // A single count byte precedes the colors; the list is cleared first so a repeated
            // Read replaces the colors instead of appending to them.
            var color_count = r.ReadByte();
            SwatchColors.Clear();
            for (var i = 0; i < color_count; i++)
                SwatchColors.Add(r.ReadColor());
            FenceHeight = r.ReadUInt32();
            IsStackable = r.ReadByte();
            CanItemDepreciate = r.ReadByte();

            // Example: at version 0x19 the fallback key's instance, type and group (8, 4 and 4
            // bytes) are read and reading stops before the proxy key; at 0x1A both keys are read.
            if (Version >= 0x19u)
            {
                // Parts are assigned into the existing key object, so FallbackObject's setter,
                // with its IsChanged update and notification, is not run.
                FallbackObject.Instance = r.ReadUInt64();
                FallbackObject.Type = r.ReadUInt32();
                FallbackObject.Group = r.ReadUInt32();
            }

            if (Version >= 0x1Au)
            {
                ProxyObjectKey.Instance = r.ReadUInt64();
                ProxyObjectKey.Type = r.ReadUInt32();
                ProxyObjectKey.Group = r.ReadUInt32();
            }
        }

        /// <summary>
        /// Emits the layout Read consumes, driven by the current Version, so a key introduced in a
        /// newer version is written only when Version is at least that version.
        /// </summary>
        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Version);

            Common.Write(stream);
            AuralProperties.Write(stream);

            w.Write(Unused1);
            // Flag wrappers are written as their raw Value, the same 32-bit word Read passed to
            // their constructors.
            w.Write(Unused2.Value);
            w.Write(Unused3);
            w.Write(PlacementFlagsHigh.Value);
            w.Write(PlacementFlagsLow.Value);

            w.Write(SlotTypeSet);
            // The shared slot size byte, the same value whichever of its two properties was last
            // set.
            w.Write(slot_deco_size);
            w.Write(PrototypeId);
            w.Write(StateUsage);
            // The count is cast to a byte, so the list must hold at most 255 colors for the count
            // to match the colors that follow; with 256 colors the byte would be 0.
            w.Write((byte)SwatchColors.Count);
            foreach (var v in SwatchColors)
                w.Write(v);
            w.Write(FenceHeight);
            w.Write(IsStackable);
            w.Write(CanItemDepreciate);

            // Same version tests as Read, so a resource read at version 0x19 is written back
            // without the proxy key even if ProxyObjectKey was edited.
            if (Version >= 0x19u)
            {
                w.Write(FallbackObject.Instance);
                w.Write(FallbackObject.Type);
                w.Write(FallbackObject.Group);
            }

            if (Version >= 0x1Au)
            {
                w.Write(ProxyObjectKey.Instance);
                w.Write(ProxyObjectKey.Type);
                w.Write(ProxyObjectKey.Group);
            }
        }
    }
}
