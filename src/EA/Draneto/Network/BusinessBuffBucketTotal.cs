/*
 * Holds an optional unsigned bucket number and an optional float total as a protobuf-net message.
 * Each value lives in a nullable field so that being unset differs from holding zero: the getter
 * reads unset as 0, the ShouldSerialize method tells the serializer whether to write the member,
 * and Reset clears it. Setters store and notify only when the visible value changes.
 */
namespace EA.Draneto.Network
{
    [ProtoBuf.ProtoContract()]
    public class BusinessBuffBucketTotal : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__buff_bucket;

        [global::ProtoBuf.ProtoMember(1)]
        public uint buff_bucket
        {
            get => __pbn__buff_bucket ?? default;
            set
            {
                // Compares against the getter, not the field, so assigning 0 to an unset member
                // returns here. The field stays null, ShouldSerializebuff_bucket stays false, and
                // nothing is written or announced.
                if (buff_bucket == value)
                    return;

                __pbn__buff_bucket = value;
                IsChanged = true;
                OnPropertyChanged("buff_bucket");
            }
        }
        public bool ShouldSerializebuff_bucket() => __pbn__buff_bucket != null;
        public void Resetbuff_bucket() => __pbn__buff_bucket = null;

        private float? __pbn__buff_bucket_total;
        [global::ProtoBuf.ProtoMember(2)]
        public float buff_bucket_total
        {
            get => __pbn__buff_bucket_total ?? default;
            set
            {
                // A NaN never equals itself under float equality, so each NaN assignment passes
                // this check and raises a change again.
                if (buff_bucket_total == value)
                    return;

                __pbn__buff_bucket_total = value;
                IsChanged = true;
                OnPropertyChanged("buff_bucket_total");
            }
        }
        public bool ShouldSerializebuff_bucket_total() => __pbn__buff_bucket_total != null;
        public void Resetbuff_bucket_total() => __pbn__buff_bucket_total = null;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
