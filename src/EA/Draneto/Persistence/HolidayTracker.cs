/*
 * Tracks holiday state in one protobuf-net message: a list of Holiday definitions, a list of
 * situation seeds, and two type/time pairs, one for a holiday situation and one for a cancelled
 * holiday. The lists are get-only and created with the instance, so they are never null and
 * reading fills them in place. Adding or removing items does not set IsChanged or raise
 * OnPropertyChanged. The four scalars keep nullable backing fields: an unset value reads as 0 and
 * is skipped when writing, and each setter flags a change only when the value differs.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class HolidayTracker : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Each Holiday item raises its own change events. Those events do not reach this tracker's
        /// IsChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<Holiday> holidays { get; } = new System.Collections.Generic.List<Holiday>();

        [global::ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<SituationSeedData> situations { get; } = new System.Collections.Generic.List<SituationSeedData>();

        /// <summary>
        /// The type ids (fields 3 and 5) go out as fixed 8-byte values, while the paired times
        /// (fields 4 and 6) use varints. IsRequired = false keeps this field optional, consistent
        /// with the ShouldSerialize check below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"situation_holiday_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong situation_holiday_type
        {
            get => __pbn__situation_holiday_type ?? default;
            set
            {
                // Assigning 0 while unset matches the getter's default and is ignored, so the
                // field stays absent from the output.
                if (situation_holiday_type != value)
                {
                    __pbn__situation_holiday_type = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__situation_holiday_type;
        public bool ShouldSerializesituation_holiday_type() => __pbn__situation_holiday_type != null;
        public void Resetsituation_holiday_type() => __pbn__situation_holiday_type = null;

        [global::ProtoBuf.ProtoMember(4)]
        public ulong situation_holiday_time
        {
            get => __pbn__situation_holiday_time ?? default;
            set
            {
                if (situation_holiday_time != value)
                {
                    __pbn__situation_holiday_time = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__situation_holiday_time;
        public bool ShouldSerializesituation_holiday_time() => __pbn__situation_holiday_time != null;
        public void Resetsituation_holiday_time() => __pbn__situation_holiday_time = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cancelled_holiday_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong cancelled_holiday_type
        {
            get => __pbn__cancelled_holiday_type ?? default;
            set
            {
                if (cancelled_holiday_type != value)
                {
                    __pbn__cancelled_holiday_type = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__cancelled_holiday_type;
        /// <summary>
        /// Resetting the type leaves cancelled_holiday_time untouched. Both Reset methods must be
        /// called to drop the whole pair from the output.
        /// </summary>
        public bool ShouldSerializecancelled_holiday_type() => __pbn__cancelled_holiday_type != null;
        public void Resetcancelled_holiday_type() => __pbn__cancelled_holiday_type = null;

        [global::ProtoBuf.ProtoMember(6)]
        public ulong cancelled_holiday_time
        {
            get => __pbn__cancelled_holiday_time ?? default;
            set
            {
                if (cancelled_holiday_time != value)
                {
                    __pbn__cancelled_holiday_time = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private ulong? __pbn__cancelled_holiday_time;
        public bool ShouldSerializecancelled_holiday_time() => __pbn__cancelled_holiday_time != null;
        public void Resetcancelled_holiday_time() => __pbn__cancelled_holiday_time = null;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
