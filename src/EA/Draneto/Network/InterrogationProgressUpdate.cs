/*
 * Reports a start, update or stop step for one target, with an optional value and decay rate. type
 * and target_id are required and kept in plain fields, so they are written even at their defaults.
 * value and decay_rate use nullable fields, and their presence decides ShouldSerializevalue and
 * ShouldSerializedecay_rate. Each setter skips equal input, then sets IsChanged and raises
 * OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class InterrogationProgressUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Starts at TYPE_UPDATE rather than the zero member TYPE_START, so a new message reads as
        /// an update until type is assigned.
        /// </summary>
        private InterrogationProgressUpdate.UpdateType __pbn__type = InterrogationProgressUpdate.UpdateType.TYPE_UPDATE;
        private ulong __pbn__target_id;
        private float? __pbn__value;
        private float? __pbn__decay_rate;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public InterrogationProgressUpdate.UpdateType type
        {
            get => this.__pbn__type;
            set
            {
                if (this.__pbn__type == value)
                    return;
                this.__pbn__type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(type));
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong target_id
        {
            get => this.__pbn__target_id;
            set
            {
                if (this.__pbn__target_id == value)
                    return;
                this.__pbn__target_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_id));
            }
        }

        [ProtoMember(3)]
        public float value
        {
            get => this.__pbn__value ?? 0.0f;
            set
            {
                // Compares through the getter, which yields 0 when unset. Assigning 0.0f to an
                // unset value does nothing, and the value stays unserialized. NaN never compares
                // equal, so it is stored and reported on each assignment.
                if ((double)this.value == (double)value)
                    return;
                this.__pbn__value = new float?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(value));
            }
        }

        public bool ShouldSerializevalue() => this.__pbn__value.HasValue;
        /// <summary>
        /// Restores the absent state without setting IsChanged or raising OnPropertyChanged.
        /// </summary>
        public void Resetvalue() => this.__pbn__value = new float?();

        [ProtoMember(4)]
        public float decay_rate
        {
            get => this.__pbn__decay_rate ?? 0.0f;
            set
            {
                if ((double)this.decay_rate == (double)value)
                    return;
                this.__pbn__decay_rate = new float?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(decay_rate));
            }
        }

        public bool ShouldSerializedecay_rate() => this.__pbn__decay_rate.HasValue;
        public void Resetdecay_rate() => this.__pbn__decay_rate = new float?();

        [ProtoContract]
        public enum UpdateType
        {
            /// <summary>
            /// Implicit numbers are TYPE_START 0, TYPE_UPDATE 1 and TYPE_STOP 2, so reordering the
            /// members changes the values sent.
            /// </summary>
            TYPE_START,
            TYPE_UPDATE,
            TYPE_STOP
        }
    }
}
