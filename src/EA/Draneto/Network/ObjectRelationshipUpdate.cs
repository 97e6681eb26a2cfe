/*
 * Reports a start, update or stop step for a target, along with a value, and every field is
 * optional. Each field lives in a nullable backing field, and its getter substitutes a default
 * (TYPE_UPDATE, 0 or 0.0f). ShouldSerialize reports whether a value was stored. Setters compare
 * through the getter, skip equal input, then set IsChanged and raise OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ObjectRelationshipUpdate : ViewModelBase, IExtensible
    {
        private ObjectRelationshipUpdate.UpdateType? __pbn__type;
        private IExtension __pbn__extensionData;
        private ulong? __pbn__target_id;
        private float? __pbn__value;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(ObjectRelationshipUpdate.UpdateType.TYPE_UPDATE)]
        public ObjectRelationshipUpdate.UpdateType type
        {
            get
            {
                ObjectRelationshipUpdate.UpdateType? pbnDataOrNull = this.__pbn__type;
                // Falls back to TYPE_UPDATE, not the zero member TYPE_START, which matches the
                // DefaultValue attribute. On a fresh object, type reads TYPE_UPDATE, so assigning
                // TYPE_UPDATE returns early and stays unsent. Assigning TYPE_START stores the
                // value, and ShouldSerializetype turns true.
                return !pbnDataOrNull.HasValue ? ObjectRelationshipUpdate.UpdateType.TYPE_UPDATE : pbnDataOrNull.GetValueOrDefault();
            }
            set
            {
                if (this.type == value)
                    return;
                this.__pbn__type = new ObjectRelationshipUpdate.UpdateType?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(type));
            }
        }

        public bool ShouldSerializetype() => this.__pbn__type.HasValue;
        /// <summary>
        /// Clears presence without setting IsChanged or raising OnPropertyChanged.
        /// </summary>
        public void Resettype() => this.__pbn__type = new ObjectRelationshipUpdate.UpdateType?();

        [ProtoMember(2)]
        public ulong target_id
        {
            get => this.__pbn__target_id ?? 0UL;
            set
            {
                if (this.target_id == value)
                    return;
                this.__pbn__target_id = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(target_id));
            }
        }

        public bool ShouldSerializetarget_id() => this.__pbn__target_id.HasValue;
        public void Resettarget_id() => this.__pbn__target_id = new ulong?();

        [ProtoMember(3)]
        public float value
        {
            get => this.__pbn__value ?? 0.0f;
            set
            {
                // Unset reads 0, so a first assignment of 0.0f is ignored. NaN never compares
                // equal, so each NaN assignment is stored and reported.
                if ((double)this.value == (double)value)
                    return;
                this.__pbn__value = new float?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(value));
            }
        }

        public bool ShouldSerializevalue() => this.__pbn__value.HasValue;
        public void Resetvalue() => this.__pbn__value = new float?();

        [ProtoContract]
        public enum UpdateType
        {
            /// <summary>
            /// Implicit numbers are TYPE_START 0, TYPE_UPDATE 1 and TYPE_STOP 2.
            /// </summary>
            TYPE_START,
            TYPE_UPDATE,
            TYPE_STOP
        }
    }
}
