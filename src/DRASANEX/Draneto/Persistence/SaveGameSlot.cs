/*
 * Describes save slots as protobuf-net messages. SaveGameSlotMetaData holds one slot's identity,
 * name, flags, timestamp, version and three id arrays, and SaveGameSlotList gathers slots with a
 * flag for incompatible ones. Scalars and strings sit in nullable backing fields so that an unset
 * value stays distinct from a default. Getters collapse unset to 0, false or "", and the
 * ShouldSerialize methods let protobuf-net omit anything never set. Each setter returns early on
 * an equal value; otherwise it stores the value, sets IsChanged and calls OnPropertyChanged with
 * the property name.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DRASANEX.Draneto.Persistence
{
    [ProtoContract]
    public class SaveGameSlotMetaData : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Store for unrecognised wire fields, created on demand so they are written back out with
        /// the slot.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Each scalar here is nullable: null means never set, which GetValueOrDefault turns into 0
        /// or false.
        /// </summary>
        private uint? __pbn__slot_id;
        private string __pbn__slot_name;
        private bool? __pbn__force_override;
        private bool? __pbn__include_backups;
        private ulong? __pbn__timestamp;
        private string __pbn__last_household_name;
        private bool? __pbn__isValid;
        private int? __pbn__scratch_id;
        private int? __pbn__slot_version;
        private bool? __pbn__incompatible;
        /// <summary>
        /// The arrays are held as assigned, with null as their only absence marker.
        /// </summary>
        private uint[] __pbn__required_pack_ids;
        private uint[] __pbn__cds_patch_base_changelists;
        private bool? __pbn__cds_content_patch_mounted;
        private ulong[] __pbn__scenario_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public uint slot_id
        {
            get { return __pbn__slot_id.GetValueOrDefault(); }
            set
            {
                // Setting 0 while the slot id is unset returns here, so it stays absent and field
                // 1 is not written. After a value of 3, setting 0 stores 0 and keeps the field
                // present.
                if (slot_id == value) return;
                __pbn__slot_id = value;
                IsChanged = true;
                OnPropertyChanged("slot_id");
            }
        }
        public bool ShouldSerializeslot_id() { return __pbn__slot_id.HasValue; }
        public void Resetslot_id() { __pbn__slot_id = null; }

        [ProtoMember(2)]
        [DefaultValue("")]
        public string slot_name
        {
            get { return __pbn__slot_name ?? ""; }
            set
            {
                // Ordinal comparison against the raw field: "" on an unset name makes it present,
                // and null on a set name removes it while still flagging the change.
                if (string.Equals(__pbn__slot_name, value, StringComparison.Ordinal)) return;
                __pbn__slot_name = value;
                IsChanged = true;
                OnPropertyChanged("slot_name");
            }
        }
        public bool ShouldSerializeslot_name() { return __pbn__slot_name != null; }
        public void Resetslot_name() { __pbn__slot_name = null; }

        [ProtoMember(3)]
        public bool force_override
        {
            get { return __pbn__force_override.GetValueOrDefault(); }
            set
            {
                // For flags, assigning false to an unset flag leaves it absent. Assigning true and
                // then false stores an explicit false and keeps ShouldSerializeforce_override
                // true.
                if (force_override == value) return;
                __pbn__force_override = value;
                IsChanged = true;
                OnPropertyChanged("force_override");
            }
        }
        /// <summary>
        /// Read by protobuf-net before writing field 3; Resetforce_override returns the flag to
        /// false without setting IsChanged.
        /// </summary>
        public bool ShouldSerializeforce_override() { return __pbn__force_override.HasValue; }
        public void Resetforce_override() { __pbn__force_override = null; }

        [ProtoMember(4)]
        public bool include_backups
        {
            get { return __pbn__include_backups.GetValueOrDefault(); }
            set
            {
                if (include_backups == value) return;
                __pbn__include_backups = value;
                IsChanged = true;
                OnPropertyChanged("include_backups");
            }
        }
        public bool ShouldSerializeinclude_backups() { return __pbn__include_backups.HasValue; }
        public void Resetinclude_backups() { __pbn__include_backups = null; }

        /// <summary>
        /// Plain varint ulong (no FixedSize), so large timestamps take more bytes on the wire than
        /// small ones.
        /// </summary>
        [ProtoMember(5)]
        public ulong timestamp
        {
            get { return __pbn__timestamp.GetValueOrDefault(); }
            set
            {
                if (timestamp == value) return;
                __pbn__timestamp = value;
                IsChanged = true;
                OnPropertyChanged("timestamp");
            }
        }
        public bool ShouldSerializetimestamp() { return __pbn__timestamp.HasValue; }
        public void Resettimestamp() { __pbn__timestamp = null; }

        [ProtoMember(6)]
        [DefaultValue("")]
        public string last_household_name
        {
            get { return __pbn__last_household_name ?? ""; }
            set
            {
                if (string.Equals(__pbn__last_household_name, value, StringComparison.Ordinal)) return;
                __pbn__last_household_name = value;
                IsChanged = true;
                OnPropertyChanged("last_household_name");
            }
        }
        public bool ShouldSerializelast_household_name() { return __pbn__last_household_name != null; }
        public void Resetlast_household_name() { __pbn__last_household_name = null; }

        [ProtoMember(7)]
        public bool isValid
        {
            // Reads false both when unset and when false was stored; only ShouldSerializeisValid
            // tells the two apart.
            get { return __pbn__isValid.GetValueOrDefault(); }
            set
            {
                if (isValid == value) return;
                __pbn__isValid = value;
                IsChanged = true;
                OnPropertyChanged("isValid");
            }
        }
        public bool ShouldSerializeisValid() { return __pbn__isValid.HasValue; }
        public void ResetisValid() { __pbn__isValid = null; }

        /// <summary>
        /// Signed int with the default format, which protobuf-net writes as a plain varint, so a
        /// value such as -1 takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(8)]
        public int scratch_id
        {
            get { return __pbn__scratch_id.GetValueOrDefault(); }
            set
            {
                if (scratch_id == value) return;
                __pbn__scratch_id = value;
                IsChanged = true;
                OnPropertyChanged("scratch_id");
            }
        }
        public bool ShouldSerializescratch_id() { return __pbn__scratch_id.HasValue; }
        public void Resetscratch_id() { __pbn__scratch_id = null; }

        [ProtoMember(9)]
        public int slot_version
        {
            get { return __pbn__slot_version.GetValueOrDefault(); }
            set
            {
                if (slot_version == value) return;
                __pbn__slot_version = value;
                IsChanged = true;
                OnPropertyChanged("slot_version");
            }
        }
        public bool ShouldSerializeslot_version() { return __pbn__slot_version.HasValue; }
        public void Resetslot_version() { __pbn__slot_version = null; }

        [ProtoMember(10)]
        public bool incompatible
        {
            get { return __pbn__incompatible.GetValueOrDefault(); }
            set
            {
                if (incompatible == value) return;
                __pbn__incompatible = value;
                IsChanged = true;
                OnPropertyChanged("incompatible");
            }
        }
        public bool ShouldSerializeincompatible() { return __pbn__incompatible.HasValue; }
        public void Resetincompatible() { __pbn__incompatible = null; }

        /// <summary>
        /// The arrays have no ShouldSerialize and no nullable wrapper: null is the unset state and
        /// the getter returns it unchanged, so callers must handle null.
        /// </summary>
        [ProtoMember(11)]
        public uint[] required_pack_ids
        {
            get { return __pbn__required_pack_ids; }
            set
            {
                // Reference equality: assigning a fresh array with the same elements still flags a
                // change, while editing elements in place flags nothing.
                if (Equals(__pbn__required_pack_ids, value)) return;
                __pbn__required_pack_ids = value;
                IsChanged = true;
                OnPropertyChanged("required_pack_ids");
            }
        }

        [ProtoMember(12)]
        public uint[] cds_patch_base_changelists
        {
            get { return __pbn__cds_patch_base_changelists; }
            set
            {
                // Same reference-based change rule as required_pack_ids.
                if (Equals(__pbn__cds_patch_base_changelists, value)) return;
                __pbn__cds_patch_base_changelists = value;
                IsChanged = true;
                OnPropertyChanged("cds_patch_base_changelists");
            }
        }

        [ProtoMember(13)]
        public bool cds_content_patch_mounted
        {
            get { return __pbn__cds_content_patch_mounted.GetValueOrDefault(); }
            set
            {
                // Same flag rule: false on an unset value is dropped, so field 13 stays absent.
                if (cds_content_patch_mounted == value) return;
                __pbn__cds_content_patch_mounted = value;
                IsChanged = true;
                OnPropertyChanged("cds_content_patch_mounted");
            }
        }
        public bool ShouldSerializecds_content_patch_mounted() { return __pbn__cds_content_patch_mounted.HasValue; }
        public void Resetcds_content_patch_mounted() { __pbn__cds_content_patch_mounted = null; }

        /// <summary>
        /// ulongs at field 14 use the default varint encoding, unlike the FixedSize neighborhood
        /// ids.
        /// </summary>
        [ProtoMember(14)]
        public ulong[] scenario_ids
        {
            get { return __pbn__scenario_ids; }
            set
            {
                if (Equals(__pbn__scenario_ids, value)) return;
                __pbn__scenario_ids = value;
                IsChanged = true;
                OnPropertyChanged("scenario_ids");
            }
        }
    }

    /// <summary>
    /// List wrapper: slots is appended to on read and never flags IsChanged when edited; only
    /// allow_incompatible goes through a setter.
    /// </summary>
    [ProtoContract]
    public class SaveGameSlotList : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private bool? __pbn__allow_incompatible;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public List<SaveGameSlotMetaData> slots { get; } = new List<SaveGameSlotMetaData>();

        [ProtoMember(2)]
        public bool allow_incompatible
        {
            get { return __pbn__allow_incompatible.GetValueOrDefault(); }
            set
            {
                // Assigning false while the flag is unset returns here, so field 2 is omitted.
                if (allow_incompatible == value) return;
                __pbn__allow_incompatible = value;
                IsChanged = true;
                OnPropertyChanged("allow_incompatible");
            }
        }
        public bool ShouldSerializeallow_incompatible() { return __pbn__allow_incompatible.HasValue; }
        /// <summary>
        /// Clears presence without notification; allow_incompatible then reads false.
        /// </summary>
        public void Resetallow_incompatible() { __pbn__allow_incompatible = null; }
    }
}
