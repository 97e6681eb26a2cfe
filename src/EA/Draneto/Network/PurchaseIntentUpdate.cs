/*
 * Carries an id with a current and a target value, all three required, plus an optional
 * show_continuously flag. Required fields use plain backing fields and are written even at 0. The
 * flag is nullable, so ShouldSerializeshow_continuously can report whether it was set. Setters
 * skip equal input, then set IsChanged and raise OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PurchaseIntentUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong __pbn__sim_id;
        private uint __pbn__curr_value;
        private uint __pbn__target_value;
        private bool? __pbn__show_continuously;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => this.__pbn__sim_id;
            set
            {
                if (this.__pbn__sim_id == value)
                    return;
                this.__pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public uint curr_value
        {
            get => this.__pbn__curr_value;
            set
            {
                // No order is enforced between curr_value and target_value. Each setter stores its
                // value on its own, so curr_value may exceed target_value.
                if (this.__pbn__curr_value == value)
                    return;
                this.__pbn__curr_value = value;
                IsChanged = true;
                OnPropertyChanged(nameof(curr_value));
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public uint target_value
        {
            get => this.__pbn__target_value;
            set
            {
                if (this.__pbn__target_value == value)
                    return;
                this.__pbn__target_value = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_value));
            }
        }

        [ProtoMember(4)]
        public bool show_continuously
        {
            get => this.__pbn__show_continuously ?? false;
            set
            {
                // Unset reads false, so assigning false first leaves the flag absent. Assigning
                // true then false keeps it present.
                if (this.show_continuously == value)
                    return;
                this.__pbn__show_continuously = new bool?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(show_continuously));
            }
        }

        public bool ShouldSerializeshow_continuously() => this.__pbn__show_continuously.HasValue;
        public void Resetshow_continuously() => this.__pbn__show_continuously = new bool?();
    }
}
