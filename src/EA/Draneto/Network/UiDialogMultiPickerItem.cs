/*
 * Wraps a picker dialog with an id, two tooltips and a header flag as a protobuf-net message that
 * is also a view model. picker_id and show_header keep nullable backing fields, so protobuf-net
 * writes them only once a value is set. For picker_data and the tooltips, null stands for absent.
 */
using ProtoBuf;
using SolneNia.ViewModels;


#nullable disable

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogMultiPickerItem : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Unknown wire fields are kept here so they stay with the object across a read and a
        /// write.
        /// </summary>
        private IExtension __pbn__extensionData;
        private UiDialogPicker pickerData;
        private uint? __pbn__picker_id;
        private LocalizedString disabledTooltip;
        private LocalizedString maxSelectedTooltip;
        private bool? __pbn__show_header;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public UiDialogPicker picker_data
        {
            get => this.pickerData;
            set
            {
                // Setting the same instance, or null when the field is already null, returns
                // before IsChanged is touched.
                if (object.Equals(this.pickerData, value))
                    return;
                this.pickerData = value;
                IsChanged = true;
                OnPropertyChanged("picker_data");
            }
        }

        [ProtoMember(2)]
        public uint picker_id
        {
            get => this.__pbn__picker_id.GetValueOrDefault();
            set
            {
                // Unset reads as 0, so setting 0 on a fresh object does not mark the id present,
                // and it is not serialized.
                if (this.picker_id == value)
                    return;
                this.__pbn__picker_id = new uint?(value);
                IsChanged = true;
                OnPropertyChanged("picker_id");
            }
        }

        public bool ShouldSerializepicker_id() => this.__pbn__picker_id.HasValue;

        public void Resetpicker_id() => this.__pbn__picker_id = new uint?();

        [ProtoMember(3)]
        public LocalizedString disabled_tooltip
        {
            get => this.disabledTooltip;
            set
            {
                if (object.Equals(this.disabledTooltip, value))
                    return;
                this.disabledTooltip = value;
                IsChanged = true;
                OnPropertyChanged("disabled_tooltip");
            }
        }

        [ProtoMember(4)]
        public LocalizedString max_selected_tooltip
        {
            get => this.maxSelectedTooltip;
            set
            {
                if (object.Equals(this.maxSelectedTooltip, value))
                    return;
                this.maxSelectedTooltip = value;
                IsChanged = true;
                OnPropertyChanged("max_selected_tooltip");
            }
        }

        [ProtoMember(5)]
        public bool show_header
        {
            get => this.__pbn__show_header.GetValueOrDefault();
            set
            {
                if (this.show_header == value)
                    return;
                this.__pbn__show_header = new bool?(value);
                IsChanged = true;
                OnPropertyChanged("show_header");
            }
        }

        /// <summary>
        /// True only after a setter has stored a value; Resetshow_header below clears it without
        /// calling OnPropertyChanged.
        /// </summary>
        public bool ShouldSerializeshow_header() => this.__pbn__show_header.HasValue;

        public void Resetshow_header() => this.__pbn__show_header = new bool?();
    }
}
