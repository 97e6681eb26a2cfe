/*
 * Describes the persisted holiday state. A service object holds a list of Holiday entries and a
 * list of calendars, and each calendar carries a season length plus the holidays placed on it by
 * day and season. Unlike the nullable-backed messages elsewhere, these scalar fields are plain
 * values marked IsRequired. Each one is therefore always written, 0 included, and no
 * ShouldSerialize or Reset pair exists. Setters store only differing values, then set IsChanged
 * and call OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public class HolidayTimeData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        private ulong _holidayId;
        private uint _day;
        private uint _season;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// FixedSize writes the id as 8 fixed bytes rather than a varint. IsRequired makes tag 1
        /// appear in every write, even when the id is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong holiday_id
        {
            get { return this._holidayId; }
            set {
                // The backing field starts at 0, so assigning 0 to a fresh object raises no
                // notification, yet 0 is still written because the field is required.
                if (this._holidayId == value) { return; }
                this._holidayId = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public uint day
        {
            get { return this._day; }
            set 
            {
                if (this._day == value) { return; }
                this._day = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
        public uint season
        {
            get { return this._season; }
            set { 
                if (this._season == value) { return; }
                this._season = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// One calendar: a required season length and the HolidayTimeData entries placed on it.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public class HolidayCalendar : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint _seasonLength;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public uint season_length
        {
            get { return this._seasonLength; }
            set 
            {
                if (this._seasonLength == value) { return; }
                this._seasonLength = value; 
                IsChanged = true; 
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This list holds HolidayTimeData, not the Holiday type used by the service's list of the
        /// same name.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<HolidayTimeData> holidays { get; } = new List<HolidayTimeData>();
    }

    [global::ProtoBuf.ProtoContractAttribute()]
    public class PersistableHolidayService : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Shares tag 1 and the name holidays with no other member of this message. Tag numbers are
        /// scoped per message, so HolidayCalendar's own fields do not clash with these.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public List<Holiday> holidays { get; } = new List<Holiday>();

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public List<HolidayCalendar> calendars { get; } = new List<HolidayCalendar>();
    }
}
