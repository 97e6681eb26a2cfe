/*
 * Pairs a feed item's byte id with a byte payload and a count_override value in a protobuf-net
 * message that raises change notification. The payload is carried as raw bytes and not decoded
 * here. Presence is tracked through null or nullable backing fields, and each of the three fields
 * has its own ShouldSerialize and Reset methods.
 */
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.Collections.Generic;
    [global::ProtoBuf.ProtoContract(Name = @"SocialFeedItemUnserializedMessage", IgnoreListHandling = true)]
    public class SocialFeedItemUnserializedMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private byte[] __pbn__feed_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"feed_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] feed_id
        {
            get => __pbn__feed_id;
            set
            {
                if (Equals(feed_id, value))
                {
                    return;
                }

                __pbn__feed_id = value;

                IsChanged = true;
                OnPropertyChanged("feed_id");
            }
        }
        public bool ShouldSerializefeed_id() => __pbn__feed_id != null;
        public void Resetfeed_id() => __pbn__feed_id = null;
        
        private byte[] __pbn__data;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] data
        {
            get => __pbn__data;
            set
            {
                // Byte arrays are compared by reference, so assigning a copy with the same bytes
                // still stores it and raises a notification.
                if (Equals(data, value))
                {
                    return;
                }

                __pbn__data = value;

                IsChanged = true;
                OnPropertyChanged("data");
            }
        }
        public bool ShouldSerializedata() => __pbn__data != null;
        public void Resetdata() => __pbn__data = null;
        
        private ulong? __pbn__count_override;
        /// <summary>
        /// When present, the value is written as fixed64; an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"count_override", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong count_override
        {
            get => __pbn__count_override ?? default;
            set
            {
                // Setting 0 while the field is absent returns early, so through this setter a zero
                // override becomes present only after another value has been stored.
                if (count_override == value)
                {
                    return;
                }

                __pbn__count_override = value;

                IsChanged = true;
                OnPropertyChanged("count_override");
            }
        }
        public bool ShouldSerializecount_override() => __pbn__count_override != null;
        public void Resetcount_override() => __pbn__count_override = null;
    }
}
