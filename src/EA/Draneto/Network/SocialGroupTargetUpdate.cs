/*
 * Protobuf message linking a sim to a target through two optional fixed64 ids. Each id keeps a
 * nullable backing field so absence differs from 0, a ShouldSerialize method that reports
 * presence, and a Reset method that returns it to absent.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SocialGroupTargetUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_id;
        /// <summary>
        /// When null, target_id reads as 0 and the field is left out of the encoded message.
        /// </summary>
        private ulong? __pbn__target_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => this.__pbn__sim_id ?? 0UL;
            set
            {
                // Because the check uses the getter, assigning 0 to an absent id keeps it absent.
                if ((long)this.sim_id == (long)value)
                    return;
                this.__pbn__sim_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        public bool ShouldSerializesim_id() => this.__pbn__sim_id.HasValue;

        public void Resetsim_id() => this.__pbn__sim_id = new ulong?();

        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong target_id
        {
            get => this.__pbn__target_id ?? 0UL;
            set
            {
                if ((long)this.target_id == (long)value)
                    return;
                this.__pbn__target_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(target_id));
            }
        }

        public bool ShouldSerializetarget_id() => this.__pbn__target_id.HasValue;

        /// <summary>
        /// Reset neither sets IsChanged nor calls OnPropertyChanged.
        /// </summary>
        public void Resettarget_id() => this.__pbn__target_id = new ulong?();
    }
}
