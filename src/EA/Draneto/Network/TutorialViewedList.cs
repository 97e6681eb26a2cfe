/*
 * Defines a protobuf-net message holding an optional array of tutorial_ids behind a change-tracked
 * property.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class TutorialViewedList : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong[]_tutorial_ids = default;
        /// <summary>
        /// Arrays compare by reference under object.Equals, so a new array with identical contents
        /// counts as a change, while editing elements in place raises nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        
        public ulong[]tutorial_ids { get => _tutorial_ids; set { if (object.Equals(_tutorial_ids, value)) { return; }; _tutorial_ids = value; IsChanged = true; OnPropertyChanged("tutorial_ids"); } }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
