/*
 * Defines career, sleep, travel, aspiration and filter-effect messages as protobuf contracts. Each
 * message is also a view model whose setters set IsChanged and raise a named notification only on
 * a real change. Two member styles recur. Members marked IsRequired keep a plain backing field and
 * are written on every serialization. Optional value members keep a nullable field, paired with
 * ShouldSerialize and Reset methods, to track whether a value was ever set. EndOfWorkday nests an
 * EndOfWorkdayPromotion, which nests a SetCareer, so one decoded message can carry a whole
 * promotion payload.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Both members are marked IsRequired, so this message has no ShouldSerialize or Reset methods;
    /// presence is shown only by a reference being non-null.
    /// </summary>
    [ProtoContract]
    public class EndOfWorkdayPromotion : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString __pbn__text;
        private SetCareer __pbn__career;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public LocalizedString text
        {
            get => __pbn__text;
            set
            {
                // object.Equals makes a null-to-null assignment a no-op; other values are compared
                // with LocalizedString's own Equals.
                if (Equals(__pbn__text, value))
                {
                    return;
                }
                __pbn__text = value;
                IsChanged = true;
                OnPropertyChanged("text");
            }
        }

        /// <summary>
        /// career holds a whole nested SetCareer message. Changes made inside that object do not
        /// pass through this setter, so they do not set IsChanged here; only replacing the
        /// reference does.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public SetCareer career
        {
            get => __pbn__career;
            set
            {
                if (Equals(__pbn__career, value))
                {
                    return;
                }
                __pbn__career = value;
                IsChanged = true;
                OnPropertyChanged("career");
            }
        }
    }

    /// <summary>
    /// Summarises one workday with four required members and two optional ones. The required
    /// members have no presence tracking and are written even when they hold 0.
    /// paid_time_off_earned tracks presence through a nullable field, and promotion is simply null
    /// when there is none.
    /// </summary>
    [ProtoContract]
    public class EndOfWorkday : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// A plain ulong rather than a nullable one, because the member is required: a new instance
        /// reads 0 and serializes that 0.
        /// </summary>
        private ulong __pbn__career_uid;
        private LocalizedString __pbn__score_text;
        private ResourceKey __pbn__level_icon;
        private uint __pbn__money_earned;
        private uint? __pbn__paid_time_off_earned;
        private EndOfWorkdayPromotion __pbn__promotion;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong career_uid
        {
            get => __pbn__career_uid;
            set
            {
                // Compares the field directly, since there is no absent state to hide behind the
                // getter.
                if (__pbn__career_uid == value)
                {
                    return;
                }
                __pbn__career_uid = value;
                IsChanged = true;
                OnPropertyChanged("career_uid");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public LocalizedString score_text
        {
            get => __pbn__score_text;
            set
            {
                if (Equals(__pbn__score_text, value))
                {
                    return;
                }
                __pbn__score_text = value;
                IsChanged = true;
                OnPropertyChanged("score_text");
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public ResourceKey level_icon
        {
            get => __pbn__level_icon;
            set
            {
                if (Equals(__pbn__level_icon, value))
                {
                    return;
                }
                __pbn__level_icon = value;
                IsChanged = true;
                OnPropertyChanged("level_icon");
            }
        }

        /// <summary>
        /// uint limits the amount to 0 through 4,294,967,295. It is written as a varint, so 100
        /// takes one byte and 300 takes two.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public uint money_earned
        {
            get => __pbn__money_earned;
            set
            {
                if (__pbn__money_earned == value)
                {
                    return;
                }
                __pbn__money_earned = value;
                IsChanged = true;
                OnPropertyChanged("money_earned");
            }
        }

        /// <summary>
        /// Optional: the getter reports 0 while the field is unset. Assigning 0 to a fresh instance
        /// matches that 0 and is ignored, so the field stays unset and is not written.
        /// </summary>
        [ProtoMember(5)]
        public uint paid_time_off_earned
        {
            get => __pbn__paid_time_off_earned.GetValueOrDefault();
            set
            {
                if (paid_time_off_earned == value)
                {
                    return;
                }
                __pbn__paid_time_off_earned = value;
                IsChanged = true;
                OnPropertyChanged("paid_time_off_earned");
            }
        }

        public bool ShouldSerializepaid_time_off_earned() => __pbn__paid_time_off_earned != null;

        /// <summary>
        /// Makes the field absent again without touching IsChanged or raising a notification, so
        /// bound views keep showing the old value.
        /// </summary>
        public void Resetpaid_time_off_earned()
        {
            __pbn__paid_time_off_earned = null;
        }

        /// <summary>
        /// Optional nested message; null means no promotion, and nothing is written for member 6.
        /// </summary>
        [ProtoMember(6)]
        public EndOfWorkdayPromotion promotion
        {
            get => __pbn__promotion;
            set
            {
                if (Equals(__pbn__promotion, value))
                {
                    return;
                }
                __pbn__promotion = value;
                IsChanged = true;
                OnPropertyChanged("promotion");
            }
        }
    }

    /// <summary>
    /// Holds a single required flag, so false is written explicitly instead of being left out.
    /// </summary>
    [ProtoContract]
    public class SetSimSleep : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private bool __pbn__sleep;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public bool sleep
        {
            get => __pbn__sleep;
            set
            {
                if (__pbn__sleep == value)
                {
                    return;
                }
                __pbn__sleep = value;
                IsChanged = true;
                OnPropertyChanged("sleep");
            }
        }
    }

    /// <summary>
    /// Carries four optional identifiers, each with its own presence flag. A sender can set any
    /// subset of them, and only the members that were set are written.
    /// </summary>
    [ProtoContract]
    public class TravelSwitchToZone : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_to_visit_id;
        private ulong? __pbn__household_to_control_id;
        private ulong? __pbn__zone_id;
        /// <summary>
        /// world_id is 32-bit while zone_id is 64-bit, so world_id holds values only up to
        /// 4,294,967,295.
        /// </summary>
        private uint? __pbn__world_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong sim_to_visit_id
        {
            get => __pbn__sim_to_visit_id.GetValueOrDefault();
            set
            {
                // On a fresh instance, assigning 5 compares the getter's 0 with 5, stores 5, sets
                // IsChanged and notifies. Assigning 0 instead does none of these, and the member
                // stays absent.
                if (sim_to_visit_id == value)
                {
                    return;
                }
                __pbn__sim_to_visit_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_to_visit_id");
            }
        }

        public bool ShouldSerializesim_to_visit_id() => __pbn__sim_to_visit_id != null;

        public void Resetsim_to_visit_id()
        {
            __pbn__sim_to_visit_id = null;
        }

        [ProtoMember(2)]
        public ulong household_to_control_id
        {
            get => __pbn__household_to_control_id.GetValueOrDefault();
            set
            {
                if (household_to_control_id == value)
                {
                    return;
                }
                __pbn__household_to_control_id = value;
                IsChanged = true;
                OnPropertyChanged("household_to_control_id");
            }
        }

        public bool ShouldSerializehousehold_to_control_id() => __pbn__household_to_control_id != null;

        public void Resethousehold_to_control_id()
        {
            __pbn__household_to_control_id = null;
        }

        [ProtoMember(3)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set
            {
                if (zone_id == value)
                {
                    return;
                }
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged("zone_id");
            }
        }

        public bool ShouldSerializezone_id() => __pbn__zone_id != null;

        public void Resetzone_id()
        {
            __pbn__zone_id = null;
        }

        [ProtoMember(4)]
        public uint world_id
        {
            get => __pbn__world_id.GetValueOrDefault();
            set
            {
                if (world_id == value)
                {
                    return;
                }
                __pbn__world_id = value;
                IsChanged = true;
                OnPropertyChanged("world_id");
            }
        }

        public bool ShouldSerializeworld_id() => __pbn__world_id != null;

        public void Resetworld_id()
        {
            __pbn__world_id = null;
        }
    }

    /// <summary>
    /// Uses the same optional four-member layout as TravelSwitchToZone, with field numbers 1 to 4
    /// in the same order and the same 64-bit and 32-bit split.
    /// </summary>
    [ProtoContract]
    public class TravelBringToZone : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_to_bring_id;
        private ulong? __pbn__household_id;
        private ulong? __pbn__zone_id;
        private uint? __pbn__world_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong sim_to_bring_id
        {
            get => __pbn__sim_to_bring_id.GetValueOrDefault();
            set
            {
                // As in the other optional setters, an unset field and an explicit 0 look the same
                // here, so 0 cannot be stored until the field holds something else.
                if (sim_to_bring_id == value)
                {
                    return;
                }
                __pbn__sim_to_bring_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_to_bring_id");
            }
        }

        public bool ShouldSerializesim_to_bring_id() => __pbn__sim_to_bring_id != null;

        public void Resetsim_to_bring_id()
        {
            __pbn__sim_to_bring_id = null;
        }

        [ProtoMember(2)]
        public ulong household_id
        {
            get => __pbn__household_id.GetValueOrDefault();
            set
            {
                if (household_id == value)
                {
                    return;
                }
                __pbn__household_id = value;
                IsChanged = true;
                OnPropertyChanged("household_id");
            }
        }

        public bool ShouldSerializehousehold_id() => __pbn__household_id != null;

        /// <summary>
        /// Returns household_id to absent so ShouldSerializehousehold_id reports false; the getter
        /// then reads 0 again.
        /// </summary>
        public void Resethousehold_id()
        {
            __pbn__household_id = null;
        }

        [ProtoMember(3)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set
            {
                if (zone_id == value)
                {
                    return;
                }
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged("zone_id");
            }
        }

        public bool ShouldSerializezone_id() => __pbn__zone_id != null;

        public void Resetzone_id()
        {
            __pbn__zone_id = null;
        }

        [ProtoMember(4)]
        public uint world_id
        {
            get => __pbn__world_id.GetValueOrDefault();
            set
            {
                if (world_id == value)
                {
                    return;
                }
                __pbn__world_id = value;
                IsChanged = true;
                OnPropertyChanged("world_id");
            }
        }

        public bool ShouldSerializeworld_id() => __pbn__world_id != null;

        public void Resetworld_id()
        {
            __pbn__world_id = null;
        }
    }

    /// <summary>
    /// Two optional identifiers. An instance with neither set serializes to no fields beyond any
    /// retained extension data.
    /// </summary>
    [ProtoContract]
    public class TravelLiveToNhdToLive : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__sim_to_control_id;
        private ulong? __pbn__household_to_control_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong sim_to_control_id
        {
            get => __pbn__sim_to_control_id.GetValueOrDefault();
            set
            {
                if (sim_to_control_id == value)
                {
                    return;
                }
                __pbn__sim_to_control_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_to_control_id");
            }
        }

        public bool ShouldSerializesim_to_control_id() => __pbn__sim_to_control_id != null;

        public void Resetsim_to_control_id()
        {
            __pbn__sim_to_control_id = null;
        }

        [ProtoMember(2)]
        public ulong household_to_control_id
        {
            get => __pbn__household_to_control_id.GetValueOrDefault();
            set
            {
                if (household_to_control_id == value)
                {
                    return;
                }
                __pbn__household_to_control_id = value;
                IsChanged = true;
                OnPropertyChanged("household_to_control_id");
            }
        }

        public bool ShouldSerializehousehold_to_control_id() => __pbn__household_to_control_id != null;

        public void Resethousehold_to_control_id()
        {
            __pbn__household_to_control_id = null;
        }
    }

    /// <summary>
    /// Holds one optional aspiration identifier. Through the property an absent value and 0 look
    /// alike, so callers that must tell them apart use ShouldSerializeaspiration_id.
    /// </summary>
    [ProtoContract]
    public class SetPrimaryAspiration : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__aspiration_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong aspiration_id
        {
            get => __pbn__aspiration_id.GetValueOrDefault();
            set
            {
                if (aspiration_id == value)
                {
                    return;
                }
                __pbn__aspiration_id = value;
                IsChanged = true;
                OnPropertyChanged("aspiration_id");
            }
        }

        public bool ShouldSerializeaspiration_id() => __pbn__aspiration_id != null;

        public void Resetaspiration_id()
        {
            __pbn__aspiration_id = null;
        }
    }

    /// <summary>
    /// Holds one optional 32-bit value, written as a varint only when it was set.
    /// </summary>
    [ProtoContract]
    public class SetSimGameplayFilterFx : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__sim_filter_fx;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint sim_filter_fx
        {
            get => __pbn__sim_filter_fx.GetValueOrDefault();
            set
            {
                if (sim_filter_fx == value)
                {
                    return;
                }
                __pbn__sim_filter_fx = value;
                IsChanged = true;
                OnPropertyChanged("sim_filter_fx");
            }
        }

        public bool ShouldSerializesim_filter_fx() => __pbn__sim_filter_fx != null;

        /// <summary>
        /// Clears the value to absent, after which the getter reads 0 and the member is left out of
        /// the next serialization.
        /// </summary>
        public void Resetsim_filter_fx()
        {
            __pbn__sim_filter_fx = null;
        }
    }
}
