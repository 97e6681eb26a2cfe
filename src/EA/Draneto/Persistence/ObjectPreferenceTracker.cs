/*
 * Stores object preferences as a three-level protobuf-net tree. ObjectPreferenceTracker holds
 * ZonePreferenceData entries; each entry carries a zone id and a preference tag and holds
 * SimPreference entries, which pair a sim id with an object id and a subroot index. Every class is
 * also a view model whose setters set IsChanged and raise OnPropertyChanged only on a real change.
 * Lists are get-only and always present, and changes made through them or deeper in the tree raise
 * nothing on the containing object. Each object keeps unknown fields through GetExtensionObject.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class ObjectPreferenceTracker : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Reading fills this list in place. When the list is empty, nothing is written for field
        /// 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"zone_preference_datas")]
        public System.Collections.Generic.List<ZonePreferenceData> zone_preference_datas { get; } = new System.Collections.Generic.List<ZonePreferenceData>();

    }

    [global::ProtoBuf.ProtoContract()]
    public class ZonePreferenceData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Every ulong in this file is written as a varint. An unset value reads as 0, and
        /// assigning 0 while unset leaves it unset and unwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public ulong zone_id
        {
            get => __pbn__zone_id ?? default;
            set
            {
                if (zone_id != value)
                {
                    __pbn__zone_id = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__zone_id;
        public bool ShouldSerializezone_id() => __pbn__zone_id != null;
        public void Resetzone_id() => __pbn__zone_id = null;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong preference_tag
        {
            get => __pbn__preference_tag ?? default;
            set
            {
                if (preference_tag != value)
                {
                    __pbn__preference_tag = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__preference_tag;
        public bool ShouldSerializepreference_tag() => __pbn__preference_tag != null;
        public void Resetpreference_tag() => __pbn__preference_tag = null;

        /// <summary>
        /// Items keep their order on read and write. Nothing here rejects two entries with the same
        /// sim id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public System.Collections.Generic.List<SimPreference> sim_preferences { get; } = new System.Collections.Generic.List<SimPreference>();

    }

    [global::ProtoBuf.ProtoContract()]
    public class SimPreference : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set
            {
                if (sim_id != value)
                {
                    __pbn__sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__sim_id;
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong object_id
        {
            get => __pbn__object_id ?? default;
            set
            {
                if (object_id != value)
                {
                    __pbn__object_id = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__object_id;
        public bool ShouldSerializeobject_id() => __pbn__object_id != null;
        public void Resetobject_id() => __pbn__object_id = null;

        /// <summary>
        /// Signed without ZigZag, so a negative index such as -1 is written as a 10-byte varint,
        /// while 0 to 127 take one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public long subroot_index
        {
            get => __pbn__subroot_index ?? default;
            set
            {
                // On an unset index, setting -1 counts as a change (the getter gave 0) and makes
                // ShouldSerializesubroot_index true. Setting 0 does not count as a change.
                if (subroot_index != value)
                {
                    __pbn__subroot_index = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private long? __pbn__subroot_index;
        public bool ShouldSerializesubroot_index() => __pbn__subroot_index != null;
        public void Resetsubroot_index() => __pbn__subroot_index = null;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
