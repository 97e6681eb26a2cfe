/*
 * Protobuf-net message contracts for goal and aspiration updates and satisfaction rewards, which
 * double as view models through ViewModelBase. Every setter returns early when the new value
 * equals the current one; otherwise it stores the value, sets IsChanged and raises
 * OnPropertyChanged with the property name. Optional scalars keep a nullable backing field, so the
 * getter yields a fallback when the field is unset. Each ShouldSerialize method tells the
 * serializer whether to write its field, and each Reset method clears it. SatisfactionRewards
 * carries a list of SatisfactionReward messages.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    /// <summary>
    /// Message for adding, removing or updating one timed aspiration; update_type says which, and
    /// the other fields are optional apart from the objectives array.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class TimedAspirationUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Keeps wire fields that have no ProtoMember here, so they survive a read and rewrite;
        /// GetExtensionObject creates this store only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required field in a plain backing field with no ShouldSerialize method, so it is always
        /// written; a new message starts at ADD because ADD is 0.
        /// </summary>
        private TimedAspirationUpdate.UpdateType _update_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public TimedAspirationUpdate.UpdateType update_type
        {
            get => _update_type;
            set { if (_update_type == value) return; _update_type = value; IsChanged = true; OnPropertyChanged(nameof(update_type)); }
        }
        /// <summary>
        /// Null means absent on the wire; the getter turns null into 0.
        /// </summary>
        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            // The comparison goes through the getter, so assigning 0 to an unset sim_id returns
            // early and the field stays absent (ShouldSerializesim_id stays false); any nonzero
            // value marks it present.
            set { if (sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged(nameof(sim_id)); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        /// <summary>
        /// Reset sets neither IsChanged nor OnPropertyChanged, so bound views aren't told that the
        /// getter now yields 0.
        /// </summary>
        public void Resetsim_id() => __pbn__sim_id = null;

        private ulong? __pbn__timed_aspiration_id;
        [global::ProtoBuf.ProtoMember(3)]
        public ulong timed_aspiration_id
        {
            get => __pbn__timed_aspiration_id ?? default;
            set { if (timed_aspiration_id == value) return; __pbn__timed_aspiration_id = value; IsChanged = true; OnPropertyChanged(nameof(timed_aspiration_id)); }
        }
        public bool ShouldSerializetimed_aspiration_id() => __pbn__timed_aspiration_id != null;
        public void Resettimed_aspiration_id() => __pbn__timed_aspiration_id = null;

        private ulong? __pbn__timed_aspiration_end_time;
        [global::ProtoBuf.ProtoMember(4)]
        public ulong timed_aspiration_end_time
        {
            get => __pbn__timed_aspiration_end_time ?? default;
            // As with sim_id, assigning 0 while unset leaves the end time absent rather than
            // sending an explicit 0.
            set { if (timed_aspiration_end_time == value) return; __pbn__timed_aspiration_end_time = value; IsChanged = true; OnPropertyChanged(nameof(timed_aspiration_end_time)); }
        }
        public bool ShouldSerializetimed_aspiration_end_time() => __pbn__timed_aspiration_end_time != null;
        public void Resettimed_aspiration_end_time() => __pbn__timed_aspiration_end_time = null;

        private ulong? __pbn__timed_aspiration_type;
        [global::ProtoBuf.ProtoMember(5)]
        public ulong timed_aspiration_type
        {
            get => __pbn__timed_aspiration_type ?? default;
            set { if (timed_aspiration_type == value) return; __pbn__timed_aspiration_type = value; IsChanged = true; OnPropertyChanged(nameof(timed_aspiration_type)); }
        }
        public bool ShouldSerializetimed_aspiration_type() => __pbn__timed_aspiration_type != null;
        public void Resettimed_aspiration_type() => __pbn__timed_aspiration_type = null;

        /// <summary>
        /// Arrays have no presence flag or Reset method; the getter returns the stored reference,
        /// null included.
        /// </summary>
        private ulong[] _objectives;
        [global::ProtoBuf.ProtoMember(6)]
        public ulong[] objectives
        {
            get => _objectives;
            // object.Equals on arrays compares references, so writing into the current array or
            // assigning the same instance raises nothing, while a new array with equal contents
            // does notify.
            set { if (object.Equals(_objectives, value)) return; _objectives = value; IsChanged = true; OnPropertyChanged(nameof(objectives)); }
        }

        [global::ProtoBuf.ProtoContract()]
        public enum UpdateType
        {
            /// <summary>
            /// Member values are the numbers carried on the wire, so reordering or renumbering them
            /// changes how existing messages decode.
            /// </summary>
            ADD = 0,
            REMOVE = 1,
            OBJECTIVE_UPDATE = 2,
        }

    }

    /// <summary>
    /// Status message carrying a sim id, several goal arrays and a cheats flag; the arrays are
    /// independent fields, and nothing here checks that their lengths agree.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class GoalsStatusUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set { if (sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged(nameof(sim_id)); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private ulong[] _goals_updated;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] goals_updated
        {
            get => _goals_updated;
            // Notification and equality follow the same reference rule as objectives; this holds
            // for each array property in this class.
            set { if (object.Equals(_goals_updated, value)) return; _goals_updated = value; IsChanged = true; OnPropertyChanged(nameof(goals_updated)); }
        }

        private long[] _goal_values;
        [global::ProtoBuf.ProtoMember(3)]
        public long[] goal_values
        {
            get => _goal_values;
            set { if (object.Equals(_goal_values, value)) return; _goal_values = value; IsChanged = true; OnPropertyChanged(nameof(goal_values)); }
        }

        private long[] _goal_objectives;
        [global::ProtoBuf.ProtoMember(4)]
        public long[] goal_objectives
        {
            get => _goal_objectives;
            set { if (object.Equals(_goal_objectives, value)) return; _goal_objectives = value; IsChanged = true; OnPropertyChanged(nameof(goal_objectives)); }
        }

        private bool[] _goals_that_are_money;
        [global::ProtoBuf.ProtoMember(5)]
        public bool[] goals_that_are_money
        {
            get => _goals_that_are_money;
            set { if (object.Equals(_goals_that_are_money, value)) return; _goals_that_are_money = value; IsChanged = true; OnPropertyChanged(nameof(goals_that_are_money)); }
        }

        /// <summary>
        /// Unset and false read the same through the getter; setting false on an unset field
        /// returns early, so false is only sent after some earlier assignment of true.
        /// </summary>
        private bool? __pbn__cheats_used;
        [global::ProtoBuf.ProtoMember(6)]
        public bool cheats_used
        {
            get => __pbn__cheats_used ?? default;
            set { if (cheats_used == value) return; __pbn__cheats_used = value; IsChanged = true; OnPropertyChanged(nameof(cheats_used)); }
        }
        public bool ShouldSerializecheats_used() => __pbn__cheats_used != null;
        /// <summary>
        /// Clearing cheats_used raises no change notification, even when the getter's result flips
        /// from true to false.
        /// </summary>
        public void Resetcheats_used() => __pbn__cheats_used = null;

        private bool[] _goals_that_show_progress;
        [global::ProtoBuf.ProtoMember(7)]
        public bool[] goals_that_show_progress
        {
            get => _goals_that_show_progress;
            set { if (object.Equals(_goals_that_show_progress, value)) return; _goals_that_show_progress = value; IsChanged = true; OnPropertyChanged(nameof(goals_that_show_progress)); }
        }
    }

    /// <summary>
    /// Small message naming one selected aspiration for one sim; both fields are optional.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SelectedAspirationUpdate : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set { if (sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged(nameof(sim_id)); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;

        private ulong? __pbn__aspiration_selected;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong aspiration_selected
        {
            get => __pbn__aspiration_selected ?? default;
            // Assigning 0 to an unset aspiration_selected leaves it absent, so a receiver cannot
            // tell that assignment from no assignment.
            set { if (aspiration_selected == value) return; __pbn__aspiration_selected = value; IsChanged = true; OnPropertyChanged(nameof(aspiration_selected)); }
        }
        public bool ShouldSerializeaspiration_selected() => __pbn__aspiration_selected != null;
        public void Resetaspiration_selected() => __pbn__aspiration_selected = null;
    }

    /// <summary>
    /// One reward entry: a required id plus optional cost, flags, type and an unavailable tooltip.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SatisfactionReward : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// reward_id is always written, even when 0, since it has no ShouldSerialize method.
        /// </summary>
        private ulong _reward_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong reward_id
        {
            get => _reward_id;
            set { if (_reward_id == value) return; _reward_id = value; IsChanged = true; OnPropertyChanged(nameof(reward_id)); }
        }
        private uint? __pbn__cost;
        [global::ProtoBuf.ProtoMember(2)]
        public uint cost
        {
            get => __pbn__cost ?? default;
            // cost is unsigned, so it cannot hold a negative amount; 0 on an unset field stays
            // absent.
            set { if (cost == value) return; __pbn__cost = value; IsChanged = true; OnPropertyChanged(nameof(cost)); }
        }
        public bool ShouldSerializecost() => __pbn__cost != null;
        public void Resetcost() => __pbn__cost = null;

        private bool? __pbn__affordable;
        [global::ProtoBuf.ProtoMember(3)]
        public bool affordable
        {
            get => __pbn__affordable ?? default;
            // affordable and available both read false when unset, and assigning false while unset
            // keeps them absent.
            set { if (affordable == value) return; __pbn__affordable = value; IsChanged = true; OnPropertyChanged(nameof(affordable)); }
        }
        public bool ShouldSerializeaffordable() => __pbn__affordable != null;
        public void Resetaffordable() => __pbn__affordable = null;

        private bool? __pbn__available;
        [global::ProtoBuf.ProtoMember(4)]
        public bool available
        {
            get => __pbn__available ?? default;
            set { if (available == value) return; __pbn__available = value; IsChanged = true; OnPropertyChanged(nameof(available)); }
        }
        public bool ShouldSerializeavailable() => __pbn__available != null;
        public void Resetavailable() => __pbn__available = null;

        /// <summary>
        /// The getter falls back to MONEY, matching the DefaultValue attribute, so an unset type
        /// and MONEY read the same.
        /// </summary>
        private SatisfactionReward.REWARD_TYPE? __pbn__type;
        [global::ProtoBuf.ProtoMember(5), global::System.ComponentModel.DefaultValue(SatisfactionReward.REWARD_TYPE.MONEY)]
        public SatisfactionReward.REWARD_TYPE type
        {
            get => __pbn__type ?? SatisfactionReward.REWARD_TYPE.MONEY;
            // Example: on a new reward, type = MONEY compares equal to the fallback and returns,
            // leaving ShouldSerializetype false; type = BUFF stores 1 and marks it present.
            set { if (type == value) return; __pbn__type = value; IsChanged = true; OnPropertyChanged(nameof(type)); }
        }
        public bool ShouldSerializetype() => __pbn__type != null;
        public void Resettype() => __pbn__type = null;

        /// <summary>
        /// Reference-typed message field; a null tooltip is simply not written.
        /// </summary>
        private LocalizedString _unavailable_tooltip;
        [global::ProtoBuf.ProtoMember(6)]
        public LocalizedString unavailable_tooltip
        {
            get => _unavailable_tooltip;
            // Equality here depends on whatever Equals LocalizedString defines; without an
            // override it is reference equality, as with the arrays.
            set { if (object.Equals(_unavailable_tooltip, value)) return; _unavailable_tooltip = value; IsChanged = true; OnPropertyChanged(nameof(unavailable_tooltip)); }
        }

        [global::ProtoBuf.ProtoContract()]
        public enum REWARD_TYPE
        {
            /// <summary>
            /// MONEY is 0 as well as the declared default, so a type field that is missing on the
            /// wire decodes to MONEY.
            /// </summary>
            MONEY = 0,
            BUFF = 1,
            OBJECT = 2,
            TRAIT = 3,
            CASPART = 4,
        }

    }

    /// <summary>
    /// Wrapper pairing a required sim id with a list of reward entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SatisfactionRewards : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Unlike the other sim_id fields, this one is required and has no nullable backing, so 0
        /// is written too.
        /// </summary>
        private ulong _sim_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => _sim_id;
            set { if (_sim_id == value) return; _sim_id = value; IsChanged = true; OnPropertyChanged(nameof(sim_id)); }
        }
        /// <summary>
        /// The list is created once and never replaced; reading a message appends to it. Adding,
        /// removing or editing entries sets no IsChanged and raises no property change on this
        /// object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<SatisfactionReward> rewards { get; } = new System.Collections.Generic.List<SatisfactionReward>();
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
