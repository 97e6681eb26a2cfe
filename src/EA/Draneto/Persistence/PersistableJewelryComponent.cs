/*
 * Saves one jewelry item's state as four optional protobuf fields and attaches it to
 * PersistableData as extension field 21072 through the nested Extensions helpers. Each field has a
 * nullable backing value where null means unset: the getter then reports zero, ShouldSerialize
 * tells protobuf-net to skip the field, and Reset returns it to unset. Setters mark IsChanged and
 * call OnPropertyChanged only when the reported value changes.
 */
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract]
    public class PersistableJewelryComponent : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__current_body_part;
        [ProtoBuf.ProtoMember(1)]
        public uint current_body_part
        {
            get => __pbn__current_body_part ?? default(uint);
            set
            {
                // The comparison uses the getter, not the backing field, so assigning 0 to an
                // unset field returns here and leaves it null. For example, a fresh object given
                // current_body_part = 0 still omits field 1 on save, while 7 sets the field and
                // writes it.
                if (current_body_part == value)
                    return;
                __pbn__current_body_part = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_body_part));
            }
        }
        public bool ShouldSerializecurrent_body_part() => __pbn__current_body_part != null;
        /// <summary>
        /// Clearing goes straight to the backing field, so it raises no change notification and
        /// leaves IsChanged as it was.
        /// </summary>
        public void Resetcurrent_body_part() => __pbn__current_body_part = null;

        private uint? __pbn__current_cas_part;
        [ProtoBuf.ProtoMember(2)]
        public uint current_cas_part
        {
            get => __pbn__current_cas_part ?? default(uint);
            set
            {
                if (current_cas_part == value)
                    return;
                __pbn__current_cas_part = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_cas_part));
            }
        }
        public bool ShouldSerializecurrent_cas_part() => __pbn__current_cas_part != null;
        public void Resetcurrent_cas_part() => __pbn__current_cas_part = null;

        private ulong? __pbn__buff_handle;
        [ProtoBuf.ProtoMember(3)]
        public ulong buff_handle
        {
            get => __pbn__buff_handle ?? default(ulong);
            set
            {
                if (buff_handle == value)
                    return;
                __pbn__buff_handle = value;
                IsChanged = true;
                OnPropertyChanged(nameof(buff_handle));
            }
        }
        public bool ShouldSerializebuff_handle() => __pbn__buff_handle != null;
        public void Resetbuff_handle() => __pbn__buff_handle = null;

        private ulong? __pbn__sim_id;
        /// <summary>
        /// FixedSize encodes sim_id as 8 fixed bytes instead of a varint, so even a small id such
        /// as 5 costs 8 bytes; buff_handle above stays a varint.
        /// </summary>
        [ProtoBuf.ProtoMember(4, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default(ulong);
            set
            {
                if (sim_id == value)
                    return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        public static class Extensions
        {
            public static PersistableJewelryComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj == null)
                    return null;
                return ProtoBuf.Extensible.GetValue<PersistableJewelryComponent>(obj, 21072);
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableJewelryComponent value) => ProtoBuf.Extensible.AppendValue(obj, 21072, value);
        }
    }
}
