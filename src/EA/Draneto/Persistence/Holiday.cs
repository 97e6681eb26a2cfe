/*
 * Describes one holiday for protobuf-net serialization and data binding: a required type id, an
 * optional name, an icon, work and school time-off flags, an array of tradition ids and a lot
 * decoration preset. Optional scalars keep nullable backing fields paired with
 * ShouldSerialize/Reset methods, so unset values read as 0, false or the empty string but are not
 * written. The icon and traditions members have no such pair and are omitted only while null.
 * Every setter sets IsChanged and raises OnPropertyChanged only when the new value differs.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class Holiday : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required and backed by a plain ulong, so it is always written, 0 included. The setter
        /// compares the field itself because there is no unset state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong holiday_type
        {
            get => __pbn__holiday_type;
            set
            {
                if (__pbn__holiday_type != value)
                {
                    __pbn__holiday_type = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong __pbn__holiday_type;

        [global::ProtoBuf.ProtoMember(2)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get => __pbn__name ?? "";
            set
            {
                // Compares the raw field, not the getter. Assigning the empty string to an unset
                // name counts as a change and makes ShouldSerializename true, even though the
                // getter returns the empty string both before and after.
                if (__pbn__name != value)
                {
                    __pbn__name = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private string __pbn__name;
        public bool ShouldSerializename() => __pbn__name != null;
        public void Resetname() => __pbn__name = null;

        [global::ProtoBuf.ProtoMember(3, Name = @"icon")]
        public EA.Draneto.Network.ResourceKey icon
        {
            get => __pbn__icon;
            set
            {
                // Whether a distinct but equal ResourceKey counts as a change depends on that
                // type's Equals, which object.Equals calls after checking references and nulls.
                if (!object.Equals(__pbn__icon, value))
                {
                    __pbn__icon = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private EA.Draneto.Network.ResourceKey __pbn__icon;

        [global::ProtoBuf.ProtoMember(4)]
        public bool time_off_for_work
        {
            get => __pbn__time_off_for_work ?? false;
            set
            {
                // An unset flag reads as false, so assigning false to it is no change and the flag
                // stays unwritten. Assigning true and then false stores an explicit false, which
                // is written.
                if (time_off_for_work != value)
                {
                    __pbn__time_off_for_work = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private bool? __pbn__time_off_for_work;
        public bool ShouldSerializetime_off_for_work() => __pbn__time_off_for_work != null;
        public void Resettime_off_for_work() => __pbn__time_off_for_work = null;

        [global::ProtoBuf.ProtoMember(5)]
        public bool time_off_for_school
        {
            get => __pbn__time_off_for_school ?? false;
            set
            {
                if (time_off_for_school != value)
                {
                    __pbn__time_off_for_school = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private bool? __pbn__time_off_for_school;
        public bool ShouldSerializetime_off_for_school() => __pbn__time_off_for_school != null;
        public void Resettime_off_for_school() => __pbn__time_off_for_school = null;

        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] traditions
        {
            get => __pbn__traditions;
            set
            {
                // Arrays compare by reference here. A new array with the same ids still marks the
                // holiday changed, while editing elements of the current array raises nothing.
                if (!object.Equals(__pbn__traditions, value))
                {
                    __pbn__traditions = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong[] __pbn__traditions;

        /// <summary>
        /// Written as a fixed 8-byte value. Assigning 0 while unset leaves it unset and unwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong lot_decoration_preset
        {
            get => __pbn__lot_decoration_preset ?? default;
            set
            {
                if (lot_decoration_preset != value)
                {
                    __pbn__lot_decoration_preset = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__lot_decoration_preset;
        public bool ShouldSerializelot_decoration_preset() => __pbn__lot_decoration_preset != null;
        public void Resetlot_decoration_preset() => __pbn__lot_decoration_preset = null;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
