/*
 * Describes the saved object relationship state as protobuf-net messages: a component holding a
 * list of ObjectRelationship entries, stored on PersistenceMaster.PersistableData as extension
 * field 21027. Each entry ties a sim id to a float value, both required, and may carry a nested
 * commodity tracker and statistics tracker as optional sub-messages. Setters raise change
 * notification only when the new value differs from the stored one.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableObjectRelationshipComponent : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Never null; an empty list writes no field 1 at all, since a repeated field with no
        /// entries has nothing to emit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<ObjectRelationship> relationships { get; } = new System.Collections.Generic.List<ObjectRelationship>();

        public static class Extensions
        {
            /// <summary>
            /// Set sends the value to AppendValue without a null check on the container, unlike
            /// Get.
            /// </summary>
            public static global::EA.Draneto.Persistence.PersistableObjectRelationshipComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj) =>
                obj == null ? default : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableObjectRelationshipComponent>(obj, 21027);
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableObjectRelationshipComponent value) =>
                global::ProtoBuf.Extensible.AppendValue(obj, 21027, value);
        }
    }

    [global::ProtoBuf.ProtoContract()]
    public class ObjectRelationship : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get { return __pbn__sim_id; }
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
        }

        private float __pbn__value;
        /// <summary>
        /// FixedSize encodes the float as four bytes; as a required member it is written even when
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float value
        {
            get { return __pbn__value; }
            // Uses float ==, so NaN never equals itself: assigning NaN over a stored NaN still
            // sets IsChanged and raises a change each time, and -0 over 0 counts as no change.
            set { if (__pbn__value == value) return; __pbn__value = value; IsChanged = true; OnPropertyChanged("value"); }
        }

        private PersistableCommodityTracker __pbn__commodity_tracker;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"commodity_tracker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PersistableCommodityTracker commodity_tracker
        {
            get { return __pbn__commodity_tracker; }
            // Object.Equals is true for the same reference or both null and otherwise defers to
            // the tracker type's own Equals; a null tracker is left off the wire.
            set { if (global::System.Object.Equals(__pbn__commodity_tracker, value)) return; __pbn__commodity_tracker = value; IsChanged = true; OnPropertyChanged("commodity_tracker"); }
        }

        private PersistableStatisticsTracker __pbn__statistics_tracker;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"statistics_tracker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PersistableStatisticsTracker statistics_tracker
        {
            get { return __pbn__statistics_tracker; }
            set { if (global::System.Object.Equals(__pbn__statistics_tracker, value)) return; __pbn__statistics_tracker = value; IsChanged = true; OnPropertyChanged("statistics_tracker"); }
        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
