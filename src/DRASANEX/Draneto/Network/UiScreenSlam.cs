/*
 * Carries what a full-screen UI notice shows, as a protobuf-net message that is also a bindable
 * view model. The numeric fields type, size and sim_id are optional nullables that read 0 when
 * absent, and ui_key is an optional string that reads empty. name, icon, title and audio_sting are
 * references left null unless set. Each setter stores only a differing value, then sets IsChanged
 * and raises a notification; the Reset methods clear presence without notifying.
 */
using ProtoBuf;
using System;
using SolneNia.ViewModels;
using System.ComponentModel;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class UiScreenSlam : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__type;
        private LocalizedString _name;
        private ResourceKey _icon;
        private uint? __pbn__size;
        private LocalizedString _title;
        private ulong? __pbn__sim_id;
        private string __pbn__ui_key;
        private ResourceKey _audioSting;

        /// <summary>
        /// Unknown wire fields are kept in the extension object so they are written back out when
        /// the message is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint type
        {
            get => this.__pbn__type ?? 0U;
            set
            {
                // Compared through the getter, so setting 0 on an absent type returns early and
                // leaves it unwritten.
                if (this.type == value)
                    return;
                this.__pbn__type = new uint?(value);
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(type));
            }
        }

        public bool ShouldSerializetype() => this.__pbn__type.HasValue;

        public void Resettype() => this.__pbn__type = new uint?();

        [ProtoMember(2)]
        public LocalizedString name
        {
            get => this._name;
            set
            {
                // object.Equals makes null over null a no-op, and replacing a LocalizedString with
                // one its Equals judges equal raises nothing.
                if (object.Equals(this._name, value))
                    return;
                this._name = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(name));
            }
        }

        [ProtoMember(3)]
        public ResourceKey icon
        {
            get => this._icon;
            set
            {
                if (object.Equals(this._icon, value))
                    return;
                this._icon = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(icon));
            }
        }

        [ProtoMember(4)]
        public uint size
        {
            get => this.__pbn__size ?? 0U;
            set
            {
                if (this.size == value)
                    return;
                this.__pbn__size = new uint?(value);
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(size));
            }
        }

        public bool ShouldSerializesize() => this.__pbn__size.HasValue;

        public void Resetsize() => this.__pbn__size = new uint?();

        [ProtoMember(5)]
        public LocalizedString title
        {
            get => this._title;
            set
            {
                if (object.Equals(this._title, value))
                    return;
                this._title = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(title));
            }
        }

        [ProtoMember(6)]
        public ulong sim_id
        {
            // Falls back to 0UL, so a sim_id of 0 and an absent one read the same; only
            // ShouldSerializesim_id tells them apart.
            get => this.__pbn__sim_id ?? 0UL;
            set
            {
                if (this.sim_id == value)
                    return;
                this.__pbn__sim_id = new ulong?(value);
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(sim_id));
            }
        }

        public bool ShouldSerializesim_id() => this.__pbn__sim_id.HasValue;

        public void Resetsim_id() => this.__pbn__sim_id = new ulong?();

        /// <summary>
        /// The empty DefaultValue matches the getter's fallback for an absent key.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(7)]
        public string ui_key
        {
            get => this.__pbn__ui_key ?? "";
            set
            {
                // Unlike the numeric setters, this compares the raw field: setting "" while absent
                // stores "" and marks it present, and setting null over "abc" clears presence yet
                // still raises a notification.
                if (string.Equals(this.__pbn__ui_key, value, System.StringComparison.Ordinal))
                    return;
                this.__pbn__ui_key = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ui_key));
            }
        }

        /// <summary>
        /// Presence means non-null, so an empty string stored by the setter is still serialized.
        /// </summary>
        public bool ShouldSerializeui_key() => this.__pbn__ui_key != null;

        public void Resetui_key() => this.__pbn__ui_key = null;

        [ProtoMember(8)]
        public ResourceKey audio_sting
        {
            get => this._audioSting;
            set
            {
                if (object.Equals(this._audioSting, value))
                    return;
                this._audioSting = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(audio_sting));
            }
        }

        [ProtoContract]
        public enum Size
        {
            SMALL = 0,
            MEDIUM = 1,
            LARGE = 2,
            EXTRA_LARGE = 3,
        }

        [ProtoContract]
        public enum Types
        {
            LEGACY = 0,
            CUSTOM = 1,
        }
    }
}
