/*
 * Reports a budget state as a protobuf-net message whose three int fields are all optional, while
 * the object raises change notifications like the other view models. Each value is present only
 * after a setter has stored it, and an unset field reads as 0.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class GigBudgetUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private int? __pbn__current_budget;
        private int? __pbn__vfx_amount;
        private int? __pbn__current_spent;

        [ProtoMember(1)]
        public int current_budget {
            // An unset budget and a stored 0 both read as 0; only ShouldSerializecurrent_budget
            // tells them apart.
            get => __pbn__current_budget.GetValueOrDefault();
            set {
                // Setting 0 while unset returns early, so a zero budget is stored only if the
                // field first held a nonzero value, for example 50 and then 0.
                if (current_budget == value) return;
                __pbn__current_budget = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_budget));
            }
        }

        public bool ShouldSerializecurrent_budget()
        {
            return __pbn__current_budget != null;
        }

        /// <summary>
        /// Clears presence without setting IsChanged or raising OnPropertyChanged.
        /// </summary>
        public void Resetcurrent_budget()
        {
            __pbn__current_budget = null;
        }

        [ProtoMember(2)]
        public int vfx_amount {
            get => __pbn__vfx_amount.GetValueOrDefault();
            set {
                if (vfx_amount == value) return;
                __pbn__vfx_amount = value;
                IsChanged = true;
                OnPropertyChanged(nameof(vfx_amount));
            }
        }

        public bool ShouldSerializevfx_amount()
        {
            return __pbn__vfx_amount != null;
        }

        public void Resetvfx_amount()
        {
            __pbn__vfx_amount = null;
        }

        [ProtoMember(3)]
        public int current_spent {
            get => __pbn__current_spent.GetValueOrDefault();
            set {
                if (current_spent == value) return;
                __pbn__current_spent = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_spent));
            }
        }

        public bool ShouldSerializecurrent_spent()
        {
            return __pbn__current_spent != null;
        }

        public void Resetcurrent_spent()
        {
            __pbn__current_spent = null;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
