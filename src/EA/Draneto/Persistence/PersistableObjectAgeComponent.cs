/*
 * Describes an object's saved age as a protobuf-net message with two optional unsigned fields, age
 * and saved_tick, stored on PersistenceMaster.PersistableData as extension field 21028. Each field
 * keeps a nullable backing value so an unset field is left off the wire while its getter still
 * reports 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableObjectAgeComponent : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__age;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong age
        {
            get { return __pbn__age.GetValueOrDefault(); }
            // Worked case: on a fresh instance age reads 0, so setting 0 returns early and
            // ShouldSerializeage stays false; setting 5 stores 5, sets IsChanged and makes the
            // field serialise.
            set { if (age == value) return; __pbn__age = value; IsChanged = true; OnPropertyChanged("age"); }
        }
        public bool ShouldSerializeage() => __pbn__age != null;
        /// <summary>
        /// Reset clears the field without setting IsChanged or raising a property change, so
        /// listeners see no update.
        /// </summary>
        public void Resetage() => __pbn__age = null;

        private ulong? __pbn__saved_tick;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"saved_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong saved_tick
        {
            get { return __pbn__saved_tick.GetValueOrDefault(); }
            // Same rule as age: only a non-zero assignment on an unset field makes it serialise.
            set { if (saved_tick == value) return; __pbn__saved_tick = value; IsChanged = true; OnPropertyChanged("saved_tick"); }
        }
        public bool ShouldSerializesaved_tick() => __pbn__saved_tick != null;
        public void Resetsaved_tick() => __pbn__saved_tick = null;

        public static class Extensions
        {
            public static global::EA.Draneto.Persistence.PersistableObjectAgeComponent Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj) =>
                obj == null ? default : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableObjectAgeComponent>(obj, 21028);
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableObjectAgeComponent value) =>
                global::ProtoBuf.Extensible.AppendValue(obj, 21028, value);
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
