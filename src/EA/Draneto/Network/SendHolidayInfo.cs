/*
 * Details of one holiday carried inside SendActiveHolidayInfo: a required fixed-size holiday_type,
 * an optional localized name and icon, flags for time off work and school, an array of tradition
 * values with a max_traditions count, a modifiable flag and a lot decoration preset. Value fields
 * use nullable backing so protobuf-net writes them only once set, and reference fields are omitted
 * while null. Each setter skips an unchanged value, then sets IsChanged and raises a property
 * notification.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SendHolidayInfo : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required and fixed-size, so eight bytes for this field are written on every
        /// serialization, even when the value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong holiday_type
        {
            get => _holidayType;
            set
            {
                if (_holidayType == value)
                    return;
                _holidayType = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong _holidayType;

        [global::ProtoBuf.ProtoMember(2)]
        public LocalizedString name
        {
            get => _name;
            set
            {
                // Null to null is no change; otherwise the comparison uses LocalizedString's
                // Equals.
                if (object.Equals(_name, value))
                    return;
                _name = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private LocalizedString _name;

        [global::ProtoBuf.ProtoMember(3)]
        public ResourceKey icon
        {
            get => _icon;
            set
            {
                if (object.Equals(_icon, value))
                    return;
                _icon = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ResourceKey _icon;

        [global::ProtoBuf.ProtoMember(4)]
        public bool time_off_for_work
        {
            get => __pbn__time_off_for_work.GetValueOrDefault();
            set
            {
                // A fresh message reads false here, so assigning false returns early and the flag
                // stays unset and unwritten; only true, or false after a true, records an explicit
                // value.
                if (time_off_for_work == value)
                    return;
                __pbn__time_off_for_work = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether field 4 is written.
        /// </summary>
        public bool ShouldSerializetime_off_for_work() => __pbn__time_off_for_work != null;
        public void Resettime_off_for_work() => __pbn__time_off_for_work = null;
        private bool? __pbn__time_off_for_work;

        [global::ProtoBuf.ProtoMember(5)]
        public bool time_off_for_school
        {
            get => __pbn__time_off_for_school.GetValueOrDefault();
            set
            {
                if (time_off_for_school == value)
                    return;
                __pbn__time_off_for_school = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializetime_off_for_school() => __pbn__time_off_for_school != null;
        public void Resettime_off_for_school() => __pbn__time_off_for_school = null;
        private bool? __pbn__time_off_for_school;

        /// <summary>
        /// Each element is encoded as a fixed eight-byte value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] traditions
        {
            get => _traditions;
            set
            {
                // Arrays compare by reference here: a new array with equal contents still counts
                // as a change, and editing elements of the current array in place raises nothing.
                if (object.Equals(_traditions, value))
                    return;
                _traditions = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private ulong[] _traditions;

        [global::ProtoBuf.ProtoMember(7)]
        public uint max_traditions
        {
            get => __pbn__max_traditions.GetValueOrDefault();
            set
            {
                // Unset reads as 0; nothing here compares this count with the length of
                // traditions.
                if (max_traditions == value)
                    return;
                __pbn__max_traditions = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializemax_traditions() => __pbn__max_traditions != null;
        public void Resetmax_traditions() => __pbn__max_traditions = null;
        private uint? __pbn__max_traditions;

        [global::ProtoBuf.ProtoMember(8)]
        public bool can_be_modified
        {
            get => __pbn__can_be_modified.GetValueOrDefault();
            set
            {
                if (can_be_modified == value)
                    return;
                __pbn__can_be_modified = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializecan_be_modified() => __pbn__can_be_modified != null;
        public void Resetcan_be_modified() => __pbn__can_be_modified = null;
        private bool? __pbn__can_be_modified;

        /// <summary>
        /// FixedSize makes this optional 64-bit value eight bytes on the wire when present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong lot_decoration_preset
        {
            get => __pbn__lot_decoration_preset.GetValueOrDefault();
            set
            {
                if (lot_decoration_preset == value)
                    return;
                __pbn__lot_decoration_preset = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Written only after a setter stores a value; Resetlot_decoration_preset returns it to
        /// unset without setting IsChanged.
        /// </summary>
        public bool ShouldSerializelot_decoration_preset() => __pbn__lot_decoration_preset != null;
        public void Resetlot_decoration_preset() => __pbn__lot_decoration_preset = null;
        private ulong? __pbn__lot_decoration_preset;
    }
}
