/*
 * Wraps one nested ExchangeSocialEnvelope as field 1 of a protobuf-net message and raises change
 * notification when the envelope is replaced. Unlike the scalar fields elsewhere, it has no
 * ShouldSerialize or Reset pair; a null envelope is simply not written.
 */
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.Collections.Generic;
    [global::ProtoBuf.ProtoContract(Name = @"SocialExchangeMessage", IgnoreListHandling = true)]
    public class SocialExchangeMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private ExchangeSocialEnvelope __pbn__envelope;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"envelope", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ExchangeSocialEnvelope envelope
        {
            get => __pbn__envelope;
            set
            {
                // Equality here is whatever Equals the envelope type defines, and changes made
                // inside the envelope never reach this setter.
                if (Equals(__pbn__envelope, value))
                {
                    return;
                }

                __pbn__envelope = value;

                IsChanged = true;
                OnPropertyChanged("envelope");
            }
        }
    }
}
