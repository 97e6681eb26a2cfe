#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Saved notebook state. Each nested entry and sub-entry tracks which of its fields were
    /// actually present, so a round trip writes back only what was read or set.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableNotebookTracker : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields unknown to this contract, so they survive a read and rewrite instead of
        /// being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoContract()]
        public class NotebookSubEntryData : global::SolneNia.ViewModels.ViewModelBase,
            global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            private ulong? __pbn__sub_entry_id;
            private bool? __pbn__new_sub_entry;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
                global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// FixedSize writes this id as a plain 8-byte field rather than a varint. The wire type
            /// must match the reader's, or it will not decode.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong sub_entry_id
            {
                get => __pbn__sub_entry_id ?? default;
                set
                {
                    // The comparison runs against the getter, so on an unset field assigning 0
                    // returns early. The field stays unset and is not serialized.
                    if ( sub_entry_id == value )
                    {
                        return;
                    }

                    __pbn__sub_entry_id = value;
                    IsChanged = true;
                    OnPropertyChanged( nameof( sub_entry_id ) );
                }
            }

            /// <summary>
            /// protobuf-net calls this to decide whether to write the field. Only an explicitly set
            /// value is written, even when it equals the default.
            /// </summary>
            public bool ShouldSerializesub_entry_id() => __pbn__sub_entry_id != null;

            /// <summary>
            /// Makes the field absent again without raising a change notification or setting
            /// IsChanged.
            /// </summary>
            public void Resetsub_entry_id() => __pbn__sub_entry_id = null;

            [global::ProtoBuf.ProtoMember(2)]
            public bool new_sub_entry
            {
                get => __pbn__new_sub_entry ?? default;
                set
                {
                    if ( new_sub_entry == value )
                    {
                        return;
                    }

                    __pbn__new_sub_entry = value;
                    IsChanged = true;
                    OnPropertyChanged( nameof( new_sub_entry ) );
                }
            }

            public bool ShouldSerializenew_sub_entry() => __pbn__new_sub_entry != null;

            public void Resetnew_sub_entry() => __pbn__new_sub_entry = null;
        }

        [global::ProtoBuf.ProtoContract()]
        public class NotebookEntryData : global::SolneNia.ViewModels.ViewModelBase,
            global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            private ulong? __pbn__object_recipe_id;
            private ulong[] __pbn__object_entry_ids;
            private ulong? __pbn__tuning_reference_id;
            private bool? __pbn__new_entry;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
                global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong object_recipe_id
            {
                get => __pbn__object_recipe_id ?? default;
                set
                {
                    if ( object_recipe_id == value )
                    {
                        return;
                    }

                    __pbn__object_recipe_id = value;
                    IsChanged = true;
                    OnPropertyChanged( nameof( object_recipe_id ) );
                }
            }

            public bool ShouldSerializeobject_recipe_id() => __pbn__object_recipe_id != null;

            public void Resetobject_recipe_id() => __pbn__object_recipe_id = null;

            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong[] object_entry_ids
            {
                get => __pbn__object_entry_ids;
                set
                {
                    // Equals on arrays compares references. An array with the same contents still
                    // counts as a change, while editing elements in place raises nothing.
                    if ( Equals( __pbn__object_entry_ids, value ) )
                    {
                        return;
                    }

                    __pbn__object_entry_ids = value;
                    IsChanged = true;
                    OnPropertyChanged( nameof( object_entry_ids ) );
                }
            }

            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong tuning_reference_id
            {
                get => __pbn__tuning_reference_id ?? default;
                set
                {
                    if ( tuning_reference_id == value )
                    {
                        return;
                    }

                    __pbn__tuning_reference_id = value;
                    IsChanged = true;
                    OnPropertyChanged( nameof( tuning_reference_id ) );
                }
            }

            public bool ShouldSerializetuning_reference_id() => __pbn__tuning_reference_id != null;

            public void Resettuning_reference_id() => __pbn__tuning_reference_id = null;

            /// <summary>
            /// Here an absent field reads as true, not false. Assigning true to an unset field
            /// therefore leaves it unset and unwritten.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue( true )]
            public bool new_entry
            {
                get => __pbn__new_entry ?? true;
                set
                {
                    if ( new_entry == value )
                    {
                        return;
                    }

                    __pbn__new_entry = value;
                    IsChanged = true;
                    OnPropertyChanged( nameof( new_entry ) );
                }
            }

            public bool ShouldSerializenew_entry() => __pbn__new_entry != null;

            public void Resetnew_entry() => __pbn__new_entry = null;

            /// <summary>
            /// Getter-only lists are filled in place on deserialization. Adding or removing items
            /// does not set IsChanged or raise notifications.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5)]
            public global::System.Collections.Generic.List< NotebookSubEntryData > object_sub_entries { get; } =
                new global::System.Collections.Generic.List< NotebookSubEntryData >();
        }

        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List< NotebookEntryData > notebook_entries { get; } =
            new global::System.Collections.Generic.List< NotebookEntryData >();

        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null container. Otherwise it reads the extension stored under
            /// field 21035 of PersistableData.
            /// </summary>
            public static PersistableNotebookTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if ( obj is null )
                {
                    return null;
                }

                return global::ProtoBuf.Extensible.GetValue< PersistableNotebookTracker >(obj, 21035);
            }

            /// <summary>
            /// AppendValue adds another occurrence of field 21035 rather than replacing the old
            /// one. On read, protobuf merges repeated message fields, so old data can persist
            /// alongside the new.
            /// </summary>
            public static void Setpersistable_data(
                PersistenceMaster.PersistableData obj,
                PersistableNotebookTracker value
            ) => global::ProtoBuf.Extensible.AppendValue( obj, 21035, value );
        }
    }
}
