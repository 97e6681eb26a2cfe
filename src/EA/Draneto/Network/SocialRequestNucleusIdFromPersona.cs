/*
 * Carries a requestid, a personaName string and a message_id in a protobuf-net message with change
 * notification. When absent, the ids read as 0 and the name as "". Each field has a null or
 * nullable backing field with ShouldSerialize and Reset methods that report and clear presence.
 */
using System;
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.Collections.Generic;
    /// <summary>
    /// The wire name given here carries a Message suffix the class lacks; only field numbers and
    /// types govern the encoded bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SocialRequestNucleusIdFromPersonaMessage", IgnoreListHandling = true)]
    public class SocialRequestNucleusIdFromPersona : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private ulong? __pbn__requestid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"requestid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong requestid
        {
            get => __pbn__requestid ?? default;
            set
            {
                if (requestid == value)
                {
                    return;
                }

                __pbn__requestid = value;

                IsChanged = true;
                OnPropertyChanged("requestid");
            }
        }
        public bool ShouldSerializerequestid() => __pbn__requestid != null;
        public void Resetrequestid() => __pbn__requestid = null;
        
        private string __pbn__personaName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"personaName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string personaName
        {
            get => __pbn__personaName ?? "";
            set
            {
                // The raw field is compared ordinally, so "Abc" and "abc" are different names, and
                // setting "" on an absent name makes it present.
                if (string.Equals(__pbn__personaName, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__personaName = value;

                IsChanged = true;
                OnPropertyChanged("personaName");
            }
        }
        /// <summary>
        /// Present means non-null, so a stored empty name is still written while a never-set one is
        /// not.
        /// </summary>
        public bool ShouldSerializepersonaName() => __pbn__personaName != null;
        public void ResetpersonaName() => __pbn__personaName = null;
        
        private uint? __pbn__message_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint message_id
        {
            get => __pbn__message_id ?? default;
            set
            {
                // As with requestid, assigning 0 to an absent message_id changes nothing because
                // the getter already reports 0.
                if (message_id == value)
                {
                    return;
                }

                __pbn__message_id = value;

                IsChanged = true;
                OnPropertyChanged("message_id");
            }
        }
        public bool ShouldSerializemessage_id() => __pbn__message_id != null;
        public void Resetmessage_id() => __pbn__message_id = null;
    }
}
