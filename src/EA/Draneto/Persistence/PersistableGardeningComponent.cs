/*
 * Describes the saved gardening state as protobuf-net messages: a component holding a list of
 * fruit spawners and a float array of crop weights, stored on PersistenceMaster.PersistableData as
 * extension field 21029. Each FruitSpawner pairs an optional definition id with a nested
 * PersistenceMaster carrying that fruit's own saved data. Setters raise change notification only
 * when the value differs, and unknown wire fields are kept in extension storage so they survive a
 * read followed by a write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableGardeningComponent : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields this contract doesn't declare; GetExtensionObject creates it only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<FruitSpawner> fruit_spawners { get; } = new System.Collections.Generic.List<FruitSpawner>();

        private float[] __pbn__crop_weights;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"crop_weights", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float[] crop_weights
        {
            get { return __pbn__crop_weights; }
            // Arrays compare by reference here, so assigning a new array with the same numbers
            // still marks the object changed, while editing elements in place raises no
            // notification at all.
            set { if (global::System.Object.Equals(__pbn__crop_weights, value)) return; __pbn__crop_weights = value; IsChanged = true; OnPropertyChanged("crop_weights"); }
        }

        public static class Extensions
        {
            /// <summary>
            /// Get returns null for a null container; Set has no such check, and AppendValue adds
            /// to the container's extension data under 21029 rather than clearing an earlier value.
            /// </summary>
            public static global::EA.Draneto.Persistence.PersistableGardeningComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj) =>
                obj == null ? default : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableGardeningComponent>(obj, 21029);
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableGardeningComponent value) =>
                global::ProtoBuf.Extensible.AppendValue(obj, 21029, value);
        }
    }

    [global::ProtoBuf.ProtoContract()]
    public class FruitSpawner : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__definition_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"definition_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong definition_id
        {
            get { return __pbn__definition_id.GetValueOrDefault(); }
            // Compares through the getter, so assigning 0 to an unset id returns early: the
            // backing field stays null, ShouldSerializedefinition_id stays false and nothing is
            // written.
            set { if (definition_id == value) return; __pbn__definition_id = value; IsChanged = true; OnPropertyChanged("definition_id"); }
        }
        public bool ShouldSerializedefinition_id() => __pbn__definition_id != null;
        public void Resetdefinition_id() => __pbn__definition_id = null;

        private PersistenceMaster __pbn__fruit_save_data;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fruit_save_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PersistenceMaster fruit_save_data
        {
            get { return __pbn__fruit_save_data; }
            set { if (global::System.Object.Equals(__pbn__fruit_save_data, value)) return; __pbn__fruit_save_data = value; IsChanged = true; OnPropertyChanged("fruit_save_data"); }
        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
