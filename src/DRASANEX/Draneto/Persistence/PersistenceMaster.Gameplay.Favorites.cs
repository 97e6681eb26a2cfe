/*
 * Saves the player's favourites as protobuf messages that also serve as bindable view models.
 * FavoritesData marks one favourite by a numeric type and two ids, and ItemStackFavoritesData
 * marks a stack by two keys and a scheme number. PersistableFavoritesTracker gathers both kinds in
 * two separate lists and is read and written as extension tag 21053 of PersistableData. Scalars
 * track presence through nullable fields, so a value never set reads as 0 but is not written out.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    /// <summary>
    /// A single favourite entry; the three numbers are stored as given, and no lookup of the ids
    /// happens here.
    /// </summary>
    [ProtoContract]
    public class FavoritesData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__favorite_type;
        private ulong? __pbn__favorite_id;
        private ulong? __pbn__favorite_def_id;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint favorite_type
        {
            get { return __pbn__favorite_type.GetValueOrDefault(); }
            set
            {
                // The early return compares the getter's value, so setting 0 on an unset field
                // leaves it absent.
                if (this.favorite_type == value) return;
                __pbn__favorite_type = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(favorite_type));
            }
        }
        public bool ShouldSerializefavorite_type() => __pbn__favorite_type != null;
        public void Resetfavorite_type() => __pbn__favorite_type = null;
        [ProtoMember(2)]
        public ulong favorite_id
        {
            get { return __pbn__favorite_id.GetValueOrDefault(); }
            set
            {
                if (this.favorite_id == value) return;
                __pbn__favorite_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(favorite_id));
            }
        }
        public bool ShouldSerializefavorite_id() => __pbn__favorite_id != null;
        public void Resetfavorite_id() => __pbn__favorite_id = null;
        [ProtoMember(3)]
        public ulong favorite_def_id
        {
            get { return __pbn__favorite_def_id.GetValueOrDefault(); }
            set
            {
                if (this.favorite_def_id == value) return;
                __pbn__favorite_def_id = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(favorite_def_id));
            }
        }
        public bool ShouldSerializefavorite_def_id() => __pbn__favorite_def_id != null;
        public void Resetfavorite_def_id() => __pbn__favorite_def_id = null;
    }

    /// <summary>
    /// Favourite entry for an item stack, identified by key and custom_key together with
    /// stack_scheme.
    /// </summary>
    [ProtoContract]
    public class ItemStackFavoritesData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// key and custom_key are separate optional fields; either can be present without the
        /// other.
        /// </summary>
        private ulong? __pbn__key;
        private ulong? __pbn__custom_key;
        private uint? __pbn__stack_scheme;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong key
        {
            get { return __pbn__key.GetValueOrDefault(); }
            set
            {
                if (this.key == value) return;
                __pbn__key = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(key));
            }
        }
        public bool ShouldSerializekey() => __pbn__key != null;
        public void Resetkey() => __pbn__key = null;
        [ProtoMember(2)]
        public ulong custom_key
        {
            get { return __pbn__custom_key.GetValueOrDefault(); }
            set
            {
                if (this.custom_key == value) return;
                __pbn__custom_key = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(custom_key));
            }
        }
        public bool ShouldSerializecustom_key() => __pbn__custom_key != null;
        public void Resetcustom_key() => __pbn__custom_key = null;
        [ProtoMember(3)]
        public uint stack_scheme
        {
            get { return __pbn__stack_scheme.GetValueOrDefault(); }
            set
            {
                if (this.stack_scheme == value) return;
                __pbn__stack_scheme = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(stack_scheme));
            }
        }
        /// <summary>
        /// Returns false until a value other than 0 has been assigned, or until deserialization
        /// supplies the field.
        /// </summary>
        public bool ShouldSerializestack_scheme() => __pbn__stack_scheme != null;
        public void Resetstack_scheme() => __pbn__stack_scheme = null;
    }

    /// <summary>
    /// Has no scalar fields, so nothing in it ever sets IsChanged; all changes happen inside the
    /// two lists.
    /// </summary>
    [ProtoContract]
    public class PersistableFavoritesTracker : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Get-only list created empty; entries are added in place and may repeat the same
        /// favourite.
        /// </summary>
        [ProtoMember(1)]
        public List<FavoritesData> favorites { get; } = new List<FavoritesData>();

        /// <summary>
        /// Stack favourites use their own list and field number 2, so they are never mixed with
        /// plain favourites.
        /// </summary>
        [ProtoMember(2)]
        public List<ItemStackFavoritesData> stack_favorites { get; } = new List<ItemStackFavoritesData>();
        public static class Extensions
        {
            /// <summary>
            /// A null container gives null; otherwise the tracker is decoded from extension tag
            /// 21053. The setter appends without checking for null.
            /// </summary>
            public static PersistableFavoritesTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj == null ? null : Extensible.GetValue<PersistableFavoritesTracker>(obj, 21053);
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableFavoritesTracker value) => Extensible.AppendValue<PersistableFavoritesTracker>(obj, 21053, value);
        }
    }
}
