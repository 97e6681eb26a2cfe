/*
 * Message that reports a change to the active holiday: a numeric update kind, a fixed-size
 * holiday_type value and an optional nested SendHolidayInfo with details. Scalar fields follow the
 * nullable-backed optional pattern, while the nested message is a plain reference that
 * protobuf-net skips while it is null.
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
    public class SendActiveHolidayInfo : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Declared values number 0, 1 and 2 in order; update_type stores a raw uint, so these
        /// names are not checked against it.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum HolidayUpdateType
        {
            START,
            UPDATE,
            END,
        }

        [global::ProtoBuf.ProtoMember(1)]
        public uint update_type
        {
            get => __pbn__update_type.GetValueOrDefault();
            set
            {
                if (update_type == value)
                    return;
                __pbn__update_type = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeupdate_type() => __pbn__update_type != null;
        public void Resetupdate_type() => __pbn__update_type = null;
        private uint? __pbn__update_type;

        /// <summary>
        /// FixedSize encodes the 64-bit value as eight fixed bytes instead of a varint; the reader
        /// must use the same encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong holiday_type
        {
            get => __pbn__holiday_type.GetValueOrDefault();
            set
            {
                if (holiday_type == value)
                    return;
                __pbn__holiday_type = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeholiday_type() => __pbn__holiday_type != null;
        public void Resetholiday_type() => __pbn__holiday_type = null;
        private ulong? __pbn__holiday_type;

        [global::ProtoBuf.ProtoMember(3)]
        public SendHolidayInfo holiday_info
        {
            get => _holidayInfo;
            set
            {
                // object.Equals treats null to null as no change and otherwise defers to
                // SendHolidayInfo's Equals.
                if (object.Equals(_holidayInfo, value))
                    return;
                _holidayInfo = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private SendHolidayInfo _holidayInfo;
    }
}
