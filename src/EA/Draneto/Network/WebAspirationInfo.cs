/*
 * Carries an aspiration's display and description text, two icon keys and a primary trait as a
 * protobuf-net message that is also a bindable view model. Each text appears as a hash and a
 * string in separate fields, each with its own presence; nothing here derives one from the other.
 * Numbers and strings use nullable backing fields read by ShouldSerializeX and ResetX. The icons
 * and the nested WebTraitTracker are reference members whose setters compare with Equals and have
 * no presence methods.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class WebAspirationInfo : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        private uint? __pbn__display_hash;

        private string __pbn__display_string;

        private uint? __pbn__description_hash;

        private string __pbn__description_string;

        private ResourceKey _icon;

        private ResourceKey _icon_high_res;

        private WebTraitTracker _primary_trait;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The getter reads an unset field as 0, so assigning 0 before any other value is ignored
        /// and the field stays unwritten.
        /// </summary>
        [ProtoMember(1)]
        public uint display_hash
        {
            get
            {
                return __pbn__display_hash ?? 0;
            }
            set
            {
                if (display_hash == value)
                    return;
                __pbn__display_hash = value;
                IsChanged = true;
                OnPropertyChanged("display_hash");
            }
        }

        public bool ShouldSerializedisplay_hash() => __pbn__display_hash != null;
        public void Resetdisplay_hash() => __pbn__display_hash = null;

        /// <summary>
        /// Unset reads as the empty string, matching the DefaultValue attribute.
        /// </summary>
        [ProtoMember(2)]
        [DefaultValue("")]
        public string display_string
        {
            get
            {
                return __pbn__display_string ?? "";
            }
            set
            {
                // Unlike the numeric setters, this compares the backing field, not the getter. On
                // a fresh instance, assigning the empty string finds null != "", stores it, flags
                // IsChanged and makes ShouldSerializedisplay_string true, so the field is written.
                if (__pbn__display_string == value)
                    return;
                __pbn__display_string = value;
                IsChanged = true;
                OnPropertyChanged("display_string");
            }
        }

        public bool ShouldSerializedisplay_string() => __pbn__display_string != null;
        /// <summary>
        /// Assigning null through the setter also clears presence, but it notifies and flags
        /// IsChanged; this method does neither.
        /// </summary>
        public void Resetdisplay_string() => __pbn__display_string = null;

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
        /// Equals(a, b) is true for two nulls or the same reference, otherwise it uses
        /// ResourceKey's own Equals; a null key has nothing to write.
        /// </summary>
        [ProtoMember(5)]
        public ResourceKey icon
        {
            get
            {
                return _icon;
            }
            set
            {
                if (Equals(_icon, value))
                    return;
                _icon = value;
                IsChanged = true;
                OnPropertyChanged("icon");
            }
        }

        [ProtoMember(6)]
        public ResourceKey icon_high_res
        {
            get
            {
                return _icon_high_res;
            }
            set
            {
                if (Equals(_icon_high_res, value))
                    return;
                _icon_high_res = value;
                IsChanged = true;
                OnPropertyChanged("icon_high_res");
            }
        }

        /// <summary>
        /// The nested message type is WebTraitTracker. Edits made inside the tracker do not flag
        /// this object or notify on primary_trait; only replacing the reference does.
        /// </summary>
        [ProtoMember(7)]
        public WebTraitTracker primary_trait
        {
            get
            {
                return _primary_trait;
            }
            set
            {
                if (Equals(_primary_trait, value))
                    return;
                _primary_trait = value;
                IsChanged = true;
                OnPropertyChanged("primary_trait");
            }
        }
    }
}
