/*
 * Describes one social feed item as a protobuf-net message: an opaque byte id, an item type, tray
 * metadata, the owner's id and persona, a quantity, a follower's id and persona, a nested
 * followers message and a curated flag. Scalar fields use nullable backing values so that presence
 * survives a round trip, and ShouldSerialize/Reset pairs expose and clear that presence. The two
 * nested message fields, metadata and followers_blob, have no such pair and count as absent when
 * null. Every setter that stores a new value marks IsChanged and raises a property notification.
 */
using System;
namespace EA.Draneto.Network
{
    using global::System;
    /// <summary>
    /// IgnoreListHandling makes protobuf-net treat the class as a message with members, never as a
    /// collection to enumerate.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SocialFeedItemMessage", IgnoreListHandling = true)]
    public class SocialFeedItemMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fields read from the wire that match no member are kept in this extension object, which
        /// is created on demand when createIfMissing is true, so those fields can be written out
        /// again.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private byte[] __pbn__feed_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"feed_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] feed_id
        {
            get => __pbn__feed_id;
            set
            {
                // Equals on two arrays compares references. A new array with identical bytes
                // therefore still counts as a change, and bytes edited in place raise no
                // notification.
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
        
        private SocialFeedItemType? __pbn__feed_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"feed_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SocialFeedItemType.SFI_ITEM_DOWNLOADED)]
        public SocialFeedItemType feed_type
        {
            // An absent type reads as SFI_ITEM_DOWNLOADED, the same value the DefaultValue
            // attribute gives the serializer.
            get => __pbn__feed_type ?? SocialFeedItemType.SFI_ITEM_DOWNLOADED;
            set
            {
                if (feed_type == value)
                {
                    return;
                }

                __pbn__feed_type = value;

                IsChanged = true;
                OnPropertyChanged("feed_type");
            }
        }
        public bool ShouldSerializefeed_type() => __pbn__feed_type != null;
        public void Resetfeed_type() => __pbn__feed_type = null;
        
        private TrayMetadata __pbn__metadata;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"metadata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TrayMetadata metadata
        {
            get => __pbn__metadata;
            set
            {
                if (Equals(__pbn__metadata, value))
                {
                    return;
                }

                __pbn__metadata = value;

                IsChanged = true;
                OnPropertyChanged("metadata");
            }
        }
        
        private ulong? __pbn__nucleusid;
        /// <summary>
        /// FixedSize writes a ulong as fixed64, always eight bytes after the tag, so an id of 1
        /// takes as much room as the largest id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nucleusid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong nucleusid
        {
            get => __pbn__nucleusid ?? default;
            set
            {
                // The getter maps absent to 0, so setting 0 on a fresh message, or after
                // Resetnucleusid, returns early and leaves nucleusid absent.
                if (nucleusid == value)
                {
                    return;
                }

                __pbn__nucleusid = value;

                IsChanged = true;
                OnPropertyChanged("nucleusid");
            }
        }
        public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
        public void Resetnucleusid() => __pbn__nucleusid = null;
        
        private string __pbn__persona;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"persona", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string persona
        {
            get => __pbn__persona ?? "";
            set
            {
                // The ordinal check is against the raw field, so null and "" differ: setting "" on
                // an absent persona stores it and ShouldSerializepersona turns true.
                if (string.Equals(__pbn__persona, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__persona = value;

                IsChanged = true;
                OnPropertyChanged("persona");
            }
        }
        public bool ShouldSerializepersona() => __pbn__persona != null;
        public void Resetpersona() => __pbn__persona = null;
        
        private ulong? __pbn__quantity;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong quantity
        {
            get => __pbn__quantity ?? default;
            set
            {
                if (quantity == value)
                {
                    return;
                }

                __pbn__quantity = value;

                IsChanged = true;
                OnPropertyChanged("quantity");
            }
        }
        public bool ShouldSerializequantity() => __pbn__quantity != null;
        public void Resetquantity() => __pbn__quantity = null;
        
        private ulong? __pbn__follower_nucleusid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"follower_nucleusid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong follower_nucleusid
        {
            get => __pbn__follower_nucleusid ?? default;
            set
            {
                if (follower_nucleusid == value)
                {
                    return;
                }

                __pbn__follower_nucleusid = value;

                IsChanged = true;
                OnPropertyChanged("follower_nucleusid");
            }
        }
        public bool ShouldSerializefollower_nucleusid() => __pbn__follower_nucleusid != null;
        public void Resetfollower_nucleusid() => __pbn__follower_nucleusid = null;
        
        private string __pbn__follower_persona;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"follower_persona", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string follower_persona
        {
            get => __pbn__follower_persona ?? "";
            set
            {
                if (string.Equals(__pbn__follower_persona, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__follower_persona = value;

                IsChanged = true;
                OnPropertyChanged("follower_persona");
            }
        }
        public bool ShouldSerializefollower_persona() => __pbn__follower_persona != null;
        public void Resetfollower_persona() => __pbn__follower_persona = null;
        
        private SocialFollowersMessage __pbn__followers_blob;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"followers_blob", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SocialFollowersMessage followers_blob
        {
            get => __pbn__followers_blob;
            set
            {
                // Replacing followers_blob raises a notification, but edits to the nested
                // message's own list do not pass through here.
                if (Equals(__pbn__followers_blob, value))
                {
                    return;
                }

                __pbn__followers_blob = value;

                IsChanged = true;
                OnPropertyChanged("followers_blob");
            }
        }
        
        private bool? __pbn__is_maxis_curated;
        /// <summary>
        /// When present, a bool with the Default format is written as a varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"is_maxis_curated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_maxis_curated
        {
            get => __pbn__is_maxis_curated ?? default;
            set
            {
                // Setting false on an absent flag returns here because the getter already reports
                // false, so that assignment leaves the field absent.
                if (is_maxis_curated == value)
                {
                    return;
                }

                __pbn__is_maxis_curated = value;

                IsChanged = true;
                OnPropertyChanged("is_maxis_curated");
            }
        }
        public bool ShouldSerializeis_maxis_curated() => __pbn__is_maxis_curated != null;
        public void Resetis_maxis_curated() => __pbn__is_maxis_curated = null;
    }
}
