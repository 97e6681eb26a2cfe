/*
 * Wraps an ordered batch of ViewUpdateEntry messages under tag 1 for protobuf-net. The list is
 * created with the object and exposed only through a getter, so deserialization appends to it and
 * callers change the batch by editing the list itself.
 */
using ProtoBuf;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class ViewUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Changes to this list's contents don't set IsChanged or call OnPropertyChanged, since
        /// there is no setter to route them through.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.ViewUpdateEntry> _entries = new global::System.Collections.Generic.List<EA.Draneto.Network.ViewUpdateEntry>();
        [global::ProtoBuf.ProtoMember(1, Name = @"entries")]
        public List<EA.Draneto.Network.ViewUpdateEntry> entries { 
            get { return _entries; } 
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
