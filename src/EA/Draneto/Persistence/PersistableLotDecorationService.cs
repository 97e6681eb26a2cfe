/*
 * Persists lot decoration state as protobuf-net messages that are also ViewModelBase objects.
 * PersistableLotDecorationService is the root. It holds per-zone LotDecorationSetting entries,
 * each with a DecorationState list, and each DecorationState lists DecoratedLocation pairs of
 * location and decoration. The root also holds per-holiday preset choices and per-world entries.
 * Scalars use nullable backing fields, so an unset field reads 0 and is skipped on write. Setters
 * store only changed values, then set IsChanged and call OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Groups DecoratedLocation entries under one decoration_type_id. Adding to or removing from
    /// the list does not set IsChanged here; only edits through an entry's setters mark that entry.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class DecorationState : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<ulong> __pbn__decoration_type_id;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong decoration_type_id
        {
            get { return __pbn__decoration_type_id ?? default; }
            set {
                // The comparison uses the getter, so on an unset field assigning 0 returns early
                // and tag 1 stays absent from output.
                if (decoration_type_id == value) return;
                __pbn__decoration_type_id = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializedecoration_type_id() => __pbn__decoration_type_id != null;
        public void Resetdecoration_type_id() => __pbn__decoration_type_id = null;

        /// <summary>
        /// Nested messages under tag 2, appended to this existing list on read because the property
        /// has no setter.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<DecoratedLocation> decorated_locations { get; } = new List<DecoratedLocation>();
    }

    /// <summary>
    /// Decoration settings for one zone: the zone id, the list of its decoration states, and which
    /// state is active.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class LotDecorationSetting : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<ulong> __pbn__zone_id;
        private global::System.Nullable<ulong> __pbn__active_decoration_state;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong zone_id
        {
            get { return __pbn__zone_id ?? default; }
            set {
                if (zone_id == value) return;
                __pbn__zone_id = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        /// <summary>
        /// Tag 3 is declared ahead of the tag 2 list. protobuf-net matches fields by tag number,
        /// not declaration order, so moving members around does not change which field a value maps
        /// to.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public ulong active_decoration_state
        {
            get { return __pbn__active_decoration_state ?? default; }
            set {
                // Only the number is stored. Nothing here checks that it matches a
                // decoration_type_id in decoration_states.
                if (active_decoration_state == value) return;
                __pbn__active_decoration_state = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeactive_decoration_state() => __pbn__active_decoration_state != null;
        public void Resetactive_decoration_state() => __pbn__active_decoration_state = null;

        /// <summary>
        /// Tag 2, serialized as nested DecorationState messages. Each one keeps its own IsChanged,
        /// separate from this object's.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<DecorationState> decoration_states { get; } = new List<DecorationState>();
    }

    /// <summary>
    /// A single pairing of a location with a decoration value.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class DecoratedLocation : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        /// <summary>
        /// location is 32-bit and decoration is 64-bit. Both use varint encoding, so small numbers
        /// take few bytes on the wire.
        /// </summary>
        private global::System.Nullable<uint> __pbn__location;
        private global::System.Nullable<ulong> __pbn__decoration;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public uint location
        {
            get { return __pbn__location ?? default; }
            set { 
                // Assigning 0 to an unset location returns here, so a location of 0 set on a fresh
                // entry is not written and reads back as 0 only by default.
                if (location == value) return;
                __pbn__location = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializelocation() => __pbn__location != null;
        public void Resetlocation() => __pbn__location = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong decoration
        {
            get { return __pbn__decoration ?? default; }
            set 
            {
                if (decoration == value) return;
                __pbn__decoration = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializedecoration() => __pbn__decoration != null;
        public void Resetdecoration() => __pbn__decoration = null;
    }

    /// <summary>
    /// Records one decoration preset choice for one holiday, both as 64-bit varints under tags 1
    /// and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class HolidayDecorationSetting : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<ulong> __pbn__holiday;
        private global::System.Nullable<ulong> __pbn__decoration_preset;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong holiday
        {
            get { return __pbn__holiday ?? default; }
            set {
                if (holiday == value) return;
                __pbn__holiday = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeholiday() => __pbn__holiday != null;
        public void Resetholiday() => __pbn__holiday = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong decoration_preset
        {
            get { return __pbn__decoration_preset ?? default; }
            set {
                if (decoration_preset == value) return;
                __pbn__decoration_preset = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializedecoration_preset() => __pbn__decoration_preset != null;
        public void Resetdecoration_preset() => __pbn__decoration_preset = null;
    }

    /// <summary>
    /// One entry per world: a world id and a set_decorations value. That value is a single 64-bit
    /// scalar, not a list.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class WorldDecorationSetting : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private global::System.Nullable<ulong> __pbn__world_id;
        private global::System.Nullable<ulong> __pbn__set_decorations;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public ulong world_id
        {
            get { return __pbn__world_id ?? default; }
            set {
                if (world_id == value) return;
                __pbn__world_id = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeworld_id() => __pbn__world_id != null;
        public void Resetworld_id() => __pbn__world_id = null;

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public ulong set_decorations
        {
            get { return __pbn__set_decorations ?? default; }
            set {
                if (set_decorations == value) return;
                __pbn__set_decorations = value; 
                IsChanged = true; 
                OnPropertyChanged(); 
            }
        }
        public bool ShouldSerializeset_decorations() => __pbn__set_decorations != null;
        public void Resetset_decorations() => __pbn__set_decorations = null;
    }

    /// <summary>
    /// Root of the lot decoration state, with three repeated fields filled in place on read. List
    /// membership changes are not reflected in IsChanged on this object.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableLotDecorationService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<LotDecorationSetting> lot_decorations { get; } = new List<LotDecorationSetting>();

        /// <summary>
        /// Tag 2; each element is a HolidayDecorationSetting whose own presence rules decide which
        /// of its two fields are written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<HolidayDecorationSetting> holiday_preferences { get; } = new List<HolidayDecorationSetting>();

        /// <summary>
        /// Tag 3; the elements carry their own presence rules for world_id and set_decorations.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public List<WorldDecorationSetting> world_decorations_set { get; } = new List<WorldDecorationSetting>();
    }
}
