/*
 * Defines a protobuf-net message whose five fields are all optional: sim_id, obj_id and bone in
 * nullable backing fields with ShouldSerialize guards, and offset and balloon_view_offset as
 * Vector3 values compared with object.Equals. Each setter returns when the value is unchanged,
 * otherwise stores it, sets IsChanged and calls OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class ReslotPlumbbob : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// sim_id, obj_id and bone read 0 while unset, and assigning 0 to an unset one keeps it
        /// unset and unwritten; 0 is written only after another value was stored first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        
        public ulong sim_id
        {
          get { return __pbn__sim_id.GetValueOrDefault(); }
          set { if (sim_id == value) { return; }; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private ulong? __pbn__sim_id;

        [global::ProtoBuf.ProtoMember(2)]
        
        public ulong obj_id
        {
          get { return __pbn__obj_id.GetValueOrDefault(); }
          set { if (obj_id == value) { return; }; __pbn__obj_id = value; IsChanged = true; OnPropertyChanged("obj_id"); }
        }
        public bool ShouldSerializeobj_id() => __pbn__obj_id != null;
        public void Resetobj_id() => __pbn__obj_id = null;
        private ulong? __pbn__obj_id;

        [global::ProtoBuf.ProtoMember(3)]
        
        public uint bone
        {
          get { return __pbn__bone.GetValueOrDefault(); }
          set { if (bone == value) { return; }; __pbn__bone = value; IsChanged = true; OnPropertyChanged("bone"); }
        }
        public bool ShouldSerializebone() => __pbn__bone != null;
        public void Resetbone() => __pbn__bone = null;
        private uint? __pbn__bone;

        private Vector3 _offset = default;
        /// <summary>
        /// Compared with object.Equals, so whether two distinct Vector3 instances with equal
        /// coordinates count as a change depends on how Vector3 defines Equals.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        
        public Vector3 offset { get => _offset; set { if (object.Equals(_offset, value)) { return; }; _offset = value; IsChanged = true; OnPropertyChanged("offset"); } }
        private Vector3 _balloon_view_offset = default;
        /// <summary>
        /// Tracked separately from offset; changing one never raises a notification for the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        
        public Vector3 balloon_view_offset { get => _balloon_view_offset; set { if (object.Equals(_balloon_view_offset, value)) { return; }; _balloon_view_offset = value; IsChanged = true; OnPropertyChanged("balloon_view_offset"); } }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
