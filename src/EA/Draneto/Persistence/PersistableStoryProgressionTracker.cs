#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Pairs a chapter with a position. Index 0 and an unset index read the same through the
    /// getter.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableFutureStoryProgressionChapter : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__index;
        private PersistableStoryProgressionChapter __pbn__future_chapter;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public uint index
        {
            get => __pbn__index ?? default;
            set
            {
                if ( index == value )
                {
                    return;
                }

                __pbn__index = value;
                IsChanged = true;
                OnPropertyChanged( nameof( index ) );
            }
        }

        public bool ShouldSerializeindex() => __pbn__index != null;

        public void Resetindex() => __pbn__index = null;

        [global::ProtoBuf.ProtoMember(2)]
        public PersistableStoryProgressionChapter future_chapter
        {
            get => __pbn__future_chapter;
            set
            {
                // object.Equals uses the chapter's own Equals; absent an override that is
                // reference identity, so an equal copy still counts as a change.
                if ( Equals( __pbn__future_chapter, value ) )
                {
                    return;
                }

                __pbn__future_chapter = value;
                IsChanged = true;
                OnPropertyChanged( nameof( future_chapter ) );
            }
        }
    }

    /// <summary>
    /// One story chapter. Field numbers run 1, 3, 4 on properties, while 2 is the future_chapters
    /// list declared last. Declaration order does not affect the wire format.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoryProgressionChapter : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__type;
        /// <summary>
        /// Opaque bytes kept as-is. Unlike the value fields, an empty array is still written
        /// because only null counts as absent.
        /// </summary>
        private byte[] __pbn__action_data;
        private ulong? __pbn__completion_time;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong type
        {
            get => __pbn__type ?? default;
            set
            {
                if ( type == value )
                {
                    return;
                }

                __pbn__type = value;
                IsChanged = true;
                OnPropertyChanged( nameof( type ) );
            }
        }

        public bool ShouldSerializetype() => __pbn__type != null;

        public void Resettype() => __pbn__type = null;

        [global::ProtoBuf.ProtoMember(3)]
        public byte[] action_data
        {
            get => __pbn__action_data;
            set
            {
                // Reference comparison only. Identical bytes in a new array still raise a change.
                if ( Equals( __pbn__action_data, value ) )
                {
                    return;
                }

                __pbn__action_data = value;
                IsChanged = true;
                OnPropertyChanged( nameof( action_data ) );
            }
        }

        public bool ShouldSerializeaction_data() => __pbn__action_data != null;

        public void Resetaction_data() => __pbn__action_data = null;

        [global::ProtoBuf.ProtoMember(4)]
        public ulong completion_time
        {
            get => __pbn__completion_time ?? default;
            set
            {
                if ( completion_time == value )
                {
                    return;
                }

                __pbn__completion_time = value;
                IsChanged = true;
                OnPropertyChanged( nameof( completion_time ) );
            }
        }

        public bool ShouldSerializecompletion_time() => __pbn__completion_time != null;

        public void Resetcompletion_time() => __pbn__completion_time = null;

        /// <summary>
        /// Chapters nest: a future chapter holds a chapter that can hold further future chapters,
        /// with no depth limit in this code.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List< PersistableFutureStoryProgressionChapter >
            future_chapters { get; } =
            new global::System.Collections.Generic.List< PersistableFutureStoryProgressionChapter >();
    }

    /// <summary>
    /// A saved participant can carry an id, a plain string and a localized string side by side. The
    /// code does not enforce which one is used.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoryProgressionSavedParticipant : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__participant_type;
        private ulong? __pbn__participant_id;
        private string __pbn__participant_str;
        private global::EA.Draneto.Network.LocalizedString __pbn__participant_loc_str;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public uint participant_type
        {
            get => __pbn__participant_type ?? default;
            set
            {
                if ( participant_type == value )
                {
                    return;
                }

                __pbn__participant_type = value;
                IsChanged = true;
                OnPropertyChanged( nameof( participant_type ) );
            }
        }

        public bool ShouldSerializeparticipant_type() => __pbn__participant_type != null;

        public void Resetparticipant_type() => __pbn__participant_type = null;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong participant_id
        {
            get => __pbn__participant_id ?? default;
            set
            {
                if ( participant_id == value )
                {
                    return;
                }

                __pbn__participant_id = value;
                IsChanged = true;
                OnPropertyChanged( nameof( participant_id ) );
            }
        }

        public bool ShouldSerializeparticipant_id() => __pbn__participant_id != null;

        public void Resetparticipant_id() => __pbn__participant_id = null;

        /// <summary>
        /// An unset string reads as "". Assigning "" is still a change, because the ordinal
        /// comparison is against the null backing field, so "" then gets serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue( "" )]
        public string participant_str
        {
            get => __pbn__participant_str ?? "";
            set
            {
                // Assigning null after a value clears the field and marks it changed.
                if ( string.Equals( __pbn__participant_str, value, global::System.StringComparison.Ordinal ) )
                {
                    return;
                }

                __pbn__participant_str = value;
                IsChanged = true;
                OnPropertyChanged( nameof( participant_str ) );
            }
        }

        public bool ShouldSerializeparticipant_str() => __pbn__participant_str != null;

        public void Resetparticipant_str() => __pbn__participant_str = null;

        [global::ProtoBuf.ProtoMember(4)]
        public global::EA.Draneto.Network.LocalizedString participant_loc_str
        {
            get => __pbn__participant_loc_str;
            set
            {
                if ( Equals( __pbn__participant_loc_str, value ) )
                {
                    return;
                }

                __pbn__participant_loc_str = value;
                IsChanged = true;
                OnPropertyChanged( nameof( participant_loc_str ) );
            }
        }
    }

    /// <summary>
    /// One story arc with its current chapter, past chapters and remembered participants.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoryProgressionArc : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__type;
        private PersistableStoryProgressionChapter __pbn__current_chapter;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong type
        {
            get => __pbn__type ?? default;
            set
            {
                if ( type == value )
                {
                    return;
                }

                __pbn__type = value;
                IsChanged = true;
                OnPropertyChanged( nameof( type ) );
            }
        }

        public bool ShouldSerializetype() => __pbn__type != null;

        public void Resettype() => __pbn__type = null;

        [global::ProtoBuf.ProtoMember(2)]
        public PersistableStoryProgressionChapter current_chapter
        {
            get => __pbn__current_chapter;
            set
            {
                if ( Equals( __pbn__current_chapter, value ) )
                {
                    return;
                }

                __pbn__current_chapter = value;
                IsChanged = true;
                OnPropertyChanged( nameof( current_chapter ) );
            }
        }

        /// <summary>
        /// Changes to historical_chapters and saved_participants are invisible to IsChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List< PersistableStoryProgressionChapter >
            historical_chapters { get; } =
            new global::System.Collections.Generic.List< PersistableStoryProgressionChapter >();

        [global::ProtoBuf.ProtoMember(4)]
        public global::System.Collections.Generic.List< PersistableStoryProgressionSavedParticipant >
            saved_participants { get; } =
            new global::System.Collections.Generic.List< PersistableStoryProgressionSavedParticipant >();
    }

    /// <summary>
    /// Field 1 is absent here; arcs start at field 2. Reusing 1 could clash with data in existing
    /// saves.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableStoryProgressionTracker : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List< PersistableStoryProgressionArc > current_arcs { get; } =
            new global::System.Collections.Generic.List< PersistableStoryProgressionArc >();

        [global::ProtoBuf.ProtoMember(3)]
        public global::System.Collections.Generic.List< PersistableStoryProgressionArc > historical_arcs { get; } =
            new global::System.Collections.Generic.List< PersistableStoryProgressionArc >();

        public static class Extensions
        {
            public static PersistableStoryProgressionTracker Getpersistable_data(
                PersistenceMaster.PersistableData obj
            )
            {
                if ( obj is null )
                {
                    return null;
                }

                // Extension field 21039. A null container returns null.
                return global::ProtoBuf.Extensible.GetValue< PersistableStoryProgressionTracker >( obj, 21039 );
            }

            /// <summary>
            /// Appending again merges the arc lists on read, so arcs can appear twice.
            /// </summary>
            public static void Setpersistable_data(
                PersistenceMaster.PersistableData obj,
                PersistableStoryProgressionTracker value
            ) => global::ProtoBuf.Extensible.AppendValue( obj, 21039, value );
        }
    }
}
