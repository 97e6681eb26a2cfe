/*
 * Declares two save-data components that attach to PersistenceMaster.PersistableData as protobuf
 * extension fields, under tags 21063 and 21064, through nested Extensions classes. Their setters
 * report changes through IsChanged and OnPropertyChanged, and unknown fields read from a save are
 * kept in the extension object so they are written back.
 */
using System;
using ProtoBuf;
using SolneNia.ViewModels;
namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableModularObjectComponent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// DataFormat.FixedSize writes each id as a fixed eight-byte value instead of a
        /// variable-length integer, so this setting determines the wire format of tag 1 and must
        /// match how existing data was written.
        /// </summary>
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] piece_ids
        {
            get
            {
                return this.__pbn__piece_ids;
            }
            set
            {
                // Equality is by reference, so a new array with the same ids counts as a change,
                // while in-place edits to the current array set nothing.
                if (object.Equals(this.piece_ids, value)) return; __pbn__piece_ids = value;
                this.IsChanged = true;
                OnPropertyChanged("piece_ids");
            }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        ulong[] __pbn__piece_ids;

        public static class Extensions
        {
            public static PersistableModularObjectComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null) return global::ProtoBuf.Extensible.GetValue<PersistableModularObjectComponent>(obj, 21063);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableModularObjectComponent value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableModularObjectComponent>(obj, 21063, value);
            }
        }
    }

    [ProtoContract()]
    public class PersistableStoredActorLocationComponent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds a single StoredLocation message; when it is null, nothing is written for tag 1.
        /// </summary>
        [ProtoMember(1)]
        public StoredLocation stored_location
        {
            get
            {
                return this.__pbn__stored_location;
            }
            set
            {
                // object.Equals defers to StoredLocation's Equals; under reference equality, a
                // separate instance holding the same data counts as a change.
                if (object.Equals(this.stored_location, value)) return; __pbn__stored_location = value;
                this.IsChanged = true;
                OnPropertyChanged("stored_location");
            }
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        StoredLocation __pbn__stored_location;

        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null obj; otherwise it reads extension tag 21064, the same tag
            /// Setpersistable_data appends under.
            /// </summary>
            public static PersistableStoredActorLocationComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                    return global::ProtoBuf.Extensible.GetValue<PersistableStoredActorLocationComponent>(obj, 21064);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStoredActorLocationComponent value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableStoredActorLocationComponent>(obj, 21064, value);
            }
        }
    }
}
