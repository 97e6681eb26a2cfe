/*
 * Describes one selectable sim row of a picker, read by protobuf-net and bindable as a view model.
 * Numeric and flag members use the nullable-field pattern, where the getter's fallback also
 * decides whether a setter call is a no-op. sim_location instead compares against the raw field,
 * so an empty string can be stored and written. Per-skill data arrives as a nested list of
 * SimPickerSkillRowData.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SimPickerRowData : SolneNia.ViewModels.ViewModelBase, IExtensible
    {
        private PickerBaseRowData _base_data;

        [ProtoMember(1, IsRequired = true)]
        public PickerBaseRowData base_data
        {
            get => _base_data;
            set
            {
                if (Equals(_base_data, value))
                {
                    return;
                }

                _base_data = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unset and zero read alike; setting 0 on a fresh row returns early and keeps sim_id off
        /// the wire.
        /// </summary>
        private ulong? __pbn__sim_id;

        [ProtoMember(2)]
        public ulong sim_id
        {
            get => __pbn__sim_id ?? default;
            set
            {
                if (sim_id == value)
                {
                    return;
                }

                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializesim_id() => __pbn__sim_id.HasValue;
        public void Resetsim_id() => __pbn__sim_id = default;

        private bool? __pbn__select_default;

        /// <summary>
        /// The fallback of false agrees with the attribute, so only true, or false after true, is
        /// stored and serialized.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(3)]
        public bool select_default
        {
            get => __pbn__select_default ?? default;
            set
            {
                if (select_default == value)
                {
                    return;
                }

                __pbn__select_default = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeselect_default() => __pbn__select_default.HasValue;
        public void Resetselect_default() => __pbn__select_default = default;

        private uint[] _failed_criteria;

        [ProtoMember(4)]
        public uint[] failed_criteria
        {
            get => _failed_criteria;
            set
            {
                // Arrays compare by reference, so a new array with equal contents still notifies,
                // and element edits never do.
                if (Equals(_failed_criteria, value))
                {
                    return;
                }

                _failed_criteria = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts empty and exposes only a private setter; entries are added through the returned
        /// list without raising IsChanged.
        /// </summary>
        private System.Collections.Generic.List<SimPickerSkillRowData> _skills = new System.Collections.Generic.List<SimPickerSkillRowData>();

        [ProtoMember(5)]
        public System.Collections.Generic.List<SimPickerSkillRowData> skills
        {
            get => _skills;
            private set => _skills = value;
        }

        private ulong? __pbn__mood_id;

        /// <summary>
        /// FixedSize writes a full 8-byte fixed64 regardless of magnitude; both ends must use the
        /// same format for this tag.
        /// </summary>
        [ProtoMember(6, DataFormat = DataFormat.FixedSize)]
        public ulong mood_id
        {
            get => __pbn__mood_id ?? default;
            set
            {
                if (mood_id == value)
                {
                    return;
                }

                __pbn__mood_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializemood_id() => __pbn__mood_id.HasValue;
        public void Resetmood_id() => __pbn__mood_id = default;

        private string __pbn__sim_location;

        [DefaultValue("")]
        [ProtoMember(7)]
        public string sim_location
        {
            // The getter turns null into "", but storage keeps the two apart: null means absent,
            // while "" is a value that gets written.
            get => __pbn__sim_location ?? "";
            set
            {
                // The comparison is against the raw field, not the getter: on a fresh row,
                // assigning "" compares null to "", stores "", notifies and makes
                // ShouldSerializesim_location true. Assigning null afterwards clears it again.
                if (string.Equals(__pbn__sim_location, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__sim_location = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Tests the raw field, so an explicitly stored empty string counts as present and is
        /// encoded.
        /// </summary>
        public bool ShouldSerializesim_location() => __pbn__sim_location is not null;
        /// <summary>
        /// Reset sets the field to null without notifying; the getter then returns "" again.
        /// </summary>
        public void Resetsim_location() => __pbn__sim_location = default;

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
