/*
 * Carries an account id, a friend id, two strings and a reply_proxy_id as a protobuf-net message
 * with change notification. The three ids are ulongs sent as fixed64, and the two strings fall
 * back to empty text when absent. Each field has a nullable backing value plus ShouldSerialize and
 * Reset methods that report and clear presence. Each setter that stores a new value marks
 * IsChanged before raising the notification.
 */
using System;
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.Collections.Generic;
    [global::ProtoBuf.ProtoContract(Name = @"SocialFriendListRequestMessage", IgnoreListHandling = true)]
    public class SocialFriendListRequestMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private ulong? __pbn__account_id;
        /// <summary>
        /// FixedSize means eight bytes on the wire whether the id is 7 or near ulong.MaxValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"account_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong account_id
        {
            get => __pbn__account_id ?? default;
            set
            {
                // The comparison goes through the getter, so assigning 0 to an absent id is
                // treated as no change and the id stays unsent.
                if (account_id == value)
                {
                    return;
                }

                __pbn__account_id = value;

                IsChanged = true;
                OnPropertyChanged("account_id");
            }
        }
        public bool ShouldSerializeaccount_id() => __pbn__account_id != null;
        public void Resetaccount_id() => __pbn__account_id = null;
        
        private ulong? __pbn__friend_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friend_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong friend_id
        {
            get => __pbn__friend_id ?? default;
            set
            {
                if (friend_id == value)
                {
                    return;
                }

                __pbn__friend_id = value;

                IsChanged = true;
                OnPropertyChanged("friend_id");
            }
        }
        public bool ShouldSerializefriend_id() => __pbn__friend_id != null;
        public void Resetfriend_id() => __pbn__friend_id = null;
        
        private string __pbn__address_str;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"address_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string address_str
        {
            get => __pbn__address_str ?? "";
            set
            {
                // Null and "" differ under this ordinal check. Setting "" on an absent address
                // makes it present and writes it as an empty string, while setting null on a
                // present one makes it absent without calling Resetaddress_str.
                if (string.Equals(__pbn__address_str, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__address_str = value;

                IsChanged = true;
                OnPropertyChanged("address_str");
            }
        }
        /// <summary>
        /// Returns true for any stored string, including "", and false only while the backing field
        /// is null.
        /// </summary>
        public bool ShouldSerializeaddress_str() => __pbn__address_str != null;
        public void Resetaddress_str() => __pbn__address_str = null;
        
        private string __pbn__object_str;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"object_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string object_str
        {
            get => __pbn__object_str ?? "";
            set
            {
                if (string.Equals(__pbn__object_str, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__object_str = value;

                IsChanged = true;
                OnPropertyChanged("object_str");
            }
        }
        public bool ShouldSerializeobject_str() => __pbn__object_str != null;
        public void Resetobject_str() => __pbn__object_str = null;
        
        private ulong? __pbn__reply_proxy_id;
        /// <summary>
        /// Like account_id and friend_id, this id has no separate flag; presence depends solely on
        /// whether the backing nullable holds a value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"reply_proxy_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong reply_proxy_id
        {
            get => __pbn__reply_proxy_id ?? default;
            set
            {
                if (reply_proxy_id == value)
                {
                    return;
                }

                __pbn__reply_proxy_id = value;

                IsChanged = true;
                OnPropertyChanged("reply_proxy_id");
            }
        }
        public bool ShouldSerializereply_proxy_id() => __pbn__reply_proxy_id != null;
        public void Resetreply_proxy_id() => __pbn__reply_proxy_id = null;
    }
}
