/*
 * Defines a protobuf-net message with one optional cheats_enabled flag, change-tracked like the
 * other messages.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class CheatStatusUpdate : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Unset reads as false, and assigning false to an unset instance leaves it null, so the
        /// flag is omitted; only true, or false stored after true, gets written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        
        public bool cheats_enabled
        {
          get { return __pbn__cheats_enabled.GetValueOrDefault(); }
          set { if (cheats_enabled == value) { return; }; __pbn__cheats_enabled = value; IsChanged = true; OnPropertyChanged("cheats_enabled"); }
        }
        public bool ShouldSerializecheats_enabled() => __pbn__cheats_enabled != null;
        public void Resetcheats_enabled() => __pbn__cheats_enabled = null;
        private bool? __pbn__cheats_enabled;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
