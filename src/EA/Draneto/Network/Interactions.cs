/*
 * Defines protobuf-net message contracts for interaction events sent over the network, and each
 * one is also a view model that reports its own edits. Every property setter has the same shape:
 * it returns early when the new value equals the current one, otherwise it stores the value, sets
 * the inherited IsChanged flag and raises OnPropertyChanged with the property name. Required
 * scalar fields use plain backing fields and are always written. Optional scalars use nullable
 * backing fields whose HasValue drives the ShouldSerialize methods protobuf-net consults, so an
 * unset field is left off the wire. CraftingLiabilityUpdate nests an InteractionLiabilityUpdate as
 * its required first field.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class InteractionOutcome : ViewModelBase, IExtensible
    {

        /// <summary>
        /// Wire values for the outcome. NEUTRAL is 0, so a newly constructed InteractionOutcome
        /// reports NEUTRAL until result is set.
        /// </summary>
        [ProtoContract]
        public enum Result
        {
            NEUTRAL = 0,
            NEGATIVE = 1,
            POSITIVE = 2
        }

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so protobuf-net
        /// writes them back out on re-serialisation instead of dropping them.
        /// </summary>
        private IExtension __pbn__extensionData;

        private ulong __pbn__sim_id;

        private InteractionOutcome.Result __pbn__result;

        private LocalizedString __pbn__display_message;

        /// <summary>
        /// Explicit IExtensible implementation called by protobuf-net. With createIfMissing false
        /// it returns null when no unknown fields were read; with true it creates the holder on
        /// first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when it holds 0. Tag numbers are the wire
        /// identity of each field, so renumbering breaks any peer still using the old numbers.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get
            {
                return __pbn__sim_id;
            }
            set
            {
                // The early return stops IsChanged and the notification from firing when a caller
                // assigns the value already held. For example, writing 5 over 5 leaves IsChanged
                // untouched.
                if (__pbn__sim_id == value) return; 
                __pbn__sim_id = value;
                IsChanged = true;
                // The name is a plain string that the compiler does not check, so renaming the
                // property means changing this literal by hand.
                OnPropertyChanged("sim_id");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public InteractionOutcome.Result result
        {
            get
            {
                return __pbn__result;
            }
            set
            {
                if (__pbn__result == value) return;
                __pbn__result = value;
                IsChanged = true;
                OnPropertyChanged("result");
            }
        }

        /// <summary>
        /// Optional reference field with no ShouldSerialize method. object.Equals treats two nulls
        /// as equal and otherwise uses whatever Equals LocalizedString defines.
        /// </summary>
        [ProtoMember(3)]
        public LocalizedString display_message
        {
            get
            {
                return __pbn__display_message;
            }
            set
            {
                if (object.Equals(__pbn__display_message, value)) return; 
                __pbn__display_message = value;
                IsChanged = true;
                OnPropertyChanged("display_message");
            }
        }

    }


    /// <summary>
    /// Carries only the required sim id. InteractionEnd below has the identical wire layout, so the
    /// two can be told apart only by the type the reader deserialises into, not by their bytes.
    /// </summary>
    [ProtoContract]
    public class InteractionStart : ViewModelBase,IExtensible
    {
        private IExtension __pbn__extensionData;

        private ulong __pbn__sim_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get
            {
                return __pbn__sim_id;
            }
            set
            {
                if (__pbn__sim_id == value) return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

    }


    [ProtoContract]
    public class InteractionEnd:ViewModelBase,IExtensible
    {
        private IExtension __pbn__extensionData;

        private ulong __pbn__sim_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get
            {
                return __pbn__sim_id;
            }
            set
            {
                if (__pbn__sim_id == value) return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

    }


    [ProtoContract]
    public class InteractionTurnStart : ViewModelBase, IExtensible
    {

        private IExtension __pbn__extensionData;

        /// <summary>
        /// Repeated field; a null array writes no ids.
        /// </summary>
        private ulong[] __pbn__sim_ids;

        private ulong __pbn__social_group;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong[] sim_ids
        {
            get
            {
                return __pbn__sim_ids;
            }
            set
            {
                // object.Equals compares arrays by reference. Assigning a new array with the same
                // ids still counts as a change, while editing elements of the current array in
                // place raises no notification and leaves IsChanged alone.
                if (object.Equals(__pbn__sim_ids, value)) return;
                __pbn__sim_ids = value;
                IsChanged = true;
                OnPropertyChanged("sim_ids");
            }
        }

        /// <summary>
        /// Required, so 0 is written as well.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public ulong social_group
        {
            get
            {
                return __pbn__social_group;
            }
            set
            {
                if (__pbn__social_group == value) return;
                __pbn__social_group = value;
                IsChanged = true;
                OnPropertyChanged("social_group");
            }
        }

    }

    [ProtoContract]
    public class InteractionLiabilityUpdate : ViewModelBase, IExtensible
    {

        /// <summary>
        /// The only member is 1 and there is no 0 member, so the backing field below is seeded
        /// explicitly.
        /// </summary>
        [ProtoContract]
        public enum LiabilityType
        {
            CRAFTING_QUALITY = 1
        }

        private IExtension __pbn__extensionData;

        /// <summary>
        /// Seeded with CRAFTING_QUALITY so the required type field is written as 1 rather than 0, a
        /// value no member of LiabilityType names.
        /// </summary>
        private InteractionLiabilityUpdate.LiabilityType __pbn__type = InteractionLiabilityUpdate.LiabilityType.CRAFTING_QUALITY;

        private ulong __pbn__sim_id;

        private bool __pbn__liabilty_release;

        /// <summary>
        /// Optional scalars from here on use nullable backing fields, where null means absent from
        /// the message. The public getter returns 0 for an absent field, so callers can tell absent
        /// from zero only through the ShouldSerialize method.
        /// </summary>
        private ulong? __pbn__skill_id;

        private uint? __pbn__skill_points;

        private LocalizedString __pbn__crafting_item_name;

        private int? __pbn__crafting_quality;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public InteractionLiabilityUpdate.LiabilityType type
        {
            get
            {
                return __pbn__type;
            }
            set
            {
                if (__pbn__type == value) return;
                __pbn__type = value;
                IsChanged = true;
                OnPropertyChanged("type");
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong sim_id
        {
            get
            {
                return __pbn__sim_id;
            }
            set
            {
                if (__pbn__sim_id == value) return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public bool liabilty_release
        {
            get
            {
                return __pbn__liabilty_release;
            }
            set
            {
                if (__pbn__liabilty_release == value) return;
                __pbn__liabilty_release = value;
                IsChanged = true;
                OnPropertyChanged("liabilty_release");
            }
        }

        [ProtoMember(4)]
        public ulong skill_id
        {
            get
            {
                return __pbn__skill_id.GetValueOrDefault();
            }
            set
            {
                // Compares against the getter, not the nullable field. On an unset field,
                // assigning 0 matches the default 0 and returns early, so the field stays null,
                // ShouldSerializeskill_id stays false and nothing is written. Assigning 7 stores
                // it and makes the field present.
                if (skill_id == value) return;
                __pbn__skill_id = value;
                IsChanged = true;
                OnPropertyChanged("skill_id");
            }
        }

        /// <summary>
        /// protobuf-net finds this by its name and calls it before writing tag 4. It returns true
        /// only once a value has been set or read from the wire.
        /// </summary>
        public bool ShouldSerializeskill_id()
        {
            return __pbn__skill_id.HasValue;
        }

        /// <summary>
        /// Clears presence so tag 4 is omitted. It neither sets IsChanged nor raises a
        /// notification, even though skill_id now reads 0.
        /// </summary>
        public void Resetskill_id()
        {
            __pbn__skill_id = null;
        }

        /// <summary>
        /// Follows the same presence rules as skill_id.
        /// </summary>
        [ProtoMember(5)]
        public uint skill_points
        {
            get
            {
                return __pbn__skill_points.GetValueOrDefault();
            }
            set
            {
                if (skill_points == value) return;
                __pbn__skill_points = value;
                IsChanged = true;
                OnPropertyChanged("skill_points");
            }
        }

        public bool ShouldSerializeskill_points()
        {
            return __pbn__skill_points.HasValue;
        }

        public void Resetskill_points()
        {
            __pbn__skill_points = null;
        }

        [ProtoMember(6)]
        public LocalizedString crafting_item_name
        {
            get
            {
                return __pbn__crafting_item_name;
            }
            set
            {
                if (object.Equals(__pbn__crafting_item_name, value)) return;
                __pbn__crafting_item_name = value;
                IsChanged = true;
                OnPropertyChanged("crafting_item_name");
            }
        }

        /// <summary>
        /// Signed here, while CraftingLiabilityUpdate.crafting_quality is unsigned, so copying a
        /// negative value across needs an explicit cast and range check.
        /// </summary>
        [ProtoMember(7)]
        public int crafting_quality
        {
            get
            {
                return __pbn__crafting_quality.GetValueOrDefault();
            }
            set
            {
                if (crafting_quality == value) return;
                __pbn__crafting_quality = value;
                IsChanged = true;
                OnPropertyChanged("crafting_quality");
            }
        }

        public bool ShouldSerializecrafting_quality()
        {
            return __pbn__crafting_quality.HasValue;
        }

        public void Resetcrafting_quality()
        {
            __pbn__crafting_quality = null;
        }
    }

    /// <summary>
    /// Extends a liability update with crafting progress. The shared fields live in the nested
    /// core_data message under tag 1, and the crafting details follow as optional tags 2 to 9.
    /// </summary>
    [ProtoContract]
    public class CraftingLiabilityUpdate : ViewModelBase, IExtensible
    {

        private IExtension __pbn__extensionData;

        private InteractionLiabilityUpdate __pbn__core_data;

        private LocalizedString __pbn__crafting_item_name;

        private uint? __pbn__crafting_quality;

        private LocalizedString __pbn__phase_name;

        private uint? __pbn__phase_index;

        private uint? __pbn__total_phases;

        private uint? __pbn__turn_index;

        private uint? __pbn__total_turns;

        private int? __pbn__quality_statistic_value;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Required nested message. Edits to properties of the object held here go through that
        /// object's own setters and do not mark this wrapper as changed.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public InteractionLiabilityUpdate core_data
        {
            get
            {
                return __pbn__core_data;
            }
            set
            {
                // object.Equals uses whatever Equals InteractionLiabilityUpdate has, and null to
                // null counts as no change.
                if (object.Equals(__pbn__core_data, value)) return;
                __pbn__core_data = value;
                IsChanged = true;
                OnPropertyChanged("core_data");
            }
        }

        [ProtoMember(2)]
        public LocalizedString crafting_item_name
        {
            get
            {
                return __pbn__crafting_item_name;
            }
            set
            {
                if (object.Equals(__pbn__crafting_item_name, value)) return;
                __pbn__crafting_item_name = value;
                IsChanged = true;
                OnPropertyChanged("crafting_item_name");
            }
        }

        [ProtoMember(3)]
        public uint crafting_quality
        {
            get
            {
                return __pbn__crafting_quality.GetValueOrDefault();
            }
            set
            {
                if (crafting_quality == value) return;
                __pbn__crafting_quality = value;
                IsChanged = true;
                OnPropertyChanged("crafting_quality");
            }
        }

        public bool ShouldSerializecrafting_quality()
        {
            return __pbn__crafting_quality.HasValue;
        }

        public void Resetcrafting_quality()
        {
            __pbn__crafting_quality = null;
        }

        [ProtoMember(4)]
        public LocalizedString phase_name
        {
            get
            {
                return __pbn__phase_name;
            }
            set
            {
                if (object.Equals(__pbn__phase_name, value)) return;
                __pbn__phase_name = value;
                IsChanged = true;
                OnPropertyChanged("phase_name");
            }
        }

        /// <summary>
        /// Indices and totals are independent optional fields. Nothing here keeps phase_index below
        /// total_phases or turn_index below total_turns, so a consumer must check those ranges
        /// itself.
        /// </summary>
        [ProtoMember(5)]
        public uint phase_index
        {
            get
            {
                return __pbn__phase_index.GetValueOrDefault();
            }
            set
            {
                if (phase_index == value) return;
                __pbn__phase_index = value;
                IsChanged = true;
                OnPropertyChanged("phase_index");
            }
        }

        public bool ShouldSerializephase_index()
        {
            return __pbn__phase_index.HasValue;
        }

        public void Resetphase_index()
        {
            __pbn__phase_index = null;
        }

        [ProtoMember(6)]
        public uint total_phases
        {
            get
            {
                return __pbn__total_phases.GetValueOrDefault();
            }
            set
            {
                if (total_phases == value) return;
                __pbn__total_phases = value;
                IsChanged = true;
                OnPropertyChanged("total_phases");
            }
        }

        public bool ShouldSerializetotal_phases()
        {
            return __pbn__total_phases.HasValue;
        }

        public void Resettotal_phases()
        {
            __pbn__total_phases = null;
        }

        [ProtoMember(7)]
        public uint turn_index
        {
            get
            {
                return __pbn__turn_index.GetValueOrDefault();
            }
            set
            {
                if (turn_index == value) return;
                __pbn__turn_index = value;
                IsChanged = true;
                OnPropertyChanged("turn_index");
            }
        }

        public bool ShouldSerializeturn_index()
        {
            return __pbn__turn_index.HasValue;
        }

        public void Resetturn_index()
        {
            __pbn__turn_index = null;
        }

        [ProtoMember(8)]
        public uint total_turns
        {
            get
            {
                return __pbn__total_turns.GetValueOrDefault();
            }
            set
            {
                if (total_turns == value) return;
                __pbn__total_turns = value;
                IsChanged = true;
                OnPropertyChanged("total_turns");
            }
        }

        public bool ShouldSerializetotal_turns()
        {
            return __pbn__total_turns.HasValue;
        }

        public void Resettotal_turns()
        {
            __pbn__total_turns = null;
        }

        /// <summary>
        /// Signed, unlike the unsigned counters above, so it can carry negative values. Like them,
        /// it reads 0 when absent.
        /// </summary>
        [ProtoMember(9)]
        public int quality_statistic_value
        {
            get
            {
                return __pbn__quality_statistic_value.GetValueOrDefault();
            }
            set
            {
                if (quality_statistic_value == value) return;
                __pbn__quality_statistic_value = value;
                IsChanged = true;
                OnPropertyChanged("quality_statistic_value");
            }
        }

        public bool ShouldSerializequality_statistic_value()
        {
            return __pbn__quality_statistic_value.HasValue;
        }

        /// <summary>
        /// Like the other Reset methods, this drops presence without touching IsChanged.
        /// </summary>
        public void Resetquality_statistic_value()
        {
            __pbn__quality_statistic_value = null;
        }
    }
}
