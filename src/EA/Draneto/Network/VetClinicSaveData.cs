/*
 * Holds a vet clinic's saved settings as a protobuf-net message: advertising and quality type
 * numbers, a per-treatment profit array and an exam table count. It has the same shape as
 * RestaurantSaveData: nullable backing fields for the scalars and reference comparison for the
 * array. Its tags are ordered differently.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class VetClinicSaveData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__advertising_type;

        [global::ProtoBuf.ProtoMember(1)]
        public uint advertising_type
        {
            get => __pbn__advertising_type ?? default;
            set
            {
                // Reading 0 for an unset member makes assigning 0 do nothing, so
                // ShouldSerializeadvertising_type stays false and the member is left off the wire.
                if (advertising_type == value)
                    return;

                __pbn__advertising_type = value;
                IsChanged = true;
                OnPropertyChanged("advertising_type");
            }
        }
        public bool ShouldSerializeadvertising_type() => __pbn__advertising_type != null;
        public void Resetadvertising_type() => __pbn__advertising_type = null;

        private uint? __pbn__quality_type;
        [global::ProtoBuf.ProtoMember(2)]
        public uint quality_type
        {
            get => __pbn__quality_type ?? default;
            set
            {
                if (quality_type == value)
                    return;

                __pbn__quality_type = value;
                IsChanged = true;
                OnPropertyChanged("quality_type");
            }
        }
        public bool ShouldSerializequality_type() => __pbn__quality_type != null;
        public void Resetquality_type() => __pbn__quality_type = null;

        /// <summary>
        /// Null until assigned, because the getter supplies no empty default, so indexing an unset
        /// array throws a NullReferenceException.
        /// </summary>
        private uint[] __pbn__profit_per_treatment_queue;
        [global::ProtoBuf.ProtoMember(3)]
        public uint[] profit_per_treatment_queue
        {
            get => __pbn__profit_per_treatment_queue;
            set
            {
                if (object.Equals(__pbn__profit_per_treatment_queue, value))
                    return;

                __pbn__profit_per_treatment_queue = value;
                IsChanged = true;
                OnPropertyChanged("profit_per_treatment_queue");
            }
        }

        private uint? __pbn__exam_table_count;
        [global::ProtoBuf.ProtoMember(4)]
        public uint exam_table_count
        {
            get => __pbn__exam_table_count ?? default;
            set
            {
                if (exam_table_count == value)
                    return;

                __pbn__exam_table_count = value;
                IsChanged = true;
                OnPropertyChanged("exam_table_count");
            }
        }
        public bool ShouldSerializeexam_table_count() => __pbn__exam_table_count != null;
        public void Resetexam_table_count() => __pbn__exam_table_count = null;

        /// <summary>
        /// The extension store is allocated only when createIfMissing is true. A call with false on
        /// a fresh instance returns null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
