/*
 * Holds a repeated bytes field, sfim_blob, as a protobuf-net message; each entry is one opaque
 * byte array.
 */
using System.Collections.Generic;
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.Collections.Generic;
    [global::ProtoBuf.ProtoContract(Name = @"SocialFollowersMessage", IgnoreListHandling = true)]
    public class SocialFollowersMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        /// <summary>
        /// The list is created once and never replaced, so the deserializer appends into it. Adding
        /// or removing entries raises no change notification, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"sfim_blob", IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> sfim_blob { get; } = new List<byte[]>();
    }
}
