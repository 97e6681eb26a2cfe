/*
 * Carries one review event as a protobuf-net message: a sim id, a localized name, an icon key and
 * a positive/negative flag. Each setter raises a property-change notification through the
 * view-model base, but only when the value differs. The value-type members record whether they are
 * set in nullable fields, with ShouldSerialize/Reset pairs. The two reference-type members have no
 * such pair, so null marks them absent. Fields that the class does not recognise are kept in the
 * extension object.
 */
namespace EA.Draneto.Network
{
    [ProtoBuf.ProtoContract()]
    public class BusinessCustomerReviewEvent : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__sim_id;

        /// <summary>
        /// FixedSize writes the id as eight raw bytes rather than as a varint, so any reader must
        /// expect a fixed64 wire type for tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set
            {
                if (sim_id == value)
                    return;

                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private LocalizedString __pbn__event_name;
        [global::ProtoBuf.ProtoMember(2)]
        public LocalizedString event_name
        {
            get => __pbn__event_name;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the stored
                // value's Equals, so assigning an equal instance raises nothing.
                if (object.Equals(__pbn__event_name, value))
                    return;

                __pbn__event_name = value;
                IsChanged = true;
                OnPropertyChanged("event_name");
            }
        }

        private ResourceKey __pbn__event_icon;
        [global::ProtoBuf.ProtoMember(3)]
        public ResourceKey event_icon
        {
            get => __pbn__event_icon;
            set
            {
                if (object.Equals(__pbn__event_icon, value))
                    return;

                __pbn__event_icon = value;
                IsChanged = true;
                OnPropertyChanged("event_icon");
            }
        }

        private bool? __pbn__is_event_positive;
        [global::ProtoBuf.ProtoMember(4)]
        public bool is_event_positive
        {
            get => __pbn__is_event_positive ?? default;
            set
            {
                if (is_event_positive == value)
                    return;

                __pbn__is_event_positive = value;
                IsChanged = true;
                OnPropertyChanged("is_event_positive");
            }
        }
        public bool ShouldSerializeis_event_positive() => __pbn__is_event_positive != null;
        public void Resetis_event_positive() => __pbn__is_event_positive = null;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
