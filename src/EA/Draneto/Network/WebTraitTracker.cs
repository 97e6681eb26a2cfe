/*
 * Describes a trait as a protobuf-net message that is also a bindable view model;
 * WebAspirationInfo embeds it as primary_trait. Name, description and description origin are each
 * carried as an independent hash and string pair. Alongside them are a signed type value and two
 * ResourceKey icons. Numbers and strings keep presence in nullable backing fields: getters fall
 * back to 0 or the empty string, ShouldSerializeX writes only stored values, and ResetX unsets
 * silently. Setters ignore equal values; otherwise they store, set IsChanged and notify by the
 * literal property name.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class WebTraitTracker : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds wire fields the contract does not map, so a read-then-write round trip keeps them.
        /// </summary>
        private IExtension __pbn__extensionData;

        private uint? __pbn__name_hash;

        private string __pbn__name_string;

        private uint? __pbn__description_hash;

        private string __pbn__description_string;

        private ResourceKey _icon_key;

        private long? __pbn__trait_type;

        private uint? __pbn__description_origin_hash;

        private string __pbn__description_origin_string;

        private ResourceKey _cas_selected_icon_key;

        /// <summary>
        /// With createIfMissing false this can return null; otherwise Extensible allocates the
        /// store into the ref field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public uint name_hash
        {
            get
            {
                return __pbn__name_hash ?? 0;
            }
            set
            {
                // Compared through the getter: assigning 0 to an unset hash leaves it null, so
                // ShouldSerializename_hash stays false.
                if (name_hash == value)
                    return;
                __pbn__name_hash = value;
                IsChanged = true;
                OnPropertyChanged("name_hash");
            }
        }

        public bool ShouldSerializename_hash() => __pbn__name_hash != null;
        public void Resetname_hash() => __pbn__name_hash = null;

        [ProtoMember(2)]
        [DefaultValue("")]
        public string name_string
        {
            get
            {
                return __pbn__name_string ?? "";
            }
            set
            {
                // This compares the raw field, so null to the empty string counts as a change and
                // makes the string serialized. Assigning null over a stored name clears presence
                // like Resetname_string but, unlike it, flags IsChanged and notifies.
                if (__pbn__name_string == value)
                    return;
                __pbn__name_string = value;
                IsChanged = true;
                OnPropertyChanged("name_string");
            }
        }

        public bool ShouldSerializename_string() => __pbn__name_string != null;
        public void Resetname_string() => __pbn__name_string = null;

        [ProtoMember(3)]
        public uint description_hash
        {
            get
            {
                return __pbn__description_hash ?? 0;
            }
            set
            {
                if (description_hash == value)
                    return;
                __pbn__description_hash = value;
                IsChanged = true;
                OnPropertyChanged("description_hash");
            }
        }

        public bool ShouldSerializedescription_hash() => __pbn__description_hash != null;
        public void Resetdescription_hash() => __pbn__description_hash = null;

        [ProtoMember(4)]
        [DefaultValue("")]
        public string description_string
        {
            get
            {
                return __pbn__description_string ?? "";
            }
            set
            {
                if (__pbn__description_string == value)
                    return;
                __pbn__description_string = value;
                IsChanged = true;
                OnPropertyChanged("description_string");
            }
        }

        public bool ShouldSerializedescription_string() => __pbn__description_string != null;
        public void Resetdescription_string() => __pbn__description_string = null;

        /// <summary>
        /// Equals(a, b) treats two nulls or one reference as equal and otherwise defers to
        /// ResourceKey's Equals; there is no presence method, and a null key writes nothing.
        /// </summary>
        [ProtoMember(5)]
        public ResourceKey icon_key
        {
            get
            {
                return _icon_key;
            }
            set
            {
                if (Equals(_icon_key, value))
                    return;
                _icon_key = value;
                IsChanged = true;
                OnPropertyChanged("icon_key");
            }
        }

        /// <summary>
        /// This is signed 64-bit with protobuf-net's default varint encoding, so any negative value
        /// takes 10 bytes on the wire.
        /// </summary>
        [ProtoMember(6)]
        public long trait_type
        {
            get
            {
                return __pbn__trait_type ?? 0;
            }
            set
            {
                // Compared through the getter, so 0 on an unset field is ignored, while -1 is
                // stored and written.
                if (trait_type == value)
                    return;
                __pbn__trait_type = value;
                IsChanged = true;
                OnPropertyChanged("trait_type");
            }
        }

        public bool ShouldSerializetrait_type() => __pbn__trait_type != null;
        public void Resettrait_type() => __pbn__trait_type = null;
        /// <summary>
        /// This pair is set independently of description_hash and description_string; nothing keeps
        /// the two in step.
        /// </summary>
        [ProtoMember(7)]
        public uint description_origin_hash
        {
            get
            {
                return __pbn__description_origin_hash ?? 0;
            }
            set
            {
                if (description_origin_hash == value)
                    return;
                __pbn__description_origin_hash = value;
                IsChanged = true;
                OnPropertyChanged("description_origin_hash");
            }
        }

        public bool ShouldSerializedescription_origin_hash() => __pbn__description_origin_hash != null;
        public void Resetdescription_origin_hash() => __pbn__description_origin_hash = null;

        [ProtoMember(8)]
        [DefaultValue("")]
        public string description_origin_string
        {
            get
            {
                return __pbn__description_origin_string ?? "";
            }
            set
            {
                // The same raw-field comparison as the other strings: the empty string over null
                // is stored and written, and null over a value unsets it with notification.
                if (__pbn__description_origin_string == value)
                    return;
                __pbn__description_origin_string = value;
                IsChanged = true;
                OnPropertyChanged("description_origin_string");
            }
        }

        public bool ShouldSerializedescription_origin_string() => __pbn__description_origin_string != null;
        public void Resetdescription_origin_string() => __pbn__description_origin_string = null;

        /// <summary>
        /// Same Equals rule as icon_key: replacing the reference notifies, but changes inside a
        /// shared ResourceKey instance do not.
        /// </summary>
        [ProtoMember(9)]
        public ResourceKey cas_selected_icon_key
        {
            get
            {
                return _cas_selected_icon_key;
            }
            set
            {
                if (Equals(_cas_selected_icon_key, value))
                    return;
                _cas_selected_icon_key = value;
                IsChanged = true;
                OnPropertyChanged("cas_selected_icon_key");
            }
        }
    }
}
