/*
 * Holds an optional lock flag and an optional localized reason, and each setter tracks changes.
 * The flag keeps a nullable backing field, so ShouldSerializebuild_buy_locked can tell "never set"
 * apart from "set to false".
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class BuildBuyLockUnlock : ViewModelBase, IExtensible
    {
        private bool? __pbn__build_buy_locked;
        private IExtension __pbn__extensionData;
        private LocalizedString __pbn__reason;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool build_buy_locked
        {
            get => this.__pbn__build_buy_locked ?? false;
            set
            {
                // Compares through the getter, which reads false when unset. Assigning false to an
                // unset flag returns here and leaves it off the wire. Assigning true then false
                // keeps it present as false.
                if (this.build_buy_locked == value)
                    return;
                this.__pbn__build_buy_locked = new bool?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(build_buy_locked));
            }
        }

        public bool ShouldSerializebuild_buy_locked() => this.__pbn__build_buy_locked.HasValue;
        /// <summary>
        /// Clears presence without setting IsChanged or raising OnPropertyChanged.
        /// </summary>
        public void Resetbuild_buy_locked() => this.__pbn__build_buy_locked = new bool?();

        [ProtoMember(2)]
        public LocalizedString reason
        {
            get => this.__pbn__reason;
            set
            {
                if (object.Equals(this.__pbn__reason, value))
                    return;
                this.__pbn__reason = value;
                IsChanged = true;
                OnPropertyChanged(nameof(reason));
            }
        }
    }
}
