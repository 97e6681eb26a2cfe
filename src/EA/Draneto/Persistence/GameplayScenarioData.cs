/*
 * Defines a protobuf-net contract for saved scenario progress: one root type holds scalar
 * identifiers, a time counter, arrays of ids and lists of nested records, and each nested record
 * is its own contract class. Every settable property uses one pattern: the setter skips equal
 * values, otherwise stores the value, sets the inherited IsChanged flag and raises a change
 * notification with the property's name. Optional scalars live in nullable backing fields, so the
 * ShouldSerialize methods can tell an unset field from one holding zero or false. Fields on the
 * wire that match no member are kept in the IExtensible extension object, so they survive a read
 * followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence {
    /// <summary>
    /// ProtoMember numbers are the wire tags, and they identify fields in stored data, not the
    /// declaration order; renumbering or reusing a tag makes previously saved data load into the
    /// wrong member.
    /// </summary>
    [ProtoContract]
    public class GameplayScenarioData : ViewModelBase, IExtensible {
        /// <summary>
        /// Holds wire fields that match no ProtoMember tag; Extensible creates it lazily when asked
        /// with createIfMissing true, and it stays null until then.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means never set: the public getter reports null as 0, while
        /// ShouldSerializescenario_guid sees the difference.
        /// </summary>
        private ulong? __pbn__scenario_guid;
        private ulong? __pbn__sim_time_lapsed;
        private ulong? __pbn__active_phase_guid;
        /// <summary>
        /// The four arrays have no initializer and stay null until assigned or filled by
        /// deserialization.
        /// </summary>
        private ulong[] completedGoals;
        private ulong[] triggeredPhases;
        private ulong[] skippedPhases;
        private ulong[] terminatedPhases;
        /// <summary>
        /// Explicit interface implementation, so the extension object is reachable only through an
        /// IExtensible reference, not as a public member of the class.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        [ProtoMember(1)]
        public ulong scenario_guid {
            get { return __pbn__scenario_guid.GetValueOrDefault(); }
            set {
                // The comparison goes through the getter, so on an unset field assigning 0 returns
                // here: the field stays null, IsChanged is untouched and
                // ShouldSerializescenario_guid still returns false.
                if (scenario_guid == value) return;
                __pbn__scenario_guid = value;
                IsChanged = true;
                OnPropertyChanged("scenario_guid");
            }
        }
        /// <summary>
        /// protobuf-net looks for ShouldSerialize followed by the member name; returning false
        /// leaves tag 1 out of the output.
        /// </summary>
        public bool ShouldSerializescenario_guid() {
            return __pbn__scenario_guid != null;
        }
        /// <summary>
        /// Sets the field back to null, the default of ulong?, without setting IsChanged or raising
        /// a notification, so listeners are not told of the reset.
        /// </summary>
        public void Resetscenario_guid() {
            __pbn__scenario_guid = default;
        }
        [ProtoMember(3)]
        public ulong sim_time_lapsed {
            get { return __pbn__sim_time_lapsed.GetValueOrDefault(); }
            set {
                // Same early return as scenario_guid: assigning 0 while unset leaves the field
                // absent from the output.
                if (sim_time_lapsed == value) return;
                __pbn__sim_time_lapsed = value;
                IsChanged = true;
                OnPropertyChanged("sim_time_lapsed");
            }
        }
        public bool ShouldSerializesim_time_lapsed() {
            return __pbn__sim_time_lapsed != null;
        }
        public void Resetsim_time_lapsed() {
            __pbn__sim_time_lapsed = default;
        }
        [ProtoMember(4)]
        public ulong active_phase_guid {
            get { return __pbn__active_phase_guid.GetValueOrDefault(); }
            set {
                if (active_phase_guid == value) return;
                __pbn__active_phase_guid = value;
                IsChanged = true;
                OnPropertyChanged("active_phase_guid");
            }
        }
        public bool ShouldSerializeactive_phase_guid() {
            return __pbn__active_phase_guid != null;
        }
        public void Resetactive_phase_guid() {
            __pbn__active_phase_guid = default;
        }
        /// <summary>
        /// Get-only and created with the object, so deserialization adds items to this existing
        /// list; adding or removing items does not touch IsChanged or raise a notification, which
        /// only the setters do.
        /// </summary>
        [ProtoMember(2)]
        public List<ScenarioGoalData> active_goals { get; } = new List<ScenarioGoalData>();

        [ProtoMember(5)]
        public ulong[] completed_goals {
            get { return completedGoals; }
            set {
                // Equals(object, object) on two arrays is reference equality: assigning a new
                // array with the same contents counts as a change, while editing elements of the
                // current array in place raises nothing.
                if (Equals(completedGoals, value)) return;
                completedGoals = value;
                IsChanged = true;
                OnPropertyChanged("completed_goals");
            }
        }

        [ProtoMember(6)]
        public ulong[] triggered_phases {
            get { return triggeredPhases; }
            set {
                if (Equals(triggeredPhases, value)) return;
                triggeredPhases = value;
                IsChanged = true;
                OnPropertyChanged("triggered_phases");
            }
        }

        [ProtoMember(7)]
        public List<IndexGoalMandatoryTriple> last_completed_goal_sequence_pair { get; } = new List<IndexGoalMandatoryTriple>();

        [ProtoMember(8)]
        public List<SimFilterInfoPair> sim_filter_sim_info_pair { get; } = new List<SimFilterInfoPair>();

        [ProtoMember(9)]
        public ulong[] skipped_phases {
            get { return skippedPhases; }
            set {
                if (Equals(skippedPhases, value)) return;
                skippedPhases = value;
                IsChanged = true;
                OnPropertyChanged("skipped_phases");
            }
        }
        [ProtoMember(10)]
        public ulong[] terminated_phases {
            get { return terminatedPhases; }
            set {
                if (Equals(terminatedPhases, value)) return;
                terminatedPhases = value;
                IsChanged = true;
                OnPropertyChanged("terminated_phases");
            }
        }

        /// <summary>
        /// The last three lists follow the same get-only pattern, each holding one of the nested
        /// record types declared below.
        /// </summary>
        [ProtoMember(11)]
        public List<PhaseOutputInfo> last_phase_outputs { get; } = new List<PhaseOutputInfo>();

        [ProtoMember(12)]
        public List<CompletedGoalInfo> completed_goal_infos { get; } = new List<CompletedGoalInfo>();

        [ProtoMember(13)]
        public List<TerminatedPhaseInfo> terminated_phase_infos { get; } = new List<TerminatedPhaseInfo>();

        /// <summary>
        /// Wrapper holding a single goal payload; IndexGoalMandatoryTriple.completed_goal also uses
        /// it, so the same goal shape appears in both active_goals and
        /// last_completed_goal_sequence_pair.
        /// </summary>
        [ProtoContract]
        public class ScenarioGoalData : ViewModelBase, IExtensible {
            private IExtension __pbn__extensionData;
            private SituationGoalData goalData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1)]
            public SituationGoalData goal_data {
                get { return goalData; }
                set {
                    // object.Equals treats two nulls as equal and otherwise defers to
                    // SituationGoalData's own Equals, so whether an equal but distinct instance is
                    // skipped depends on that type.
                    if (Equals(goalData, value)) return;
                    goalData = value;
                    IsChanged = true;
                    OnPropertyChanged("goal_data");
                }
            }
        }

        [ProtoContract]
        public class IndexGoalMandatoryTriple : ViewModelBase, IExtensible {
            private IExtension __pbn__extensionData;
            private ulong? __pbn__sequence_index;
            private ScenarioGoalData completedGoal;
            private bool? __pbn__is_mandatory;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1)]
            public ulong sequence_index {
                get { return __pbn__sequence_index.GetValueOrDefault(); }
                set {
                    if (sequence_index == value) return;
                    __pbn__sequence_index = value;
                    IsChanged = true;
                    OnPropertyChanged("sequence_index");
                }
            }
            public bool ShouldSerializesequence_index() {
                return __pbn__sequence_index != null;
            }
            public void Resetsequence_index() {
                __pbn__sequence_index = default;
            }

            [ProtoMember(2)]
            public ScenarioGoalData completed_goal {
                get { return completedGoal; }
                set {
                    if (Equals(completedGoal, value)) return;
                    completedGoal = value;
                    IsChanged = true;
                    OnPropertyChanged("completed_goal");
                }
            }

            [ProtoMember(3)]
            public bool is_mandatory {
                get { return __pbn__is_mandatory.GetValueOrDefault(); }
                set {
                    // Assigning false while the field is null returns early, so the flag stays
                    // unset and is not written; only true, or false after an earlier true, stores
                    // a value.
                    if (is_mandatory == value) return;
                    __pbn__is_mandatory = value;
                    IsChanged = true;
                    OnPropertyChanged("is_mandatory");
                }
            }
            public bool ShouldSerializeis_mandatory() {
                return __pbn__is_mandatory != null;
            }
            public void Resetis_mandatory() {
                __pbn__is_mandatory = default;
            }
        }

        [ProtoContract]
        public class SimFilterInfoPair : ViewModelBase, IExtensible {
            private IExtension __pbn__extensionData;
            private ulong? __pbn__sim_filter_id;
            private ulong? __pbn__sim_info_id;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1)]
            public ulong sim_filter_id {
                get { return __pbn__sim_filter_id.GetValueOrDefault(); }
                set {
                    if (sim_filter_id == value) return;
                    __pbn__sim_filter_id = value;
                    IsChanged = true;
                    OnPropertyChanged("sim_filter_id");
                }
            }
            public bool ShouldSerializesim_filter_id() {
                return __pbn__sim_filter_id != null;
            }
            public void Resetsim_filter_id() {
                __pbn__sim_filter_id = default;
            }

            [ProtoMember(2)]
            public ulong sim_info_id {
                get { return __pbn__sim_info_id.GetValueOrDefault(); }
                set {
                    if (sim_info_id == value) return;
                    __pbn__sim_info_id = value;
                    IsChanged = true;
                    OnPropertyChanged("sim_info_id");
                }
            }
            public bool ShouldSerializesim_info_id() {
                return __pbn__sim_info_id != null;
            }
            public void Resetsim_info_id() {
                __pbn__sim_info_id = default;
            }
        }

        [ProtoContract]
        public class PhaseOutputInfo : ViewModelBase, IExtensible {
            private IExtension __pbn__extensionData;
            private ulong? __pbn__phase_guid64;
            private long? __pbn__output_key;
            private string __pbn__next_phase;
            private ulong? __pbn__output_time;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1)]
            public ulong phase_guid64 {
                get { return __pbn__phase_guid64.GetValueOrDefault(); }
                set {
                    if (phase_guid64 == value) return;
                    __pbn__phase_guid64 = value;
                    IsChanged = true;
                    OnPropertyChanged("phase_guid64");
                }
            }
            public bool ShouldSerializephase_guid64() {
                return __pbn__phase_guid64 != null;
            }
            public void Resetphase_guid64() {
                __pbn__phase_guid64 = default;
            }

            [ProtoMember(2)]
            public long output_key {
                get { return __pbn__output_key.GetValueOrDefault(); }
                set {
                    if (output_key == value) return;
                    __pbn__output_key = value;
                    IsChanged = true;
                    OnPropertyChanged("output_key");
                }
            }
            public bool ShouldSerializeoutput_key() {
                return __pbn__output_key != null;
            }
            public void Resetoutput_key() {
                __pbn__output_key = default;
            }

            [ProtoMember(3)]
            [DefaultValue("")]
            public string next_phase {
                // A null field is reported as "", so this getter never returns null.
                get { return __pbn__next_phase ?? ""; }
                set {
                    // Unlike the numeric setters, this compares against the raw field, not the
                    // getter: assigning "" to an unset field stores "" because null and "" differ,
                    // turning ShouldSerializenext_phase true; assigning null to a set field stores
                    // null and turns it false again. The comparison is ordinal, so "A" and "a"
                    // count as different.
                    if (string.Equals(__pbn__next_phase, value, StringComparison.Ordinal)) return;
                    __pbn__next_phase = value;
                    IsChanged = true;
                    OnPropertyChanged("next_phase");
                }
            }
            public bool ShouldSerializenext_phase() {
                return __pbn__next_phase != null;
            }
            public void Resetnext_phase() {
                // Null rather than an empty string, so the getter reads "" again and the field is
                // not written.
                __pbn__next_phase = null;
            }

            [ProtoMember(4)]
            public ulong output_time {
                get { return __pbn__output_time.GetValueOrDefault(); }
                set {
                    if (output_time == value) return;
                    __pbn__output_time = value;
                    IsChanged = true;
                    OnPropertyChanged("output_time");
                }
            }
            public bool ShouldSerializeoutput_time() {
                return __pbn__output_time != null;
            }
            public void Resetoutput_time() {
                __pbn__output_time = default;
            }
        }

        [ProtoContract]
        public class CompletedGoalInfo : ViewModelBase, IExtensible {
            private IExtension __pbn__extensionData;
            private ulong? __pbn__goal_guid64;
            private ulong? __pbn__completion_time;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1)]
            public ulong goal_guid64 {
                get { return __pbn__goal_guid64.GetValueOrDefault(); }
                set {
                    if (goal_guid64 == value) return;
                    __pbn__goal_guid64 = value;
                    IsChanged = true;
                    OnPropertyChanged("goal_guid64");
                }
            }
            public bool ShouldSerializegoal_guid64() {
                return __pbn__goal_guid64 != null;
            }
            public void Resetgoal_guid64() {
                __pbn__goal_guid64 = default;
            }

            [ProtoMember(2)]
            public ulong completion_time {
                get { return __pbn__completion_time.GetValueOrDefault(); }
                set {
                    // Assigning 0 while unset returns early, so the time stays absent from the
                    // output.
                    if (completion_time == value) return;
                    __pbn__completion_time = value;
                    IsChanged = true;
                    OnPropertyChanged("completion_time");
                }
            }
            public bool ShouldSerializecompletion_time() {
                return __pbn__completion_time != null;
            }
            public void Resetcompletion_time() {
                __pbn__completion_time = default;
            }
        }

        [ProtoContract]
        public class TerminatedPhaseInfo : ViewModelBase, IExtensible {
            private IExtension __pbn__extensionData;
            private ulong? __pbn__phase_guid64;
            private ulong? __pbn__termination_time;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1)]
            public ulong phase_guid64 {
                get { return __pbn__phase_guid64.GetValueOrDefault(); }
                set {
                    if (phase_guid64 == value) return;
                    __pbn__phase_guid64 = value;
                    IsChanged = true;
                    OnPropertyChanged("phase_guid64");
                }
            }
            public bool ShouldSerializephase_guid64() {
                return __pbn__phase_guid64 != null;
            }
            public void Resetphase_guid64() {
                __pbn__phase_guid64 = default;
            }

            [ProtoMember(2)]
            public ulong termination_time {
                get { return __pbn__termination_time.GetValueOrDefault(); }
                set {
                    // As elsewhere, the comparison uses the getter, so 0 on an unset field changes
                    // nothing and raises no notification.
                    if (termination_time == value) return;
                    __pbn__termination_time = value;
                    IsChanged = true;
                    OnPropertyChanged("termination_time");
                }
            }
            public bool ShouldSerializetermination_time() {
                return __pbn__termination_time != null;
            }
            public void Resettermination_time() {
                __pbn__termination_time = default;
            }
        }
    }
}
