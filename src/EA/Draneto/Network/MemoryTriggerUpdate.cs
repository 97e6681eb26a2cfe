/*
 * Defines a protobuf-net message pairing two required fields, sim_id and trigger_memory, with
 * optional timeout and memory_id. Setters skip equal values and otherwise set IsChanged and call
 * OnPropertyChanged; the optional fields stay unwritten until a value differing from their getter
 * default is stored.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class MemoryTriggerUpdate : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong _sim_id = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        
        public ulong sim_id { get => _sim_id; set { if (_sim_id == value) { return; }; _sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); } }
        private bool _trigger_memory = default;
        /// <summary>
        /// Required, so a false flag is still written; unlike the optional fields it can never be
        /// left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        
        public bool trigger_memory { get => _trigger_memory; set { if (_trigger_memory == value) { return; }; _trigger_memory = value; IsChanged = true; OnPropertyChanged("trigger_memory"); } }
        /// <summary>
        /// Reads 0 while unset; Resettimeout clears a stored value back to unset without setting
        /// IsChanged or calling OnPropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        
        public ulong timeout
        {
          get { return __pbn__timeout.GetValueOrDefault(); }
          set { if (timeout == value) { return; }; __pbn__timeout = value; IsChanged = true; OnPropertyChanged("timeout"); }
        }
        public bool ShouldSerializetimeout() => __pbn__timeout != null;
        public void Resettimeout() => __pbn__timeout = null;
        private ulong? __pbn__timeout;

        /// <summary>
        /// Same pattern: assigning 0 first leaves memory_id unset and unwritten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        
        public ulong memory_id
        {
          get { return __pbn__memory_id.GetValueOrDefault(); }
          set { if (memory_id == value) { return; }; __pbn__memory_id = value; IsChanged = true; OnPropertyChanged("memory_id"); }
        }
        public bool ShouldSerializememory_id() => __pbn__memory_id != null;
        public void Resetmemory_id() => __pbn__memory_id = null;
        private ulong? __pbn__memory_id;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
