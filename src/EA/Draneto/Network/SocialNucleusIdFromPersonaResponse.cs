/*
 * Carries a requestid, a nucleusid and a message_id in a protobuf-net message with change
 * notification. The two ids are fixed64 ulongs and message_id is a varint uint. All three read as
 * 0 when absent and have ShouldSerialize and Reset methods over nullable backing fields.
 */
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.Collections.Generic;
    /// <summary>
    /// The contract Name, which adds Message to the class name, is what protobuf-net uses for
    /// schema output; the encoded bytes depend only on field numbers and formats.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SocialNucleusIdFromPersonaResponseMessage", IgnoreListHandling = true)]
    public class SocialNucleusIdFromPersonaResponse : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private ulong? __pbn__requestid;
        /// <summary>
        /// Field 1 has the same number and fixed64 format as requestid in
        /// SocialRequestNucleusIdFromPersona, and field 3 matches that class's message_id.
        /// </summary>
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
        
        private ulong? __pbn__nucleusid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nucleusid", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong nucleusid
        {
            get => __pbn__nucleusid ?? default;
            set
            {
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
        
        private uint? __pbn__message_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint message_id
        {
            get => __pbn__message_id ?? default;
            set
            {
                // Setting 0 on an absent message_id returns early, so ShouldSerializemessage_id
                // stays false and the field is omitted.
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
