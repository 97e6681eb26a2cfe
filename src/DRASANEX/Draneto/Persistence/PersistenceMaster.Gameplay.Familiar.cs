/*
 * Stores the player's familiars and which one is active, as protobuf messages that double as
 * bindable view models. FamiliarData describes one familiar; PersistableFamiliarTracker holds the
 * list of them plus the active id and is attached to PersistableData as an extension field.
 * Scalars use nullable backing fields for presence, and setters report changes only when the value
 * actually differs.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    /// <summary>
    /// One saved familiar: a numeric id, a numeric type, a display name and a second id.
    /// </summary>
    [ProtoContract]
    public class FamiliarData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__familiar_uid;
        private uint? __pbn__familiar_type;
        private string __pbn__familiar_name;
        private ulong? __pbn__pet_familiar_id;

        /// <summary>
        /// Unknown fields from incoming data are kept in __pbn__extensionData through this hook.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong familiar_uid
        {
            get { return __pbn__familiar_uid.GetValueOrDefault(); }
            set
            {
                if (this.familiar_uid == value) return;
                __pbn__familiar_uid = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(familiar_uid));
            }
        }
        public bool ShouldSerializefamiliar_uid() => __pbn__familiar_uid != null;
        public void Resetfamiliar_uid() => __pbn__familiar_uid = null;
        [ProtoMember(2)]
        public uint familiar_type
        {
            get { return __pbn__familiar_type.GetValueOrDefault(); }
            set
            {
                if (this.familiar_type == value) return;
                __pbn__familiar_type = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(familiar_type));
            }
        }
        public bool ShouldSerializefamiliar_type() => __pbn__familiar_type != null;
        public void Resetfamiliar_type() => __pbn__familiar_type = null;
        /// <summary>
        /// The declared default matches what the getter returns for an absent name, so both sides
        /// treat absent and empty alike when reading.
        /// </summary>
        [ProtoMember(3)]
        [DefaultValue("")]
        public string familiar_name
        {
            // Never returns null: an unset name reads as an empty string.
            get { return __pbn__familiar_name ?? ""; }
            set
            {
                // Compares with the raw backing field, not the getter, so assigning "" to an unset
                // name stores "", marks the field present and raises a notification, unlike the
                // numeric fields.
                if (string.Equals(__pbn__familiar_name, value, System.StringComparison.Ordinal)) return;
                __pbn__familiar_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(familiar_name));
            }
        }
        /// <summary>
        /// Assigning null clears presence through the setter and still sets IsChanged, after which
        /// the name is no longer written.
        /// </summary>
        public bool ShouldSerializefamiliar_name() => __pbn__familiar_name != null;
        public void Resetfamiliar_name() => __pbn__familiar_name = null;
        [ProtoMember(4)]
        public ulong pet_familiar_id
        {
            get { return __pbn__pet_familiar_id.GetValueOrDefault(); }
            set
            {
                if (this.pet_familiar_id == value) return;
                __pbn__pet_familiar_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(pet_familiar_id));
            }
        }
        public bool ShouldSerializepet_familiar_id() => __pbn__pet_familiar_id != null;
        public void Resetpet_familiar_id() => __pbn__pet_familiar_id = null;
    }

    /// <summary>
    /// Top-level familiar record, stored inside PersistableData under tag 21052.
    /// </summary>
    [ProtoContract]
    public class PersistableFamiliarTracker : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__active_familiar_uid;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong active_familiar_uid
        {
            get { return __pbn__active_familiar_uid.GetValueOrDefault(); }
            set
            {
                // Nothing here checks that the active id matches a familiar_uid in familiars; 0 is
                // returned both when unset and when set to 0.
                if (this.active_familiar_uid == value) return;
                __pbn__active_familiar_uid = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(active_familiar_uid));
            }
        }
        public bool ShouldSerializeactive_familiar_uid() => __pbn__active_familiar_uid != null;
        public void Resetactive_familiar_uid() => __pbn__active_familiar_uid = null;
        [ProtoMember(2)]
        public List<FamiliarData> familiars { get; } = new List<FamiliarData>();
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null container; otherwise decodes the tracker from extension tag
            /// 21052. The setter appends without a null guard.
            /// </summary>
            public static PersistableFamiliarTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj == null ? null : Extensible.GetValue<PersistableFamiliarTracker>(obj, 21052);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableFamiliarTracker value) => Extensible.AppendValue<PersistableFamiliarTracker>(obj, 21052, value);
        }
    }
}
