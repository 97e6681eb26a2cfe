/*
 * Holds one gig's data as a protocol-buffer message that protobuf-net reads and writes, and also
 * as a view model whose setters report changes. Each scalar field keeps a nullable backing value
 * so an unset field can be told apart from one set to its default. Getters fold null into a
 * default, ShouldSerialize methods let protobuf-net skip unset fields, and Reset methods return a
 * field to unset. Every setter skips equal values; otherwise it stores the value, sets IsChanged
 * and calls OnPropertyChanged. The nested ObjectiveChain follows the same pattern for its single
 * array.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    /// <summary>
    /// The ProtoMember numbers below are the wire tags, and the names are not written to the wire.
    /// Changing or reusing a number breaks reading data written with the old numbering, while
    /// renaming a property does not.
    /// </summary>
    [ProtoContract]
    public class GigInfo : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps fields read from a message that have no matching member here, so protobuf-net can
        /// write them out again when the object is serialized.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// As with every nullable field below, null means never set or reset. This is the state the
        /// ShouldSerialize method tests, and it stays separate from the 0 the getter returns.
        /// </summary>
        private ulong? __pbn__gig_type;
        private EA.Draneto.Network.LocalizedString __pbn__gig_name;
        private ulong? __pbn__gig_time;
        private EA.Draneto.Network.ResourceKey __pbn__gig_icon;
        private uint? __pbn__min_pay;
        private uint? __pbn__max_pay;
        private ulong? __pbn__audition_time;
        private EA.Draneto.Network.LocalizedString __pbn__gig_description;
        private ulong? __pbn__aspiration_id;
        private ulong? __pbn__customer_id;
        private EA.Draneto.Network.LocalizedString __pbn__tip_title;
        private EA.Draneto.Network.IconInfo __pbn__tip_icon;
        private ulong[] __pbn__additional_objectives;
        private EA.Draneto.Network.LocalizedString __pbn__career_panel_info_text;
        private ulong[] __pbn__client_preferences;
        private ulong[] __pbn__known_client_preferences;
        private string __pbn__client_hh_name;
        private ulong? __pbn__client_lot_id;
        private int? __pbn__budget_spent;
        private uint? __pbn__gig_budget;
        private bool? __pbn__use_level_restriction;
        private int? __pbn__level_restriction;
        private int? __pbn__tile_restriction;
        private ulong? __pbn__gig_end_time;
        private ulong? __pbn__gig_uid;
        private bool? __pbn__hide_inactive_objectives;

        /// <summary>
        /// protobuf-net calls this to get the extension store, or to create it when createIfMissing
        /// is true. Passing the field by ref lets Extensible assign __pbn__extensionData in place.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong gig_type
        {
            get => __pbn__gig_type.GetValueOrDefault();
            set
            {
                // The check goes through the getter, so on a fresh object setting 0 finds 0 == 0
                // and returns before storing. The field stays null, no change is reported and
                // ShouldSerializegig_type stays false. The same holds for every numeric and bool
                // property below, each against its own getter default.
                if (gig_type == value)
                    return;

                // The value is stored before IsChanged and OnPropertyChanged, so anything reacting
                // to the notification reads the new value through the getter.
                __pbn__gig_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_type));
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its naming convention and writes tag 1 only when it
        /// returns true. Only a value other than 0 that was assigned through the setter makes it
        /// true.
        /// </summary>
        public bool ShouldSerializegig_type() => __pbn__gig_type != null;
        /// <summary>
        /// Clears the field straight to null without going through the setter, so IsChanged is not
        /// set and OnPropertyChanged is not called. The getter then returns 0 again.
        /// </summary>
        public void Resetgig_type() => __pbn__gig_type = null;

        [global::ProtoBuf.ProtoMember(2)]
        public EA.Draneto.Network.LocalizedString gig_name
        {
            get => __pbn__gig_name;
            set
            {
                // Reference-typed members have no ShouldSerialize method because protobuf-net
                // omits a null reference. The check uses object.Equals, so whether an equal but
                // distinct LocalizedString counts as a change depends on that type's Equals.
                if (object.Equals(gig_name, value))
                    return;

                __pbn__gig_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_name));
            }
        }

        [global::ProtoBuf.ProtoMember(3)]
        public ulong gig_time
        {
            get => __pbn__gig_time.GetValueOrDefault();
            set
            {
                if (gig_time == value)
                    return;

                __pbn__gig_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_time));
            }
        }
        public bool ShouldSerializegig_time() => __pbn__gig_time != null;
        public void Resetgig_time() => __pbn__gig_time = null;

        [global::ProtoBuf.ProtoMember(4)]
        public EA.Draneto.Network.ResourceKey gig_icon
        {
            get => __pbn__gig_icon;
            set
            {
                if (object.Equals(gig_icon, value))
                    return;

                __pbn__gig_icon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_icon));
            }
        }

        [global::ProtoBuf.ProtoMember(5)]
        public uint min_pay
        {
            get => __pbn__min_pay.GetValueOrDefault();
            set
            {
                if (min_pay == value)
                    return;

                __pbn__min_pay = value;
                IsChanged = true;
                OnPropertyChanged(nameof(min_pay));
            }
        }
        /// <summary>
        /// min_pay and max_pay are stored and reset independently, and neither setter compares one
        /// against the other.
        /// </summary>
        public bool ShouldSerializemin_pay() => __pbn__min_pay != null;
        public void Resetmin_pay() => __pbn__min_pay = null;

        [global::ProtoBuf.ProtoMember(6)]
        public uint max_pay
        {
            get => __pbn__max_pay.GetValueOrDefault();
            set
            {
                if (max_pay == value)
                    return;

                __pbn__max_pay = value;
                IsChanged = true;
                OnPropertyChanged(nameof(max_pay));
            }
        }
        public bool ShouldSerializemax_pay() => __pbn__max_pay != null;
        public void Resetmax_pay() => __pbn__max_pay = null;

        [global::ProtoBuf.ProtoMember(7)]
        public ulong audition_time
        {
            get => __pbn__audition_time.GetValueOrDefault();
            set
            {
                if (audition_time == value)
                    return;

                __pbn__audition_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(audition_time));
            }
        }
        public bool ShouldSerializeaudition_time() => __pbn__audition_time != null;
        public void Resetaudition_time() => __pbn__audition_time = null;

        [global::ProtoBuf.ProtoMember(8)]
        public EA.Draneto.Network.LocalizedString gig_description
        {
            get => __pbn__gig_description;
            set
            {
                if (object.Equals(gig_description, value))
                    return;

                __pbn__gig_description = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_description));
            }
        }

        [global::ProtoBuf.ProtoMember(9)]
        public ulong aspiration_id
        {
            get => __pbn__aspiration_id.GetValueOrDefault();
            set
            {
                if (aspiration_id == value)
                    return;

                __pbn__aspiration_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(aspiration_id));
            }
        }
        public bool ShouldSerializeaspiration_id() => __pbn__aspiration_id != null;
        public void Resetaspiration_id() => __pbn__aspiration_id = null;

        [global::ProtoBuf.ProtoMember(10)]
        public ulong customer_id
        {
            get => __pbn__customer_id.GetValueOrDefault();
            set
            {
                if (customer_id == value)
                    return;

                __pbn__customer_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(customer_id));
            }
        }
        public bool ShouldSerializecustomer_id() => __pbn__customer_id != null;
        public void Resetcustomer_id() => __pbn__customer_id = null;

        [global::ProtoBuf.ProtoMember(11)]
        public EA.Draneto.Network.LocalizedString tip_title
        {
            get => __pbn__tip_title;
            set
            {
                if (object.Equals(tip_title, value))
                    return;

                __pbn__tip_title = value;
                IsChanged = true;
                OnPropertyChanged(nameof(tip_title));
            }
        }

        [global::ProtoBuf.ProtoMember(12)]
        public EA.Draneto.Network.IconInfo tip_icon
        {
            get => __pbn__tip_icon;
            set
            {
                if (object.Equals(tip_icon, value))
                    return;

                __pbn__tip_icon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(tip_icon));
            }
        }

        [global::ProtoBuf.ProtoMember(13)]
        public ulong[] additional_objectives
        {
            get => __pbn__additional_objectives;
            set
            {
                // Arrays do not override Equals, so this is a reference test. Assigning a new
                // array with the same contents counts as a change, while editing elements of the
                // current array in place raises nothing and leaves IsChanged as it was.
                if (object.Equals(additional_objectives, value))
                    return;

                __pbn__additional_objectives = value;
                IsChanged = true;
                OnPropertyChanged(nameof(additional_objectives));
            }
        }

        [global::ProtoBuf.ProtoMember(14)]
        public EA.Draneto.Network.LocalizedString career_panel_info_text
        {
            get => __pbn__career_panel_info_text;
            set
            {
                if (object.Equals(career_panel_info_text, value))
                    return;

                __pbn__career_panel_info_text = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_panel_info_text));
            }
        }

        [global::ProtoBuf.ProtoMember(15)]
        public ulong[] client_preferences
        {
            get => __pbn__client_preferences;
            set
            {
                if (object.Equals(client_preferences, value))
                    return;

                __pbn__client_preferences = value;
                IsChanged = true;
                OnPropertyChanged(nameof(client_preferences));
            }
        }

        [global::ProtoBuf.ProtoMember(16)]
        public ulong[] known_client_preferences
        {
            get => __pbn__known_client_preferences;
            set
            {
                if (object.Equals(known_client_preferences, value))
                    return;

                __pbn__known_client_preferences = value;
                IsChanged = true;
                OnPropertyChanged(nameof(known_client_preferences));
            }
        }

        /// <summary>
        /// DefaultValue("") matches the getter's fallback for a null backing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17)]
        [DefaultValue("")]
        public string client_hh_name
        {
            get => __pbn__client_hh_name ?? "";
            set
            {
                // Unlike the numeric setters, this compares the backing field, not the getter. On
                // a fresh object, setting "" compares null with "", finds them different, stores
                // "" and reports a change, so ShouldSerializeclient_hh_name becomes true. Setting
                // null afterwards also counts as a change, although the getter still returns "".
                if (string.Equals(__pbn__client_hh_name, value, System.StringComparison.Ordinal))
                    return;

                __pbn__client_hh_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(client_hh_name));
            }
        }
        /// <summary>
        /// True for any stored string, including ""; only a never-set or reset field is skipped.
        /// </summary>
        public bool ShouldSerializeclient_hh_name() => __pbn__client_hh_name != null;
        public void Resetclient_hh_name() => __pbn__client_hh_name = null;

        [global::ProtoBuf.ProtoMember(18)]
        public ulong client_lot_id
        {
            get => __pbn__client_lot_id.GetValueOrDefault();
            set
            {
                if (client_lot_id == value)
                    return;

                __pbn__client_lot_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(client_lot_id));
            }
        }
        public bool ShouldSerializeclient_lot_id() => __pbn__client_lot_id != null;
        public void Resetclient_lot_id() => __pbn__client_lot_id = null;

        [global::ProtoBuf.ProtoMember(19)]
        public int budget_spent
        {
            // budget_spent is a signed int while gig_budget is an unsigned uint. Arithmetic
            // between them needs an explicit conversion, and a negative budget_spent can be
            // stored.
            get => __pbn__budget_spent.GetValueOrDefault();
            set
            {
                if (budget_spent == value)
                    return;

                __pbn__budget_spent = value;
                IsChanged = true;
                OnPropertyChanged(nameof(budget_spent));
            }
        }
        public bool ShouldSerializebudget_spent() => __pbn__budget_spent != null;
        public void Resetbudget_spent() => __pbn__budget_spent = null;

        [global::ProtoBuf.ProtoMember(20)]
        public uint gig_budget
        {
            get => __pbn__gig_budget.GetValueOrDefault();
            set
            {
                if (gig_budget == value)
                    return;

                __pbn__gig_budget = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_budget));
            }
        }
        public bool ShouldSerializegig_budget() => __pbn__gig_budget != null;
        public void Resetgig_budget() => __pbn__gig_budget = null;

        [global::ProtoBuf.ProtoMember(21)]
        public bool use_level_restriction
        {
            get => __pbn__use_level_restriction.GetValueOrDefault();
            set
            {
                if (use_level_restriction == value)
                    return;

                __pbn__use_level_restriction = value;
                IsChanged = true;
                OnPropertyChanged(nameof(use_level_restriction));
            }
        }
        public bool ShouldSerializeuse_level_restriction() => __pbn__use_level_restriction != null;
        public void Resetuse_level_restriction() => __pbn__use_level_restriction = null;

        [global::ProtoBuf.ProtoMember(22)]
        public int level_restriction
        {
            // level_restriction is stored separately from use_level_restriction, and this getter
            // returns the stored number whatever the flag holds.
            get => __pbn__level_restriction.GetValueOrDefault();
            set
            {
                if (level_restriction == value)
                    return;

                __pbn__level_restriction = value;
                IsChanged = true;
                OnPropertyChanged(nameof(level_restriction));
            }
        }
        public bool ShouldSerializelevel_restriction() => __pbn__level_restriction != null;
        public void Resetlevel_restriction() => __pbn__level_restriction = null;

        [global::ProtoBuf.ProtoMember(23)]
        [DefaultValue(-1)]
        public int tile_restriction
        {
            // An unset field reads as -1, not 0, matching DefaultValue(-1).
            get => __pbn__tile_restriction ?? -1;
            set
            {
                // Because the check uses the getter, setting -1 on a fresh object returns here and
                // leaves the field null. Setting 0 stores 0 and makes
                // ShouldSerializetile_restriction true.
                if (tile_restriction == value)
                    return;

                __pbn__tile_restriction = value;
                IsChanged = true;
                OnPropertyChanged(nameof(tile_restriction));
            }
        }
        public bool ShouldSerializetile_restriction() => __pbn__tile_restriction != null;
        /// <summary>
        /// After a reset the getter reads -1 again, not 0.
        /// </summary>
        public void Resettile_restriction() => __pbn__tile_restriction = null;

        [global::ProtoBuf.ProtoMember(24)]
        public ulong gig_end_time
        {
            get => __pbn__gig_end_time.GetValueOrDefault();
            set
            {
                if (gig_end_time == value)
                    return;

                __pbn__gig_end_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_end_time));
            }
        }
        public bool ShouldSerializegig_end_time() => __pbn__gig_end_time != null;
        public void Resetgig_end_time() => __pbn__gig_end_time = null;

        [global::ProtoBuf.ProtoMember(25)]
        public ulong gig_uid
        {
            get => __pbn__gig_uid.GetValueOrDefault();
            set
            {
                if (gig_uid == value)
                    return;

                __pbn__gig_uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gig_uid));
            }
        }
        public bool ShouldSerializegig_uid() => __pbn__gig_uid != null;
        public void Resetgig_uid() => __pbn__gig_uid = null;

        [global::ProtoBuf.ProtoMember(26)]
        public bool hide_inactive_objectives
        {
            get => __pbn__hide_inactive_objectives.GetValueOrDefault();
            set
            {
                if (hide_inactive_objectives == value)
                    return;

                __pbn__hide_inactive_objectives = value;
                IsChanged = true;
                OnPropertyChanged(nameof(hide_inactive_objectives));
            }
        }
        public bool ShouldSerializehide_inactive_objectives() => __pbn__hide_inactive_objectives != null;
        public void Resethide_inactive_objectives() => __pbn__hide_inactive_objectives = null;

        /// <summary>
        /// This list is get-only and created with the object, so it is never null. protobuf-net
        /// adds decoded ObjectiveChain entries to this list rather than replacing it. Adding or
        /// removing items goes through List&lt;T&gt; and neither sets IsChanged nor calls
        /// OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27)]
        public List<ObjectiveChain> chained_objectives { get; } = new List<ObjectiveChain>();

        /// <summary>
        /// Each entry of chained_objectives is a message with one repeated ulong field at tag 1 and
        /// its own extension store for unknown fields.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public class ObjectiveChain : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            private ulong[] __pbn__objectives;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [global::ProtoBuf.ProtoMember(1)]
            public ulong[] objectives
            {
                get => __pbn__objectives;
                set
                {
                    // This uses the same reference test as the outer arrays: only a different
                    // array instance, or null, is treated as a change.
                    if (object.Equals(objectives, value))
                        return;

                    __pbn__objectives = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(objectives));
                }
            }
        }
    }
}
