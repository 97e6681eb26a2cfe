/*
 * Describes a spawner's saved state as a protobuf-net message stored on
 * PersistenceMaster.PersistableData as extension field 21031: the ids of the objects it spawned,
 * two flags, a spawn index and a reset counter. Every scalar field is optional with a nullable
 * backing value, so an unset field is skipped on write and reads back as 0 or false. Setters
 * compare through the getter and raise a change only for a different value.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableSpawnerComponent : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong[] __pbn__spawned_obj_ids;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"spawned_obj_ids")]
        public ulong[] spawned_obj_ids
        {
            get { return __pbn__spawned_obj_ids; }
            // The id array has no ShouldSerialize companion; a null array writes nothing. The
            // setter compares references, so replacing it with an equal copy still raises a
            // change, while writing into an element does not.
            set { if (global::System.Object.Equals(__pbn__spawned_obj_ids, value)) return; __pbn__spawned_obj_ids = value; IsChanged = true; OnPropertyChanged("spawned_obj_ids"); }
        }

        private bool? __pbn__spawner_initialized;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"spawner_initialized", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool spawner_initialized
        {
            get { return __pbn__spawner_initialized.GetValueOrDefault(); }
            // Setting false on an unset flag returns early, so the flag is written only once it
            // has been set to true; setting it back to false afterwards stores false and that
            // false is written.
            set { if (spawner_initialized == value) return; __pbn__spawner_initialized = value; IsChanged = true; OnPropertyChanged("spawner_initialized"); }
        }
        public bool ShouldSerializespawner_initialized() => __pbn__spawner_initialized != null;
        public void Resetspawner_initialized() => __pbn__spawner_initialized = null;

        private int? __pbn__spawner_data_spawn_index;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"spawner_data_spawn_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int spawner_data_spawn_index
        {
            get { return __pbn__spawner_data_spawn_index.GetValueOrDefault(); }
            // Signed int in plain varint form: a negative index such as -1 takes ten bytes on the
            // wire, since TwosComplement does not zigzag-encode.
            set { if (spawner_data_spawn_index == value) return; __pbn__spawner_data_spawn_index = value; IsChanged = true; OnPropertyChanged("spawner_data_spawn_index"); }
        }
        public bool ShouldSerializespawner_data_spawn_index() => __pbn__spawner_data_spawn_index != null;
        public void Resetspawner_data_spawn_index() => __pbn__spawner_data_spawn_index = null;

        private uint? __pbn__times_commodity_reset;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"times_commodity_reset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint times_commodity_reset
        {
            get { return __pbn__times_commodity_reset.GetValueOrDefault(); }
            set { if (times_commodity_reset == value) return; __pbn__times_commodity_reset = value; IsChanged = true; OnPropertyChanged("times_commodity_reset"); }
        }
        public bool ShouldSerializetimes_commodity_reset() => __pbn__times_commodity_reset != null;
        /// <summary>
        /// Reset clears a field silently: IsChanged is not set and no change is raised, so
        /// listeners are not told the value now reads as 0.
        /// </summary>
        public void Resettimes_commodity_reset() => __pbn__times_commodity_reset = null;

        private bool? __pbn__spawner_disabled;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"spawner_disabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool spawner_disabled
        {
            get { return __pbn__spawner_disabled.GetValueOrDefault(); }
            set { if (spawner_disabled == value) return; __pbn__spawner_disabled = value; IsChanged = true; OnPropertyChanged("spawner_disabled"); }
        }
        public bool ShouldSerializespawner_disabled() => __pbn__spawner_disabled != null;
        public void Resetspawner_disabled() => __pbn__spawner_disabled = null;

        public static class Extensions
        {
            /// <summary>
            /// Get yields null for a null container; Set appends under 21031 without checking the
            /// container.
            /// </summary>
            public static global::EA.Draneto.Persistence.PersistableSpawnerComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj) =>
                obj == null ? default : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableSpawnerComponent>(obj, 21031);
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableSpawnerComponent value) =>
                global::ProtoBuf.Extensible.AppendValue(obj, 21031, value);
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
