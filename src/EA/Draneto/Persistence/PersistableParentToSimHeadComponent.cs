#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Records which sim info a head-attached object is parented to and on which bone.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableParentToSimHeadComponent : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__parent_sim_info_id;
        private ulong? __pbn__bone_hash;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Both ids are written as fixed 8-byte values. Changing DataFormat would break
        /// compatibility with existing saves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong parent_sim_info_id
        {
            get => __pbn__parent_sim_info_id ?? default;
            set
            {
                // Writing 0 to an unset id is swallowed here, so the field stays absent rather
                // than being saved as 0.
                if ( parent_sim_info_id == value )
                {
                    return;
                }

                __pbn__parent_sim_info_id = value;
                IsChanged = true;
                OnPropertyChanged( nameof( parent_sim_info_id ) );
            }
        }

        public bool ShouldSerializeparent_sim_info_id() => __pbn__parent_sim_info_id != null;

        public void Resetparent_sim_info_id() => __pbn__parent_sim_info_id = null;

        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong bone_hash
        {
            get => __pbn__bone_hash ?? default;
            set
            {
                if ( bone_hash == value )
                {
                    return;
                }

                __pbn__bone_hash = value;
                IsChanged = true;
                OnPropertyChanged( nameof( bone_hash ) );
            }
        }

        public bool ShouldSerializebone_hash() => __pbn__bone_hash != null;

        public void Resetbone_hash() => __pbn__bone_hash = null;

        public static class Extensions
        {
            public static PersistableParentToSimHeadComponent Getpersistable_data(
                PersistenceMaster.PersistableData obj
            )
            {
                if ( obj is null )
                {
                    return null;
                }

                // Extension field 21040. A null container returns null.
                return global::ProtoBuf.Extensible.GetValue< PersistableParentToSimHeadComponent >( obj, 21040 );
            }

            /// <summary>
            /// Appends rather than replaces; repeated appends merge when read back.
            /// </summary>
            public static void Setpersistable_data(
                PersistenceMaster.PersistableData obj,
                PersistableParentToSimHeadComponent value
            ) => global::ProtoBuf.Extensible.AppendValue( obj, 21040, value );
        }
    }
}
