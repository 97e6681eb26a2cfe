/*
 * Describes saved unlock state as protobuf-net messages: a tracker holding a list of UnlockData
 * entries, stored on PersistenceMaster.PersistableData as extension field 21030. Each entry
 * carries an optional instance id and instance type, an optional custom name and a marked-as-new
 * flag. Optional fields use nullable backing values with ShouldSerialize and Reset pairs, so only
 * values that were set are written, and unknown fields from the wire are kept through the
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableUnlockTracker : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Entries keep list order; nothing here prevents two entries with the same instance id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<UnlockData> unlock_data_list { get; } = new System.Collections.Generic.List<UnlockData>();

        public static class Extensions
        {
            /// <summary>
            /// 21030 sits between the age component's 21028 and the spawner's 21031; reusing a
            /// number already taken on PersistableData would make two accessors address the same
            /// field.
            /// </summary>
            public static global::EA.Draneto.Persistence.PersistableUnlockTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj) =>
                obj == null ? default : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableUnlockTracker>(obj, 21030);
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableUnlockTracker value) =>
                global::ProtoBuf.Extensible.AppendValue(obj, 21030, value);
        }
    }

    [global::ProtoBuf.ProtoContract()]
    public class UnlockData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created only when unknown fields arrive or when asked for with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__unlock_instance_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"unlock_instance_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong unlock_instance_id
        {
            get { return __pbn__unlock_instance_id.GetValueOrDefault(); }
            // A zero id set on a fresh entry is dropped by the early return, so an entry whose id
            // is really 0 cannot be told apart from one with no id.
            set { if (unlock_instance_id == value) return; __pbn__unlock_instance_id = value; IsChanged = true; OnPropertyChanged("unlock_instance_id"); }
        }
        public bool ShouldSerializeunlock_instance_id() => __pbn__unlock_instance_id != null;
        public void Resetunlock_instance_id() => __pbn__unlock_instance_id = null;

        private ulong? __pbn__unlock_instance_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"unlock_instance_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong unlock_instance_type
        {
            get { return __pbn__unlock_instance_type.GetValueOrDefault(); }
            set { if (unlock_instance_type == value) return; __pbn__unlock_instance_type = value; IsChanged = true; OnPropertyChanged("unlock_instance_type"); }
        }
        public bool ShouldSerializeunlock_instance_type() => __pbn__unlock_instance_type != null;
        public void Resetunlock_instance_type() => __pbn__unlock_instance_type = null;

        private string __pbn__custom_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"custom_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string custom_name
        {
            get { return __pbn__custom_name ?? ""; }
            // Ordinal comparison against the raw field: setting "" on an unset name stores it and
            // makes it serialise, while the getter reads "" either way.
            set { if (string.Equals(__pbn__custom_name, value, System.StringComparison.Ordinal)) return; __pbn__custom_name = value; IsChanged = true; OnPropertyChanged("custom_name"); }
        }
        public bool ShouldSerializecustom_name() => __pbn__custom_name != null;
        public void Resetcustom_name() => __pbn__custom_name = null;

        private bool? __pbn__marked_as_new;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"marked_as_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool marked_as_new
        {
            get { return __pbn__marked_as_new.GetValueOrDefault(); }
            // Only a true value makes the flag serialise from the unset state; clearing it later
            // to false keeps it written as false until Resetmarked_as_new is called.
            set { if (marked_as_new == value) return; __pbn__marked_as_new = value; IsChanged = true; OnPropertyChanged("marked_as_new"); }
        }
        public bool ShouldSerializemarked_as_new() => __pbn__marked_as_new != null;
        public void Resetmarked_as_new() => __pbn__marked_as_new = null;
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
