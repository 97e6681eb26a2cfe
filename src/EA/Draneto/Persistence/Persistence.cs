/*
 * Declares protobuf-net message classes for persisted records that also act as view models, so one
 * object can be loaded, edited through bindings and saved again. Every property setter returns
 * early on an equal value; otherwise it stores the value, sets IsChanged and calls
 * OnPropertyChanged with the property's name. Scalar fields live in nullable backing fields so
 * that presence is tracked: getters return the type's default when unset, and the
 * ShouldSerializeX/ResetX pairs let protobuf-net write a field only when it holds a value, or
 * clear it back to unset. Arrays, byte arrays and nested messages are plain references compared
 * with Equals, and list members are getter-only lists that deserialization fills in place. Each
 * class also keeps an IExtensible store so that fields with numbers it does not declare survive a
 * read-then-write round trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;
using Data = EA.Draneto.Persistence;
#pragma warning disable CS0169, CS1591, IDE1006
namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Record for one service entry: a service_type, hire state, start and finish times, two sim-id
    /// arrays and user-selected data. The ProtoMember numbers, not the order of the properties, fix
    /// the wire layout, so renumbering a member stops existing saved data from reading back into
    /// the same property.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ServiceNpcRecord : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays null until protobuf-net calls GetExtensionObject with createIfMissing true, which
        /// happens when it meets a field number this class does not declare; those fields are kept
        /// here and written back out on save.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong service_type
        {
            get => __pbn__service_type.GetValueOrDefault();
            set
            {
                // Compares against the getter, which turns unset into 0. Setting 0 on an unset
                // field therefore returns here: the backing stays null, IsChanged stays false and
                // the field is still left out on save. Setting 0 after a real value, for example
                // 5, stores 0 and it is then written, because presence now holds.
                if (service_type == value) return;
                __pbn__service_type = value;
                IsChanged = true;
                OnPropertyChanged("service_type");
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and writes field 1 only when it
        /// returns true. That is how an explicitly set zero is told apart from a field that was
        /// never set.
        /// </summary>
        public bool ShouldSerializeservice_type() => __pbn__service_type != null;
        /// <summary>
        /// Clears presence without setting IsChanged or calling OnPropertyChanged, so a reset alone
        /// is not reported as an edit and the getter quietly falls back to 0.
        /// </summary>
        public void Resetservice_type() => __pbn__service_type = null;
        private ulong? __pbn__service_type;
    
        /// <summary>
        /// Explicit interface member, so it is reachable only through an IExtensible reference. The
        /// ref lets the library create the store lazily and assign it straight into the private
        /// field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
        /// <summary>
        /// FixedSize writes each id as an 8-byte fixed64 value instead of a varint. This setting
        /// has to match the format the data was written with, or the ids are not read back as the
        /// same numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] preferred_sim_ids
        {
            get => this._preferred_sim_ids;
            set
            {
                // Arrays do not override Equals, so this is a reference check. Assigning a new
                // array with identical contents still marks the record changed, while writing into
                // an element of the current array changes nothing here and never sets IsChanged.
                if(Equals(this._preferred_sim_ids, value)) return;
                this._preferred_sim_ids = value;
                IsChanged = true;
                OnPropertyChanged("preferred_sim_ids");
            }
        }
        private ulong[] _preferred_sim_ids;

        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] fired_sim_ids
        {
            get => this._fired_sim_ids;
            set
            {
                if(Equals(this._fired_sim_ids, value)) return;
                this._fired_sim_ids = value;
                IsChanged = true;
                OnPropertyChanged("fired_sim_ids");
            }
        }
        private ulong[] _fired_sim_ids;

        [global::ProtoBuf.ProtoMember(4)]
        public bool hired
        {
            get => __pbn__hired.GetValueOrDefault();
            set
            {
                // Same presence rule as the numeric fields: assigning false to an unset hired is
                // swallowed because the getter already reports false, so false is saved only when
                // it replaces an earlier true.
                if (hired == value) return;
                __pbn__hired = value;
                IsChanged = true;
                OnPropertyChanged("hired");
            }
        }
        public bool ShouldSerializehired() => __pbn__hired != null;
        public void Resethired() => __pbn__hired = null;
        private bool? __pbn__hired;
    
        [global::ProtoBuf.ProtoMember(5)]
        public ulong time_last_started_service
        {
            get => __pbn__time_last_started_service.GetValueOrDefault();
            set
            {
                // Both time fields follow the same pattern, and nothing here keeps
                // time_last_started_service and time_last_finished_service in any order relative
                // to each other; each setter checks only its own previous value.
                if (time_last_started_service == value) return;
                __pbn__time_last_started_service = value;
                IsChanged = true;
                OnPropertyChanged("time_last_started_service");
            }
        }
        public bool ShouldSerializetime_last_started_service() => __pbn__time_last_started_service != null;
        public void Resettime_last_started_service() => __pbn__time_last_started_service = null;
        private ulong? __pbn__time_last_started_service;
    
        [global::ProtoBuf.ProtoMember(6)]
        public bool recurring
        {
            get => __pbn__recurring.GetValueOrDefault();
            set
            {
                if (recurring == value) return;
                __pbn__recurring = value;
                IsChanged = true;
                OnPropertyChanged("recurring");
            }
        }
        public bool ShouldSerializerecurring() => __pbn__recurring != null;
        public void Resetrecurring() => __pbn__recurring = null;
        private bool? __pbn__recurring;
    
        [global::ProtoBuf.ProtoMember(7)]
        public ulong time_last_finished_service
        {
            get => __pbn__time_last_finished_service.GetValueOrDefault();
            set
            {
                if (time_last_finished_service == value) return;
                __pbn__time_last_finished_service = value;
                IsChanged = true;
                OnPropertyChanged("time_last_finished_service");
            }
        }
        public bool ShouldSerializetime_last_finished_service() => __pbn__time_last_finished_service != null;
        public void Resettime_last_finished_service() => __pbn__time_last_finished_service = null;
        private ulong? __pbn__time_last_finished_service;
    
        [global::ProtoBuf.ProtoMember(8)]
        public ulong user_specified_data_id
        {
            get => __pbn__user_specified_data_id.GetValueOrDefault();
            set
            {
                if (user_specified_data_id == value) return;
                __pbn__user_specified_data_id = value;
                IsChanged = true;
                OnPropertyChanged("user_specified_data_id");
            }
        }
        public bool ShouldSerializeuser_specified_data_id() => __pbn__user_specified_data_id != null;
        public void Resetuser_specified_data_id() => __pbn__user_specified_data_id = null;
        private ulong? __pbn__user_specified_data_id;

        /// <summary>
        /// The selection and selection_count arrays are set through separate setters and neither
        /// checks the other's length, so a caller that treats them as parallel arrays has to keep
        /// them aligned itself.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)]
        public ulong[] user_specified_data_selection
        {
            get => this._user_specified_data_selection;
            set
            {
                if(Equals(this._user_specified_data_selection, value)) return;
                this._user_specified_data_selection = value;
                IsChanged = true;
                OnPropertyChanged("user_specified_data_selection");
            }
        }
        private ulong[] _user_specified_data_selection;

        [global::ProtoBuf.ProtoMember(10)]
        public ulong[] user_specified_data_selection_count
        {
            get => this._user_specified_data_selection_count;
            set
            {
                if(Equals(this._user_specified_data_selection_count, value)) return;
                this._user_specified_data_selection_count = value;
                IsChanged = true;
                OnPropertyChanged("user_specified_data_selection_count");
            }
        }
        private ulong[] _user_specified_data_selection_count;

        /// <summary>
        /// hiring_sim_id uses the default varint encoding, unlike the FixedSize id arrays above, so
        /// its wire form stays as written even if the format of the other id fields changes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        public ulong hiring_sim_id
        {
            get => __pbn__hiring_sim_id.GetValueOrDefault();
            set
            {
                if (hiring_sim_id == value) return;
                __pbn__hiring_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("hiring_sim_id");
            }
        }
        public bool ShouldSerializehiring_sim_id() => __pbn__hiring_sim_id != null;
        public void Resethiring_sim_id() => __pbn__hiring_sim_id = null;
        private ulong? __pbn__hiring_sim_id;
    }
    
    /// <summary>
    /// Pairs a bill_source code with a cost amount. Both fields track presence, so a cost that was
    /// never set is left out of the saved data instead of being written as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AdditionalBillCost : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// uint fields are written as varints, so small codes take a single byte; the value is
        /// stored exactly as given and not checked against any known set of sources.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint bill_source
        {
            get => __pbn__bill_source.GetValueOrDefault();
            set
            {
                if (bill_source == value) return;
                __pbn__bill_source = value;
                IsChanged = true;
                OnPropertyChanged("bill_source");
            }
        }
        public bool ShouldSerializebill_source() => __pbn__bill_source != null;
        public void Resetbill_source() => __pbn__bill_source = null;
        private uint? __pbn__bill_source;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
        [global::ProtoBuf.ProtoMember(2)]
        public ulong cost
        {
            get => __pbn__cost.GetValueOrDefault();
            set
            {
                // An unset cost reads as 0, so assigning 0 to a fresh AdditionalBillCost returns
                // early and cost stays unset and unsaved, which is the same rule as every other
                // nullable-backed field.
                if (cost == value) return;
                __pbn__cost = value;
                IsChanged = true;
                OnPropertyChanged("cost");
            }
        }
        public bool ShouldSerializecost() => __pbn__cost != null;
        public void Resetcost() => __pbn__cost = null;
        private ulong? __pbn__cost;
    }
    
    /// <summary>
    /// One statistic id and a float change amount. CurrentBillDetail holds a list of these in its
    /// statistic_deltas member.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CurrentBillStatisticDelta : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// stat_id is a fixed64 on the wire, so it always takes 8 bytes whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong stat_id
        {
            get => __pbn__stat_id.GetValueOrDefault();
            set
            {
                if (stat_id == value) return;
                __pbn__stat_id = value;
                IsChanged = true;
                OnPropertyChanged("stat_id");
            }
        }
        public bool ShouldSerializestat_id() => __pbn__stat_id != null;
        public void Resetstat_id() => __pbn__stat_id = null;
        private ulong? __pbn__stat_id;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
        [global::ProtoBuf.ProtoMember(2)]
        public float delta
        {
            get => __pbn__delta.GetValueOrDefault();
            set
            {
                // Float == has two edge cases. NaN never equals itself, so assigning NaN again
                // always stores it, sets IsChanged and calls OnPropertyChanged. -0.0 equals 0.0,
                // so writing -0.0 over a stored 0.0 returns early and keeps the old sign.
                if (delta == value) return;
                __pbn__delta = value;
                IsChanged = true;
                OnPropertyChanged("delta");
            }
        }
        public bool ShouldSerializedelta() => __pbn__delta != null;
        public void Resetdelta() => __pbn__delta = null;
        private float? __pbn__delta;
    }
    
    /// <summary>
    /// Bill line for one utility: a billable_amount, a net_consumption float and the statistic
    /// deltas that belong to it. The numbers 5 and 6 on the later members are the wire tags that
    /// saved data uses.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CurrentBillDetail : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong utility
        {
            get => __pbn__utility.GetValueOrDefault();
            set
            {
                if (utility == value) return;
                __pbn__utility = value;
                IsChanged = true;
                OnPropertyChanged("utility");
            }
        }
        public bool ShouldSerializeutility() => __pbn__utility != null;
        public void Resetutility() => __pbn__utility = null;
        private ulong? __pbn__utility;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
        /// <summary>
        /// billable_amount is signed. With protobuf-net's default encoding a negative long is
        /// written as a full 10-byte varint, so negative amounts round-trip correctly but take more
        /// space than small positive ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public long billable_amount
        {
            get => __pbn__billable_amount.GetValueOrDefault();
            set
            {
                if (billable_amount == value) return;
                __pbn__billable_amount = value;
                IsChanged = true;
                OnPropertyChanged("billable_amount");
            }
        }
        public bool ShouldSerializebillable_amount() => __pbn__billable_amount != null;
        public void Resetbillable_amount() => __pbn__billable_amount = null;
        private long? __pbn__billable_amount;

        /// <summary>
        /// Getter-only list created with the object, so deserialization appends into this same
        /// instance and the property can never be null. Adding, removing or editing entries goes
        /// through none of the setter logic, so IsChanged is not set by list changes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public global::System.Collections.Generic.List<CurrentBillStatisticDelta> statistic_deltas { get; } = new global::System.Collections.Generic.List<CurrentBillStatisticDelta>();

        [global::ProtoBuf.ProtoMember(6)]
        public float net_consumption
        {
            get => __pbn__net_consumption.GetValueOrDefault();
            set
            {
                // The same float equality applies here: equal values are skipped and NaN is always
                // treated as a change.
                if (net_consumption == value) return;
                __pbn__net_consumption = value;
                IsChanged = true;
                OnPropertyChanged("net_consumption");
            }
        }
        public bool ShouldSerializenet_consumption() => __pbn__net_consumption != null;
        public void Resetnet_consumption() => __pbn__net_consumption = null;
        private float? __pbn__net_consumption;
    }
    
    /// <summary>
    /// Settings for one utility: the utility id and an end_of_bill_action code. Each field is saved
    /// only once it has been given a value that differs from what its getter reported before.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class BillUtilitySettings : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong utility
        {
            get => __pbn__utility.GetValueOrDefault();
            set
            {
                if (utility == value) return;
                __pbn__utility = value;
                IsChanged = true;
                OnPropertyChanged("utility");
            }
        }
        public bool ShouldSerializeutility() => __pbn__utility != null;
        public void Resetutility() => __pbn__utility = null;
        private ulong? __pbn__utility;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
        /// <summary>
        /// The action is kept as a raw uint; nothing in this class limits the range of values it
        /// accepts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public uint end_of_bill_action
        {
            get => __pbn__end_of_bill_action.GetValueOrDefault();
            set
            {
                if (end_of_bill_action == value) return;
                __pbn__end_of_bill_action = value;
                IsChanged = true;
                OnPropertyChanged("end_of_bill_action");
            }
        }
        public bool ShouldSerializeend_of_bill_action() => __pbn__end_of_bill_action != null;
        public void Resetend_of_bill_action() => __pbn__end_of_bill_action = null;
        private uint? __pbn__end_of_bill_action;
    }
    
    /// <summary>
    /// One participant entry with a participant_type code and three ways of holding the
    /// participant: a numeric id, a plain string and a LocalizedString. Each field tracks change on
    /// its own and none of them is cleared when another is set.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoryProgressionParticipant : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1)]
        public uint participant_type
        {
            get => __pbn__participant_type.GetValueOrDefault();
            set
            {
                if (participant_type == value) return;
                __pbn__participant_type = value;
                IsChanged = true;
                OnPropertyChanged("participant_type");
            }
        }
        public bool ShouldSerializeparticipant_type() => __pbn__participant_type != null;
        public void Resetparticipant_type() => __pbn__participant_type = null;
        private uint? __pbn__participant_type;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
        [global::ProtoBuf.ProtoMember(2)]
        public ulong participant
        {
            get => __pbn__participant.GetValueOrDefault();
            set
            {
                if (participant == value) return;
                __pbn__participant = value;
                IsChanged = true;
                OnPropertyChanged("participant");
            }
        }
        public bool ShouldSerializeparticipant() => __pbn__participant != null;
        public void Resetparticipant() => __pbn__participant = null;
        private ulong? __pbn__participant;
    
        /// <summary>
        /// DefaultValue("") tells protobuf-net that an empty string is the default for this member,
        /// which matches what the getter reports when the backing is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        [global::System.ComponentModel.DefaultValue("")]
        public string participant_str
        {
            // A null backing reads as "", so bindings never receive null from this property.
            get => __pbn__participant_str ?? "";
            set
            {
                // Unlike the numeric fields, this compares with the backing field and not the
                // getter. Assigning "" to an unset field therefore stores "", sets IsChanged and
                // makes ShouldSerialize return true, while assigning null after a real string
                // stores null and clears presence again.
                if(Equals(__pbn__participant_str, value)) return;
                __pbn__participant_str = value;
                IsChanged = true;
                OnPropertyChanged("participant_str");
            }
        }
        /// <summary>
        /// Presence follows the backing field only, so an explicitly stored "" counts as set even
        /// though the getter returns the same "" as an unset field.
        /// </summary>
        public bool ShouldSerializeparticipant_str() => __pbn__participant_str != null;
        public void Resetparticipant_str() => __pbn__participant_str = null;
        private string __pbn__participant_str;

        [global::ProtoBuf.ProtoMember(4)]
        public EA.Draneto.Network.LocalizedString participant_loc_str
        {
            get => this._participant_loc_str;
            set
            {
                // LocalizedString is compared with Equals, so whether an equal but separate
                // instance counts as a change depends on how that type defines equality.
                if(Equals(this._participant_loc_str, value)) return;
                this._participant_loc_str = value;
                IsChanged = true;
                OnPropertyChanged("participant_loc_str");
            }
        }
        private EA.Draneto.Network.LocalizedString _participant_loc_str;
    }
    
    /// <summary>
    /// Persisted node with a uid, node_type, receiver and sender ids with their scores, a selected
    /// time, raw custom_data, a picked sim, a club id, a stored situation and a list of story
    /// progression participants.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableDramaNode : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// uid, node_type and the sender, receiver and picked sim ids are FixedSize fixed64 fields,
        /// while selected_time and club_id use the default varint encoding. Each member's format
        /// must keep matching the stored data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong uid
        {
            get => __pbn__uid.GetValueOrDefault();
            set
            {
                if (uid == value) return;
                __pbn__uid = value;
                IsChanged = true;
                OnPropertyChanged("uid");
            }
        }
        public bool ShouldSerializeuid() => __pbn__uid != null;
        public void Resetuid() => __pbn__uid = null;
        private ulong? __pbn__uid;
    
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong node_type
        {
            get => __pbn__node_type.GetValueOrDefault();
            set
            {
                if (node_type == value) return;
                __pbn__node_type = value;
                IsChanged = true;
                OnPropertyChanged("node_type");
            }
        }
        public bool ShouldSerializenode_type() => __pbn__node_type != null;
        public void Resetnode_type() => __pbn__node_type = null;
        private ulong? __pbn__node_type;
    
        /// <summary>
        /// Where this explicit member sits among the properties has no effect on field numbering;
        /// only the ProtoMember attributes decide the wire tags.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong receiver_sim_id
        {
            get => __pbn__receiver_sim_id.GetValueOrDefault();
            set
            {
                if (receiver_sim_id == value) return;
                __pbn__receiver_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("receiver_sim_id");
            }
        }
        public bool ShouldSerializereceiver_sim_id() => __pbn__receiver_sim_id != null;
        public void Resetreceiver_sim_id() => __pbn__receiver_sim_id = null;
        private ulong? __pbn__receiver_sim_id;
    
        [global::ProtoBuf.ProtoMember(4)]
        public float receiver_score
        {
            get => __pbn__receiver_score.GetValueOrDefault();
            set
            {
                // receiver_score and sender_score are floats with the usual equality rules, so NaN
                // always counts as a change and a swap between -0.0 and 0.0 is skipped.
                if (receiver_score == value) return;
                __pbn__receiver_score = value;
                IsChanged = true;
                OnPropertyChanged("receiver_score");
            }
        }
        public bool ShouldSerializereceiver_score() => __pbn__receiver_score != null;
        public void Resetreceiver_score() => __pbn__receiver_score = null;
        private float? __pbn__receiver_score;
    
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sender_sim_id
        {
            get => __pbn__sender_sim_id.GetValueOrDefault();
            set
            {
                if (sender_sim_id == value) return;
                __pbn__sender_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sender_sim_id");
            }
        }
        public bool ShouldSerializesender_sim_id() => __pbn__sender_sim_id != null;
        public void Resetsender_sim_id() => __pbn__sender_sim_id = null;
        private ulong? __pbn__sender_sim_id;
    
        [global::ProtoBuf.ProtoMember(6)]
        public float sender_score
        {
            get => __pbn__sender_score.GetValueOrDefault();
            set
            {
                if (sender_score == value) return;
                __pbn__sender_score = value;
                IsChanged = true;
                OnPropertyChanged("sender_score");
            }
        }
        public bool ShouldSerializesender_score() => __pbn__sender_score != null;
        public void Resetsender_score() => __pbn__sender_score = null;
        private float? __pbn__sender_score;
    
        [global::ProtoBuf.ProtoMember(7)]
        public ulong selected_time
        {
            get => __pbn__selected_time.GetValueOrDefault();
            set
            {
                if (selected_time == value) return;
                __pbn__selected_time = value;
                IsChanged = true;
                OnPropertyChanged("selected_time");
            }
        }
        public bool ShouldSerializeselected_time() => __pbn__selected_time != null;
        public void Resetselected_time() => __pbn__selected_time = null;
        private ulong? __pbn__selected_time;

        /// <summary>
        /// custom_data is handed out and stored as the same array reference with no copy. Bytes
        /// changed inside it after assignment are saved on the next write without IsChanged ever
        /// being set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)]
        public byte[] custom_data
        {
            get => __pbn__custom_data;
            set
            {
                // Reference equality, as for the other arrays: a new array with the same bytes
                // counts as a change, and assigning null after data clears presence so the field
                // is left out on save.
                if(Equals(__pbn__custom_data, value)) return;
                __pbn__custom_data = value;
                IsChanged = true;
                OnPropertyChanged("custom_data");
            }
        }
        public bool ShouldSerializecustom_data() => __pbn__custom_data != null;
        public void Resetcustom_data() => __pbn__custom_data = null;
        private byte[] __pbn__custom_data;
    
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong picked_sim_id
        {
            get => __pbn__picked_sim_id.GetValueOrDefault();
            set
            {
                if (picked_sim_id == value) return;
                __pbn__picked_sim_id = value;
                IsChanged = true;
                OnPropertyChanged("picked_sim_id");
            }
        }
        public bool ShouldSerializepicked_sim_id() => __pbn__picked_sim_id != null;
        public void Resetpicked_sim_id() => __pbn__picked_sim_id = null;
        private ulong? __pbn__picked_sim_id;

        [global::ProtoBuf.ProtoMember(10)]
        public ulong club_id
        {
            get => __pbn__club_id.GetValueOrDefault();
            set
            {
                if (club_id == value) return;
                __pbn__club_id = value;
                IsChanged = true;
                OnPropertyChanged("club_id");
            }
        }
        public bool ShouldSerializeclub_id() => __pbn__club_id != null;
        public void Resetclub_id() => __pbn__club_id = null;
        private ulong? __pbn__club_id;
    
        /// <summary>
        /// A nested message held by reference. Changes made inside the SituationSeedData object are
        /// not reported through this setter; only replacing the whole reference is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)]
        public SituationSeedData stored_situation
        {
            get => this._stored_situation;
            set
            {
                if(Equals(this._stored_situation, value)) return;
                this._stored_situation = value;
                IsChanged = true;
                OnPropertyChanged("stored_situation");
            }
        }
        private SituationSeedData _stored_situation;

        /// <summary>
        /// Same getter-only list pattern as statistic_deltas: deserialization fills it in place and
        /// entry changes do not touch IsChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)]
        public global::System.Collections.Generic.List<PersistableStoryProgressionParticipant> story_progression_participants { get; } = new global::System.Collections.Generic.List<PersistableStoryProgressionParticipant>();
    }

    /// <summary>
    /// Holds a single array of permanently_disabled_ids, written as fixed64 values.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableCallToActionService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] permanently_disabled_ids
        {
            get => this._permanently_disabled_ids;
            set
            {
                // An unset array stays null. Assigning null again returns early, while assigning
                // an empty array stores it and marks the record changed, because null and an empty
                // array are different references.
                if(Equals(this._permanently_disabled_ids, value)) return;
                this._permanently_disabled_ids = value;
                IsChanged = true;
                OnPropertyChanged("permanently_disabled_ids");
            }
        }
        private ulong[] _permanently_disabled_ids;
    }
    
    /// <summary>
    /// Stores one landlord_id as a fixed64 value, saved only after it has been given a value that
    /// differs from what its getter returned.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableLandlordService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong landlord_id
        {
            get => __pbn__landlord_id.GetValueOrDefault();
            set
            {
                if (landlord_id == value) return;
                __pbn__landlord_id = value;
                IsChanged = true;
                OnPropertyChanged("landlord_id");
            }
        }
        public bool ShouldSerializelandlord_id() => __pbn__landlord_id != null;
        public void Resetlandlord_id() => __pbn__landlord_id = null;
        private ulong? __pbn__landlord_id;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Holds the current trend tags together with a next_update_ticks value.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableTrendService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// uint tags without FixedSize are written as varints. Nothing here keeps the tags unique
        /// or in any order, and in-place edits to the array are not reported.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public uint[] current_trend_tags
        {
            get => this._current_trend_tags;
            set
            {
                if(Equals(this._current_trend_tags, value)) return;
                this._current_trend_tags = value;
                IsChanged = true;
                OnPropertyChanged("current_trend_tags");
            }
        }
        private uint[] _current_trend_tags;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong next_update_ticks
        {
            get => __pbn__next_update_ticks.GetValueOrDefault();
            set
            {
                // Assigning 0 before any other value is swallowed by the getter-based check, so a
                // zero tick count is saved only after a non-zero one has been stored.
                if (next_update_ticks == value) return;
                __pbn__next_update_ticks = value;
                IsChanged = true;
                OnPropertyChanged("next_update_ticks");
            }
        }
        public bool ShouldSerializenext_update_ticks() => __pbn__next_update_ticks != null;
        public void Resetnext_update_ticks() => __pbn__next_update_ticks = null;
        private ulong? __pbn__next_update_ticks;
    }

    /// <summary>
    /// Pairs an array of sim_ids with one MannequinSimData outfit record.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class FashionMarketplaceSoldOutfits : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unlike the FixedSize id arrays in the other classes, these ulong ids use the default
        /// varint encoding, so this member's format differs from those and has to stay as it is to
        /// read existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public ulong[] sim_ids
        {
            get => this._sim_ids;
            set
            {
                if(Equals(this._sim_ids, value)) return;
                this._sim_ids = value;
                IsChanged = true;
                OnPropertyChanged("sim_ids");
            }
        }
        private ulong[] _sim_ids;

        [global::ProtoBuf.ProtoMember(2)]
        public MannequinSimData outfit_info_data
        {
            get => this._outfit_info_data;
            set
            {
                // outfit_info_data is compared with Equals. Replacing it with a different instance
                // marks the record changed, but edits made inside the current instance do not.
                if(Equals(this._outfit_info_data, value)) return;
                this._outfit_info_data = value;
                IsChanged = true;
                OnPropertyChanged("outfit_info_data");
            }
        }
        private MannequinSimData _outfit_info_data;
    }
}
