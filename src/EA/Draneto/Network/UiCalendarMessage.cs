/*
 * Holds a calendar entry as a protobuf-net message that is also a view model. Each scalar keeps a
 * nullable backing field so that "never set" differs from "set to zero". Its getter maps unset to
 * the type default. Its ShouldSerialize method lets protobuf-net write the field only when a value
 * is present, and its Reset method returns it to unset. Each setter returns early on an equal
 * value; otherwise it stores the value, sets IsChanged and calls OnPropertyChanged with the
 * property's name.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.ViewModels;


#nullable disable

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiCalendarMessage : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps fields read from the wire that this contract does not declare, so they stay with
        /// the object; GetExtensionObject creates it only when asked to.
        /// </summary>
        private IExtension __pbn__extensionData;
        private uint? __pbn__event_type;
        private IconInfo calendarIcon;
        private ulong? __pbn__start_time;
        private ulong? __pbn__lot_id;
        private LocalizedString descriptionText;
        private ulong[] simIds;
        private ulong? __pbn__zone_id;
        private ulong[] traditionIds;
        private bool? __pbn__show_go_to_button;
        private ulong? __pbn__drama_node_guid;

        /// <summary>
        /// protobuf-net reaches the unknown-field store through this; with createIfMissing false
        /// nothing is created while the store is still empty.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint event_type
        {
            get => this.__pbn__event_type.GetValueOrDefault();
            // The check goes through the getter, so on a fresh object setting 0 matches the
            // default and returns early: the backing stays null and the field is still omitted.
            // Setting 5 and then 0 stores 0 with a value present, so an explicit 0 is written.
            set
            {
                if (this.event_type == value)
                    return;
                this.__pbn__event_type = new uint?(value);
                IsChanged = true;
                // The string passed must match the property name exactly, since it is the only
                // link between the notice and the property.
                OnPropertyChanged("event_type");
            }
        }

        public bool ShouldSerializeevent_type() => this.__pbn__event_type.HasValue;

        /// <summary>
        /// Clears presence without setting IsChanged or calling OnPropertyChanged, so the getter
        /// silently drops back to 0.
        /// </summary>
        public void Resetevent_type() => this.__pbn__event_type = new uint?();

        [ProtoMember(2)]
        public IconInfo calendar_icon
        {
            get => this.calendarIcon;
            set
            {
                // The same instance, or null over null, counts as equal and returns before
                // IsChanged is touched.
                if (object.Equals(this.calendarIcon, value))
                    return;
                this.calendarIcon = value;
                IsChanged = true;
                OnPropertyChanged("calendar_icon");
            }
        }

        [ProtoMember(3)]
        public ulong start_time
        {
            get => this.__pbn__start_time.GetValueOrDefault();
            set
            {
                if (this.start_time == value)
                    return;
                this.__pbn__start_time = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("start_time");
            }
        }

        public bool ShouldSerializestart_time() => this.__pbn__start_time.HasValue;

        public void Resetstart_time() => this.__pbn__start_time = new ulong?();

        [ProtoMember(4)]
        public ulong lot_id
        {
            get => this.__pbn__lot_id.GetValueOrDefault();
            set
            {
                if (this.lot_id == value)
                    return;
                this.__pbn__lot_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("lot_id");
            }
        }

        public bool ShouldSerializelot_id() => this.__pbn__lot_id.HasValue;

        public void Resetlot_id() => this.__pbn__lot_id = new ulong?();

        [ProtoMember(5)]
        public LocalizedString description
        {
            get => this.descriptionText;
            set
            {
                if (object.Equals(this.descriptionText, value))
                    return;
                this.descriptionText = value;
                IsChanged = true;
                OnPropertyChanged("description");
            }
        }

        [ProtoMember(6)]
        public ulong[] sim_ids
        {
            get => this.simIds;
            set
            {
                // Arrays compare by reference, so assigning a new array with the same ids still
                // counts as a change. Editing elements of the current array in place raises
                // nothing and leaves IsChanged alone.
                if (object.Equals(this.simIds, value))
                    return;
                this.simIds = value;
                IsChanged = true;
                OnPropertyChanged("sim_ids");
            }
        }

        [ProtoMember(7)]
        public ulong zone_id
        {
            get => this.__pbn__zone_id.GetValueOrDefault();
            set
            {
                if (this.zone_id == value)
                    return;
                this.__pbn__zone_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("zone_id");
            }
        }

        public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

        public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

        [ProtoMember(8)]
        public ulong[] tradition_ids
        {
            get => this.traditionIds;
            set
            {
                if (object.Equals(this.traditionIds, value))
                    return;
                this.traditionIds = value;
                IsChanged = true;
                OnPropertyChanged("tradition_ids");
            }
        }

        /// <summary>
        /// The DefaultValue of false matches what the getter returns for an unset field.
        /// </summary>
        [ProtoMember(9)]
        [DefaultValue(false)]
        public bool show_go_to_button
        {
            get => this.__pbn__show_go_to_button.GetValueOrDefault();
            set
            {
                if (this.show_go_to_button == value)
                    return;
                this.__pbn__show_go_to_button = new bool?(value);
                IsChanged = true;
                OnPropertyChanged("show_go_to_button");
            }
        }

        public bool ShouldSerializeshow_go_to_button() => this.__pbn__show_go_to_button.HasValue;

        public void Resetshow_go_to_button() => this.__pbn__show_go_to_button = new bool?();

        /// <summary>
        /// Same presence pattern as the other ulong fields: an unset guid reads as 0 and is not
        /// written.
        /// </summary>
        [ProtoMember(10)]
        public ulong drama_node_guid
        {
            get => this.__pbn__drama_node_guid.GetValueOrDefault();
            set
            {
                if (this.drama_node_guid == value)
                    return;
                this.__pbn__drama_node_guid = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("drama_node_guid");
            }
        }

        public bool ShouldSerializedrama_node_guid() => this.__pbn__drama_node_guid.HasValue;

        public void Resetdrama_node_guid() => this.__pbn__drama_node_guid = new ulong?();
    }
}
