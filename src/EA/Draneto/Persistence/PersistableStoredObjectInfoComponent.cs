/*
 * Captures a stored object as a protobuf-net message: its definition id, custom name, object id, a
 * list of state entries, and a list of StoredObjectData entries. Each StoredObjectData repeats a
 * similar shape, with a required type code and a fixed-width object id. The top-level message is
 * attached to PersistenceMaster.PersistableData as extension field 21046. Scalar and string
 * setters skip equal values, and otherwise store them, set IsChanged and raise OnPropertyChanged.
 * The two lists are get-only and filled in place, so their contents change without any
 * notification.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableStoredObjectInfoComponent : ViewModelBase, IExtensible
    {
        private ulong? __pbn__object_definition_id;
        [ProtoBuf.ProtoMember(1)]
        public ulong object_definition_id
        {
            get { return __pbn__object_definition_id.GetValueOrDefault(); }
            // Assigning 0 while unset is swallowed by the equality check, leaving the field
            // unserialized.
            set { if (object_definition_id == value) return; __pbn__object_definition_id = value; IsChanged = true; OnPropertyChanged("object_definition_id"); }
        }
        public bool ShouldSerializeobject_definition_id() => __pbn__object_definition_id != null;
        public void Resetobject_definition_id() => __pbn__object_definition_id = null;

        private string __pbn__custom_name;
        [ProtoBuf.ProtoMember(2)]
        [System.ComponentModel.DefaultValue("")]
        public string custom_name
        {
            get { return __pbn__custom_name ?? ""; }
            // Compares against the raw field, so assigning "" to an unset name is a real change:
            // it stores "", and ShouldSerializecustom_name then returns true.
            set { if (System.String.Equals(__pbn__custom_name, value, System.StringComparison.Ordinal)) return; __pbn__custom_name = value; IsChanged = true; OnPropertyChanged("custom_name"); }
        }
        public bool ShouldSerializecustom_name() => __pbn__custom_name != null;
        public void Resetcustom_name() => __pbn__custom_name = null;

        private ulong? __pbn__object_id;
        /// <summary>
        /// This member is wire number 4, although it is declared before states, which is number 3.
        /// Protobuf field numbers, not declaration order, fix the format, so renumbering breaks
        /// existing saves.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public ulong object_id
        {
            get { return __pbn__object_id.GetValueOrDefault(); }
            set { if (object_id == value) return; __pbn__object_id = value; IsChanged = true; OnPropertyChanged("object_id"); }
        }
        public bool ShouldSerializeobject_id() => __pbn__object_id != null;
        public void Resetobject_id() => __pbn__object_id = null;

        /// <summary>
        /// Created eagerly so states is never null, and protobuf-net fills this existing list on
        /// read. Adding or removing entries neither sets IsChanged nor raises OnPropertyChanged.
        /// </summary>
        private List<StateComponentState> __pbn__states = new List<StateComponentState>();
        [ProtoBuf.ProtoMember(3)]
        public List<StateComponentState> states { get => this.__pbn__states; }

        /// <summary>
        /// Same rules as states: never null, filled in place on read, and changes to the list raise
        /// no notification.
        /// </summary>
        private List<StoredObjectData> __pbn__stored_object_data = new List<StoredObjectData>();
        [ProtoBuf.ProtoMember(5)]
        public List<StoredObjectData> stored_object_data { get => this.__pbn__stored_object_data; }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// One stored item. Its type code and object id are required, its definition id and name
        /// are optional, and states is again an always-present list. Here custom_name is number 3
        /// and states is number 4, the reverse of the outer message.
        /// </summary>
        [ProtoContract()]
        public class StoredObjectData : ViewModelBase, IExtensible
        {
            private uint __pbn__stored_object_type;
            /// <summary>
            /// IsRequired makes this value always written, even when 0, and it has no unset state.
            /// </summary>
            [ProtoBuf.ProtoMember(1, IsRequired = true)]
            public uint stored_object_type
            {
                get { return this.__pbn__stored_object_type; }
                set { if (this.__pbn__stored_object_type == value) return; this.__pbn__stored_object_type = value; IsChanged = true; OnPropertyChanged("stored_object_type"); }
            }

            private ulong? __pbn__object_definition_id;
            [ProtoBuf.ProtoMember(2)]
            public ulong object_definition_id
            {
                get { return __pbn__object_definition_id.GetValueOrDefault(); }
                // Optional like the outer definition id: assigning 0 while unset leaves it null
                // and unserialized.
                set { if (object_definition_id == value) return; __pbn__object_definition_id = value; IsChanged = true; OnPropertyChanged("object_definition_id"); }
            }
            public bool ShouldSerializeobject_definition_id() => __pbn__object_definition_id != null;
            public void Resetobject_definition_id() => __pbn__object_definition_id = null;

            private List<StateComponentState> __pbn__states = new List<StateComponentState>();
            [ProtoBuf.ProtoMember(4)]
            public List<StateComponentState> states { get => this.__pbn__states; }

            private string __pbn__custom_name;
            [ProtoBuf.ProtoMember(3)]
            [System.ComponentModel.DefaultValue("")]
            public string custom_name
            {
                get { return __pbn__custom_name ?? ""; }
                set { if (System.String.Equals(__pbn__custom_name, value, System.StringComparison.Ordinal)) return; __pbn__custom_name = value; IsChanged = true; OnPropertyChanged("custom_name"); }
            }
            public bool ShouldSerializecustom_name() => __pbn__custom_name != null;
            public void Resetcustom_name() => __pbn__custom_name = null;

            private ulong __pbn__object_id;
            /// <summary>
            /// FixedSize encodes the id as a fixed 8-byte value instead of a varint, and IsRequired
            /// makes it always written. Changing either setting changes the wire format of existing
            /// data.
            /// </summary>
            [ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize, IsRequired = true)]
            public ulong object_id
            {
                get { return this.__pbn__object_id; }
                set { if (this.__pbn__object_id == value) return; this.__pbn__object_id = value; IsChanged = true; OnPropertyChanged("object_id"); }
            }

            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null container. Otherwise it reads field 21046, the number the
            /// setter appends under.
            /// </summary>
            public static PersistableStoredObjectInfoComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
                => obj == null ? default(PersistableStoredObjectInfoComponent) : ProtoBuf.Extensible.GetValue<PersistableStoredObjectInfoComponent>(obj, 21046);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStoredObjectInfoComponent value)
                => ProtoBuf.Extensible.AppendValue<PersistableStoredObjectInfoComponent>(obj, 21046, value);
        }
    }
}
