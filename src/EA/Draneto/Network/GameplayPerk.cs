/*
 * Holds one perk record as a protobuf-net message that also serves as a view model. Each property
 * setter stores the new value, sets IsChanged and calls OnPropertyChanged with the property's
 * name, but only when the value differs from the current one. Most scalar fields use nullable
 * backing fields so the class can tell "never set" apart from "set to the default". The getters
 * hide that by returning a fallback, and the paired ShouldSerialize methods let protobuf-net write
 * a field only while it holds a value. Arrays and nested messages are held by reference, and
 * unrecognised wire fields are kept in the extension slot so they survive a round trip.
 */
using EA.Draneto.Network;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class GameplayPerk : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Storage that protobuf-net uses for incoming fields whose tags this contract doesn't
        /// declare. It stays null until GetExtensionObject is called with createIfMissing set to
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The enum is itself a contract, so protobuf-net writes the type field as the member's
        /// integer value.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum PerkType
        {
            /// <summary>
            /// Zero is also what the type getter returns while its backing field is unset.
            /// </summary>
            DEFAULT = 0,
            OBJECT = 1,
            CASPART = 2,
        }

        private ulong _id;
        /// <summary>
        /// Tag 1 is written as a fixed 8-byte value rather than a varint, and IsRequired makes
        /// protobuf-net write it even when it is zero. The backing field isn't nullable, so there
        /// is no ShouldSerialize or Reset pair for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong id
        {
            get { return _id; }
            set
            {
                // Equal values are ignored, so IsChanged and the notification happen only on a
                // real change; every setter below follows this rule.
                if (_id != value)
                {
                    _id = value;
                    IsChanged = true;
                    OnPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// A null value here means tag 2 is absent, as opposed to being explicitly set.
        /// </summary>
        private GameplayPerk.PerkType? __pbn__type;
        [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(GameplayPerk.PerkType.DEFAULT)]
        public GameplayPerk.PerkType type
        {
            get { return __pbn__type ?? GameplayPerk.PerkType.DEFAULT; }
            set
            {
                // The check compares against the getter, not the raw field. While the field is
                // unset, assigning DEFAULT matches the fallback, so nothing is stored and
                // ShouldSerializetype stays false.
                if (type != value)
                {
                    __pbn__type = value;
                    IsChanged = true;
                    OnPropertyChanged("type");
                }
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and writes tag 2 only while it
        /// returns true.
        /// </summary>
        public bool ShouldSerializetype() => __pbn__type != null;
        /// <summary>
        /// Returns the field to unset without touching IsChanged or calling OnPropertyChanged, so
        /// the getter quietly falls back to DEFAULT.
        /// </summary>
        public void Resettype() => __pbn__type = null;

        private LocalizedString _display_name;
        [global::ProtoBuf.ProtoMember(3)]
        public LocalizedString display_name
        {
            get { return _display_name; }
            set
            {
                // object.Equals handles null on either side and otherwise defers to
                // LocalizedString's own Equals.
                if (!object.Equals(_display_name, value)) 
                { 
                    _display_name = value;
                    IsChanged = true;
                    OnPropertyChanged("display_name");
                }
            }
        }

        private LocalizedString _description;
        [global::ProtoBuf.ProtoMember(4)]
        public LocalizedString description
        {
            get { return _description; }
            set
            {
                if (!object.Equals(_description, value))
                {
                    _description = value;
                    IsChanged = true;
                    OnPropertyChanged("description");
                }
            }
        }

        private LocalizedString _disabled_tooltip;
        [global::ProtoBuf.ProtoMember(5)]
        public LocalizedString disabled_tooltip
        {
            get { return _disabled_tooltip; }
            set
            {
                if (!object.Equals(_disabled_tooltip, value))
                {
                    _disabled_tooltip = value;
                    IsChanged = true;
                    OnPropertyChanged("disabled_tooltip");
                }
            }
        }

        private IconInfo _icon;
        [global::ProtoBuf.ProtoMember(6)]
        public IconInfo icon
        {
            get { return _icon; }
            set
            {
                if (!object.Equals(_icon, value)) 
                { 
                    _icon = value;
                    IsChanged = true;
                    OnPropertyChanged("icon");
                }
            }
        }

        /// <summary>
        /// Null means tag 7 is absent; cost then reads as 0.
        /// </summary>
        private uint? __pbn__cost;
        [global::ProtoBuf.ProtoMember(7)]
        public uint cost
        {
            get { return __pbn__cost ?? default(uint); }
            set
            {
                // Example: with cost unset the getter yields 0, so setting cost = 0 matches and
                // leaves the field null, and tag 7 is not written; setting cost = 5 stores 5 and
                // makes ShouldSerializecost true.
                if (cost != value)
                {
                    __pbn__cost = value;
                    IsChanged = true;
                    OnPropertyChanged("cost");
                }
            }
        }
        public bool ShouldSerializecost() => __pbn__cost != null;
        public void Resetcost() => __pbn__cost = null;

        private bool? __pbn__affordable;
        [global::ProtoBuf.ProtoMember(8)]
        public bool affordable
        {
            get { return __pbn__affordable ?? default(bool); }
            set
            {
                if (affordable != value) 
                { 
                    __pbn__affordable = value;
                    IsChanged = true;
                    OnPropertyChanged("affordable");
                }
            }
        }
        public bool ShouldSerializeaffordable() => __pbn__affordable != null;
        public void Resetaffordable() => __pbn__affordable = null;

        private bool? __pbn__purchased;
        [global::ProtoBuf.ProtoMember(9)]
        public bool purchased
        {
            get { return __pbn__purchased ?? default(bool); }
            set
            {
                if (purchased != value) 
                { 
                    __pbn__purchased = value;
                    IsChanged = true;
                    OnPropertyChanged("purchased");
                }
            }
        }
        public bool ShouldSerializepurchased() => __pbn__purchased != null;
        public void Resetpurchased() => __pbn__purchased = null;

        /// <summary>
        /// category has no DataFormat, so tag 10 is written as a varint, while id, next_perk_id and
        /// the id arrays use fixed 8-byte encoding.
        /// </summary>
        private ulong? __pbn__category;
        [global::ProtoBuf.ProtoMember(10)]
        public ulong category
        {
            get { return __pbn__category ?? default(ulong); }
            set
            {
                if (category != value)
                {
                    __pbn__category = value;
                    IsChanged = true;
                    OnPropertyChanged("category");
                }
            }
        }
        public bool ShouldSerializecategory() => __pbn__category != null;
        public void Resetcategory() => __pbn__category = null;

        private ulong[] _lock_on_purchase;
        /// <summary>
        /// Tag 11 is repeated, and each element is written as a fixed 8-byte value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] lock_on_purchase
        {
            get { return _lock_on_purchase; }
            set
            {
                // object.Equals compares arrays by reference. Assigning a new array with the same
                // elements counts as a change, while editing elements of the current array in
                // place stores nothing and raises no notification.
                if (!object.Equals(_lock_on_purchase, value))
                {
                    _lock_on_purchase = value;
                    IsChanged = true;
                    OnPropertyChanged("lock_on_purchase");
                }
            }
        }

        private bool? __pbn__locked;
        [global::ProtoBuf.ProtoMember(12)]
        public bool locked
        {
            get { return __pbn__locked ?? default(bool); }
            set
            {
                if (locked != value)
                {
                    __pbn__locked = value;
                    IsChanged = true;
                    OnPropertyChanged("locked");
                }
            }
        }
        public bool ShouldSerializelocked() => __pbn__locked != null;
        public void Resetlocked() => __pbn__locked = null;

        private ulong? __pbn__next_perk_id;
        /// <summary>
        /// Fixed 8-byte encoding like id. An unset value reads as 0, so 0 cannot be told apart from
        /// absent through the getter; only ShouldSerializenext_perk_id shows the difference.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong next_perk_id
        {
            get { return __pbn__next_perk_id ?? default(ulong); }
            set
            {
                if (next_perk_id != value) 
                { 
                    __pbn__next_perk_id = value;
                    IsChanged = true;
                    OnPropertyChanged("next_perk_id");
                }
            }
        }
        public bool ShouldSerializenext_perk_id() => __pbn__next_perk_id != null;
        public void Resetnext_perk_id() => __pbn__next_perk_id = null;

        private ulong[] _conflicting_perks;
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] conflicting_perks
        {
            get { return _conflicting_perks; }
            set
            {
                // The same reference-only comparison as lock_on_purchase applies to tag 14.
                if (!object.Equals(_conflicting_perks, value))
                {
                    _conflicting_perks = value;
                    IsChanged = true;
                    OnPropertyChanged("conflicting_perks");
                }
            }
        }

        private ulong[] _required_perks;
        [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] required_perks
        {
            get { return _required_perks; }
            set
            {
                // The same reference-only comparison applies to tag 15.
                if (!object.Equals(_required_perks, value))
                {
                    _required_perks = value;
                    IsChanged = true;
                    OnPropertyChanged("required_perks");
                }
            }
        }

        private bool? __pbn__recently_locked;
        /// <summary>
        /// The declared default of false matches the getter's fallback, so an unset field and a
        /// stored false read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16), global::System.ComponentModel.DefaultValue(false)]
        public bool recently_locked
        {
            get { return __pbn__recently_locked ?? false; }
            set
            {
                if (recently_locked != value) 
                { 
                    __pbn__recently_locked = value;
                    IsChanged = true;
                    OnPropertyChanged("recently_locked");
                }
            }
        }
        public bool ShouldSerializerecently_locked() => __pbn__recently_locked != null;
        public void Resetrecently_locked() => __pbn__recently_locked = null;

        private ulong? __pbn__unlock_timestamp;
        /// <summary>
        /// Tag 17 has no DataFormat, so it is written as a varint even though it is a ulong.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17)]
        public ulong unlock_timestamp
        {
            get { return __pbn__unlock_timestamp ?? default(ulong); }
            set
            {
                if (unlock_timestamp != value) 
                { 
                    __pbn__unlock_timestamp = value;
                    IsChanged = true;
                    OnPropertyChanged("unlock_timestamp");
                }
            }
        }
        public bool ShouldSerializeunlock_timestamp() => __pbn__unlock_timestamp != null;
        public void Resetunlock_timestamp() => __pbn__unlock_timestamp = null;

        private bool? __pbn__locked_from_tests;
        [global::ProtoBuf.ProtoMember(18)]
        public bool locked_from_tests
        {
            get { return __pbn__locked_from_tests ?? default(bool); }
            set
            {
                if (locked_from_tests != value) 
                { 
                    __pbn__locked_from_tests = value;
                    IsChanged = true;
                    OnPropertyChanged("locked_from_tests");
                }
            }
        }
        public bool ShouldSerializelocked_from_tests() => __pbn__locked_from_tests != null;
        public void Resetlocked_from_tests() => __pbn__locked_from_tests = null;

        private uint? __pbn__ui_display_flags;
        [global::ProtoBuf.ProtoMember(19)]
        public uint ui_display_flags
        {
            // An unset field reads as 0; the same rule holds here as for cost, so assigning 0 to
            // an unset field stores nothing.
            get { return __pbn__ui_display_flags ?? default(uint); }
            set
            {
                if (ui_display_flags != value)
                {
                    __pbn__ui_display_flags = value;
                    IsChanged = true;
                    OnPropertyChanged("ui_display_flags");
                }
            }
        }
        public bool ShouldSerializeui_display_flags() => __pbn__ui_display_flags != null;
        public void Resetui_display_flags() => __pbn__ui_display_flags = null;
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
