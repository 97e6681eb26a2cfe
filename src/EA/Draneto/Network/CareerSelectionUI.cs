/*
 * Describes a career selection prompt for one sim as a protobuf-net message that doubles as a
 * change-tracked view model: setters skip equal values, then set IsChanged and raise
 * OnPropertyChanged. Optional scalars keep nullable backing fields whose presence protobuf-net
 * reads through the ShouldSerialize methods. The candidate careers travel as repeated CareerInfo
 * messages under tag 2.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class CareerSelectionUI : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _sim_id;
        private bool _is_branch_select;
        /// <summary>
        /// Null means the reason was never set; the getter then reports JOIN_CAREER, the enum's
        /// zero value.
        /// </summary>
        private CareerSelectionUI.SelectionReason? __pbn__reason;
        private uint? __pbn__current_shift;
        private ulong? __pbn__default_career_select_uid;
        private uint? __pbn__career_selector_type;

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id {
            get => _sim_id;
            set {
                if (_sim_id == value) return;
                _sim_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        /// <summary>
        /// Tags need not follow declaration order; tag 2 belongs to career_choices further down.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public bool is_branch_select {
            get => _is_branch_select;
            set {
                if (_is_branch_select == value) return;
                _is_branch_select = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_branch_select));
            }
        }

        /// <summary>
        /// DefaultValue names the same value that GetValueOrDefault returns. Assigning JOIN_CAREER
        /// to an unset reason therefore returns early and leaves it off the wire, while QUIT_CAREER
        /// or CALLED_IN_SICK is stored and written.
        /// </summary>
        [ProtoMember(4)]
        [DefaultValue(CareerSelectionUI.SelectionReason.JOIN_CAREER)]
        public CareerSelectionUI.SelectionReason reason {
            get => __pbn__reason.GetValueOrDefault();
            set {
                if (reason == value) return;
                __pbn__reason = value;
                IsChanged = true;
                OnPropertyChanged(nameof(reason));
            }
        }

        public bool ShouldSerializereason()
        {
            return __pbn__reason != null;
        }

        public void Resetreason()
        {
            __pbn__reason = null;
        }

        [ProtoMember(5)]
        public uint current_shift {
            get => __pbn__current_shift.GetValueOrDefault();
            set {
                if (current_shift == value) return;
                __pbn__current_shift = value;
                IsChanged = true;
                OnPropertyChanged(nameof(current_shift));
            }
        }

        public bool ShouldSerializecurrent_shift()
        {
            return __pbn__current_shift != null;
        }

        public void Resetcurrent_shift()
        {
            __pbn__current_shift = null;
        }

        [ProtoMember(6)]
        public ulong default_career_select_uid {
            get => __pbn__default_career_select_uid.GetValueOrDefault();
            set {
                // Assigning 0 to an unset field matches the default and stores nothing, so
                // ShouldSerializedefault_career_select_uid stays false.
                if (default_career_select_uid == value) return;
                __pbn__default_career_select_uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(default_career_select_uid));
            }
        }

        public bool ShouldSerializedefault_career_select_uid()
        {
            return __pbn__default_career_select_uid != null;
        }

        public void Resetdefault_career_select_uid()
        {
            __pbn__default_career_select_uid = null;
        }

        [ProtoMember(7)]
        public uint career_selector_type {
            get => __pbn__career_selector_type.GetValueOrDefault();
            set {
                if (career_selector_type == value) return;
                __pbn__career_selector_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_selector_type));
            }
        }

        public bool ShouldSerializecareer_selector_type()
        {
            return __pbn__career_selector_type != null;
        }

        public void Resetcareer_selector_type()
        {
            __pbn__career_selector_type = null;
        }

        /// <summary>
        /// Get-only and created with the object, so it is never null and deserialization adds into
        /// this same instance. Adding or removing items neither sets IsChanged nor raises
        /// OnPropertyChanged.
        /// </summary>
        [ProtoMember(2)]
        public List<CareerInfo> career_choices { get; } = new List<CareerInfo>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// These numbers are what goes on the wire, so changing them changes how existing messages
        /// decode.
        /// </summary>
        [ProtoContract]
        public enum SelectionReason
        {
            JOIN_CAREER = 0,
            QUIT_CAREER = 1,
            CALLED_IN_SICK = 2
        }
    }
}
