/*
 * Carries three required protobuf fields, an id, a progress count and a display time, in a view
 * model that reports edits. Each setter ignores a value equal to the stored one. Otherwise it
 * stores the value, sets IsChanged and raises OnPropertyChanged with the property name, so bound
 * views refresh only on real changes.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class BreakThroughMessage : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds protobuf fields this contract does not declare, created on demand by
        /// Extensible.GetExtensionObject, so such fields can be kept across a read and rewrite.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong __pbn__sim_id;
        private uint __pbn__progress;
        private float __pbn__display_time;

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
        public uint progress
        {
            get => this.__pbn__progress;
            set
            {
                if (this.__pbn__progress == value)
                    return;
                this.__pbn__progress = value;
                IsChanged = true;
                OnPropertyChanged(nameof(progress));
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public float display_time
        {
            get => this.__pbn__display_time;
            set
            {
                // NaN never equals itself, so every assignment of NaN marks the message changed
                // and raises the event.
                if (this.__pbn__display_time == value)
                    return;
                this.__pbn__display_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(display_time));
            }
        }
    }
}
