/*
 * Defines a two-field protobuf-net message that pairs a request number with a zone id and also
 * works as a view model that raises change notifications. Both fields are required, so
 * protobuf-net writes them even when they are 0, and each setter skips notification when the value
 * is unchanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RequestNumberMessage : ViewModelBase,IExtensible
    {
        private IExtension __pbn__extensionData;

        private ulong __pbn__request;

        private ulong __pbn__zone_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Tag 1; the value 0 is still sent because the field is required.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong request
        {
            get
            {
                return __pbn__request;
            }
            set
            {
                if (__pbn__request == value) return;
                __pbn__request = value;
                IsChanged = true;
                OnPropertyChanged("request");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong zone_id
        {
            get
            {
                return __pbn__zone_id;
            }
            set
            {
                if (__pbn__zone_id == value) return;
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged("zone_id");
            }
        }

    }
}
