/*
 * Defines protobuf-net message types that hold saved gameplay state: camera placement,
 * neighborhood NPC population progress, and account-wide options, achievements, cheat flags and
 * notifications. Each scalar member sits in a nullable backing field, so "never set" is kept apart
 * from "set to the default". Its ShouldSerialize method then skips unset members when writing.
 * Every setter follows one pattern: return early if the value is unchanged, otherwise store it,
 * set IsChanged and raise OnPropertyChanged. Object members are held as references and compared
 * with Equals. The two get-only lists are filled in place, and changes to them bypass the change
 * tracking.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Network;
using Vector3 = EA.Draneto.Network.Vector3;

namespace EA.Draneto.Persistence
{
    /// <summary>
    /// Camera state saved with gameplay: what the camera follows, where the target and camera are,
    /// and the zone and household ids it belongs to.
    /// </summary>
    [ProtoContract]
    public class GameplayCameraData : ViewModelBase, IExtensible
    {
        #region IMPLICIT FIELDS
        /// <summary>
        /// A null value here means the member was never assigned; the getters turn null into 0 or
        /// false.
        /// </summary>
        private ulong? __pbn__target_id;
        private Vector3 __pbn__target_position;
        private Vector3 __pbn__camera_position;
        private bool? __pbn__follow_mode;
        private ulong? __pbn__zone_id;
        private ulong? __pbn__household_id;
        #endregion

        /// <summary>
        /// Holds fields read from the stream that this contract does not declare, so they are
        /// written back out unchanged.
        /// </summary>
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes the id as a fixed 8-byte value rather than a varint, so every id costs
        /// eight bytes whatever its size.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong target_id
        {
            get => __pbn__target_id.GetValueOrDefault();
            set
            {
                // The check compares against the getter, not the backing field. On a fresh object,
                // setting 0 returns early and the field stays null, so nothing is written. Setting
                // 5 and then 0 stores an explicit 0, which is written.
                if (target_id == value) return;
                __pbn__target_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_id));
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to emit field 1; only an explicitly assigned
        /// value is emitted.
        /// </summary>
        public bool ShouldSerializetarget_id() => __pbn__target_id.HasValue;
        /// <summary>
        /// Returns the member to "unset" without setting IsChanged or raising a change
        /// notification.
        /// </summary>
        public void Resettarget_id() => __pbn__target_id = null;

        [ProtoMember(2)]
        public Vector3 target_position
        {
            get => __pbn__target_position;
            set
            {
                // Whether equal positions count as unchanged depends on how Vector3 implements
                // Equals; a null position is stored as null and not written.
                if (Equals(__pbn__target_position, value)) return;
                __pbn__target_position = value;
                IsChanged = true;
                OnPropertyChanged(nameof(target_position));
            }
        }

        [ProtoMember(3)]
        public Vector3 camera_position
        {
            get => __pbn__camera_position;
            set
            {
                if (Equals(__pbn__camera_position, value)) return;
                __pbn__camera_position = value;
                IsChanged = true;
                OnPropertyChanged(nameof(camera_position));
            }
        }

        [ProtoMember(4)]
        public bool follow_mode
        {
            get => __pbn__follow_mode.GetValueOrDefault();
            set
            {
                // Assigning false to an unset flag is a no-op for the same reason as target_id, so
                // false is only saved after it replaces true.
                if (follow_mode == value) return;
                __pbn__follow_mode = value;
                IsChanged = true;
                OnPropertyChanged(nameof(follow_mode));
            }
        }
        public bool ShouldSerializefollow_mode() => __pbn__follow_mode.HasValue;
        public void Resetfollow_mode() => __pbn__follow_mode = null;

        [ProtoMember(5, DataFormat = DataFormat.FixedSize)]
        public ulong zone_id
        {
            get => __pbn__zone_id.GetValueOrDefault();
            set
            {
                if (zone_id == value) return;
                __pbn__zone_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(zone_id));
            }
        }
        public bool ShouldSerializezone_id() => __pbn__zone_id.HasValue;
        public void Resetzone_id() => __pbn__zone_id = null;

        [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get => __pbn__household_id.GetValueOrDefault();
            set
            {
                if (household_id == value) return;
                __pbn__household_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(household_id));
            }
        }
        public bool ShouldSerializehousehold_id() => __pbn__household_id.HasValue;
        public void Resethousehold_id() => __pbn__household_id = null;
    }

    /// <summary>
    /// Neighborhood-level state with one member that tracks how far NPC population has progressed.
    /// </summary>
    [ProtoContract]
    public class GameplayNeighborhoodData : ViewModelBase, IExtensible
    {
        #region IMPLICIT FIELDS
        /// <summary>
        /// The field is null until the state is first set, and the getter reports NOT_STARTED
        /// meanwhile.
        /// </summary>
        private GameplayNeighborhoodData.NpcPopulationState? __pbn__npc_population_state;
        #endregion

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        #region Nested type: NpcPopulationState
        /// <summary>
        /// These numbers are the values written to the stream, so renumbering them would misread
        /// existing saves.
        /// </summary>
        [ProtoContract]
        public enum NpcPopulationState
        {
            NOT_STARTED = 0,
            STARTED = 1,
            DIALOG_DISPLAYED = 2,
            COMPLETED = 3
        }
        #endregion
        /// <summary>
        /// The DefaultValue attribute matches the getter's fallback, so an unset state and
        /// NOT_STARTED read back identically.
        /// </summary>
        [ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(NpcPopulationState.NOT_STARTED)]
        public GameplayNeighborhoodData.NpcPopulationState npc_population_state
        {
            get => __pbn__npc_population_state ?? GameplayNeighborhoodData.NpcPopulationState.NOT_STARTED;
            set
            {
                if (npc_population_state == value) return;
                __pbn__npc_population_state = value;
                IsChanged = true;
                OnPropertyChanged(nameof(npc_population_state));
            }
        }
        public bool ShouldSerializenpc_population_state() => __pbn__npc_population_state.HasValue;
        public void Resetnpc_population_state() => __pbn__npc_population_state = null;
    }

    /// <summary>
    /// Account-wide data: achievement tracking, gameplay options, cheat flags and pending
    /// notifications.
    /// </summary>
    [ProtoContract]
    public class GameplayAccountData : ViewModelBase, IExtensible
    {
        #region IMPLICIT FIELDS
        private AccountEventDataTracker __pbn__achievement_data;
        private GameplayOptions __pbn__gameplay_options;
        private bool? __pbn__cheats_enabled;
        private bool? __pbn__cheats_ever_enabled;
        #endregion

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Wire numbers, not declaration order, identify members: options are field 2 and
        /// achievements field 1. Numbers 3 to 7 are not declared here, so data arriving under them
        /// lands in the extension object.
        /// </summary>
        [ProtoMember(2)]
        public GameplayOptions gameplay_options
        {
            get => __pbn__gameplay_options;
            set
            {
                // Equals is called with the property value and the new one, so replacing null with
                // null, or an object with itself, returns early.
                if (Equals(gameplay_options, value)) return;
                __pbn__gameplay_options = value;
                IsChanged = true;
                OnPropertyChanged(nameof(gameplay_options));
            }
        }
        [ProtoMember(1)]
        public AccountEventDataTracker achievement_data
        {
            get => __pbn__achievement_data;
            set
            {
                if (Equals(achievement_data, value)) return;
                __pbn__achievement_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(achievement_data));
            }
        }

        /// <summary>
        /// Both cheat flags read false until assigned. Like the other nullable members, they are
        /// only written once explicitly set.
        /// </summary>
        [ProtoMember(9)]
        public bool cheats_enabled
        {
            get => __pbn__cheats_enabled ?? false;
            set
            {
                if (this.cheats_enabled == value) return;
                __pbn__cheats_enabled = value;
                IsChanged = true;
                OnPropertyChanged(nameof(this.cheats_enabled));
            }
        }
        public bool ShouldSerializecheats_enabled() => __pbn__cheats_enabled.HasValue;
        public void Resetcheats_enabled() => __pbn__cheats_enabled = null;

        [ProtoMember(10)]
        public bool cheats_ever_enabled
        {
            get => __pbn__cheats_ever_enabled ?? false;
            set
            {
                if (this.cheats_ever_enabled == value) return;
                __pbn__cheats_ever_enabled = value;
                IsChanged = true;
                OnPropertyChanged(nameof(this.cheats_ever_enabled));
            }
        }
        public bool ShouldSerializecheats_ever_enabled() => __pbn__cheats_ever_enabled.HasValue;
        public void Resetcheats_ever_enabled() => __pbn__cheats_ever_enabled = null;

        /// <summary>
        /// The list has no setter, so deserialization adds entries to this instance. Adding or
        /// removing entries does not set IsChanged.
        /// </summary>
        [ProtoMember(8)]
        public List<UiDialogMessage> game_notification
        {
            get;
        } = new List<UiDialogMessage>();
    }

    /// <summary>
    /// Achievement progress: completed milestone and objective ids, an event data object and
    /// per-milestone completion counts.
    /// </summary>
    [ProtoContract]
    public class AccountEventDataTracker : ViewModelBase, IExtensible
    {
        #region IMPLICIT FIELDS
        private uint[] __pbn__milestones_completed;
        private uint[] __pbn__objectives_completed;
        private EventDataObject __pbn__data;
        #endregion

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint[] milestones_completed
        {
            get => __pbn__milestones_completed;
            set
            {
                // Arrays do not override Equals, so this is a reference check. A new array with
                // the same ids still counts as a change, while editing the stored array in place
                // does not.
                if (Equals(__pbn__milestones_completed, value)) return;
                __pbn__milestones_completed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(milestones_completed));
            }
        }

        [ProtoMember(2)]
        public uint[] objectives_completed
        {
            get => __pbn__objectives_completed;
            set
            {
                if (Equals(__pbn__objectives_completed, value)) return;
                __pbn__objectives_completed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(objectives_completed));
            }
        }

        [ProtoMember(3)]
        public EventDataObject data
        {
            get => __pbn__data;
            set
            {
                if (Equals(__pbn__data, value)) return;
                __pbn__data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(data));
            }
        }

        /// <summary>
        /// Filled in place like game_notification; entries changed here never set IsChanged.
        /// </summary>
        [ProtoMember(4)]
        public List<MilestoneCompletionCount> milestone_completion_counts
        {
            get;
        } = new List<MilestoneCompletionCount>();
    }
}
