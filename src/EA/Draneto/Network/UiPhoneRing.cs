/*
 * Describes a phone ring for the UI as a protobuf-net message that is also a view model: the ring
 * kind, the dialog to show and the caller's id. phone_ring_type and caller_id use nullable backing
 * fields, so protobuf-net writes them only after a value is set. Their getters map unset to NONE
 * or 0.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;


#nullable disable

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiPhoneRing : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private UiPhoneRing.PhoneRingType? __pbn__phone_ring_type;
        private UiDialogMessage dialogMessage;
        private ulong? __pbn__caller_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        [DefaultValue(UiPhoneRing.PhoneRingType.NONE)]
        public UiPhoneRing.PhoneRingType phone_ring_type
        {
            // Unset reads as NONE (0), so setting NONE on a fresh object returns early and the
            // field stays absent.
            get => this.__pbn__phone_ring_type ?? UiPhoneRing.PhoneRingType.NONE;
            set
            {
                if (this.phone_ring_type == value)
                    return;
                this.__pbn__phone_ring_type = new UiPhoneRing.PhoneRingType?(value);
                IsChanged = true;
                OnPropertyChanged("phone_ring_type");
            }
        }

        public bool ShouldSerializephone_ring_type() => this.__pbn__phone_ring_type.HasValue;

        public void Resetphone_ring_type() => this.__pbn__phone_ring_type = new UiPhoneRing.PhoneRingType?();

        [ProtoMember(2)]
        public UiDialogMessage dialog
        {
            get => this.dialogMessage;
            set
            {
                // The dialog is a UiDialogMessage, which can also carry a UiDialogNotification in
                // field 102 through UiDialogNotification.Extensions.
                if (object.Equals(this.dialogMessage, value))
                    return;
                this.dialogMessage = value;
                IsChanged = true;
                OnPropertyChanged("dialog");
            }
        }

        [ProtoMember(3)]
        public ulong caller_id
        {
            get => this.__pbn__caller_id.GetValueOrDefault();
            set
            {
                if (this.caller_id == value)
                    return;
                this.__pbn__caller_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("caller_id");
            }
        }

        public bool ShouldSerializecaller_id() => this.__pbn__caller_id.HasValue;

        public void Resetcaller_id() => this.__pbn__caller_id = new ulong?();

        [ProtoContract]
        public enum PhoneRingType
        {
            /// <summary>
            /// The numbers are wire values, so existing members must keep them.
            /// </summary>
            NONE = 0,
            BUZZ = 1,
            RING = 2,
            ALARM = 3,
            PIVOTAL_MOMENT = 4,
        }
    }
}
