/*
 * Reports the outcome of a social invitation as a protobuf-net message: an invitation id string, a
 * numeric invitation type, the inviter's and accepter's ids and a success flag. Absent fields read
 * as "", 0 or false, and each one has ShouldSerialize and Reset methods over its nullable backing
 * value. Setters skip equal values; otherwise they store the value, set IsChanged and raise a
 * notification named after the property.
 */
using System;
namespace EA.Draneto.Network
{
    using global::System;
    [global::ProtoBuf.ProtoContract(Name = @"SocialInviteResponseMessage", IgnoreListHandling = true)]
    public class SocialInviteResponseMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private string __pbn__invitationid;
        /// <summary>
        /// Field number 1 and the other numbers here identify each value on the wire; changing a
        /// number stops messages built with the old one from being read into this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"invitationid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string invitationid
        {
            get => __pbn__invitationid ?? "";
            set
            {
                if (string.Equals(__pbn__invitationid, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__invitationid = value;

                IsChanged = true;
                OnPropertyChanged("invitationid");
            }
        }
        public bool ShouldSerializeinvitationid() => __pbn__invitationid != null;
        public void Resetinvitationid() => __pbn__invitationid = null;
        
        private uint? __pbn__invitationtype;
        /// <summary>
        /// TwosComplement stores the uint as an ordinary varint; for example, type 3 becomes the
        /// single byte 0x03 after the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"invitationtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint invitationtype
        {
            get => __pbn__invitationtype ?? default;
            set
            {
                // An absent type already reads as 0, so assigning 0 returns here without making
                // the field present.
                if (invitationtype == value)
                {
                    return;
                }

                __pbn__invitationtype = value;

                IsChanged = true;
                OnPropertyChanged("invitationtype");
            }
        }
        public bool ShouldSerializeinvitationtype() => __pbn__invitationtype != null;
        public void Resetinvitationtype() => __pbn__invitationtype = null;
        
        private ulong? __pbn__inviternucleusid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"inviternucleusid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong inviternucleusid
        {
            get => __pbn__inviternucleusid ?? default;
            set
            {
                if (inviternucleusid == value)
                {
                    return;
                }

                __pbn__inviternucleusid = value;

                IsChanged = true;
                OnPropertyChanged("inviternucleusid");
            }
        }
        public bool ShouldSerializeinviternucleusid() => __pbn__inviternucleusid != null;
        public void Resetinviternucleusid() => __pbn__inviternucleusid = null;
        
        private ulong? __pbn__accepternucleusid;
        /// <summary>
        /// Unlike invitationtype, the two nucleus ids use fixed64, so each present id takes eight
        /// bytes regardless of its size.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"accepternucleusid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong accepternucleusid
        {
            get => __pbn__accepternucleusid ?? default;
            set
            {
                if (accepternucleusid == value)
                {
                    return;
                }

                __pbn__accepternucleusid = value;

                IsChanged = true;
                OnPropertyChanged("accepternucleusid");
            }
        }
        public bool ShouldSerializeaccepternucleusid() => __pbn__accepternucleusid != null;
        public void Resetaccepternucleusid() => __pbn__accepternucleusid = null;
        
        private bool? __pbn__actionSuccess;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"actionSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool actionSuccess
        {
            get => __pbn__actionSuccess ?? default;
            set
            {
                // Assigning false to an absent flag counts as no change, so
                // ShouldSerializeactionSuccess stays false and the getter's false looks the same
                // as a value never set.
                if (actionSuccess == value)
                {
                    return;
                }

                __pbn__actionSuccess = value;

                IsChanged = true;
                OnPropertyChanged("actionSuccess");
            }
        }
        public bool ShouldSerializeactionSuccess() => __pbn__actionSuccess != null;
        public void ResetactionSuccess() => __pbn__actionSuccess = null;
    }
}
