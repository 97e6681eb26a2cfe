/*
 * Wraps a repeated list of PlexRatingMessage records for protobuf-net.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class PlexRatingUpdate : ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is get-only and created up front, so deserialization fills this instance, and
        /// adding or removing items sets no IsChanged flag and raises no notification.
        /// </summary>
        [ProtoMember(1)]
        public List<PlexRatingMessage> ratings {
            get; 
        } = new List<PlexRatingMessage>();

        private ProtoBuf.IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
