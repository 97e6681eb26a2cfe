#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Retail component state with a single optional cached value.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableRetailComponent : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// The nullable field tells "never set" apart from 0. Only the getter hides the difference.
        /// </summary>
        private int? __pbn__cached_value;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public int cached_value
        {
            get => __pbn__cached_value ?? default;
            set
            {
                // Assigning 0 to an unset value is treated as no change, so 0 is never written
                // unless the value was already set to something else first.
                if ( cached_value == value )
                {
                    return;
                }

                __pbn__cached_value = value;
                IsChanged = true;
                OnPropertyChanged( nameof( cached_value ) );
            }
        }

        public bool ShouldSerializecached_value() => __pbn__cached_value != null;

        public void Resetcached_value() => __pbn__cached_value = null;

        public static class Extensions
        {
            public static PersistableRetailComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if ( obj is null )
                {
                    return null;
                }

                // Reads extension field 21037. A null container yields null instead of throwing.
                return global::ProtoBuf.Extensible.GetValue< PersistableRetailComponent >(obj, 21037);
            }

            public static void Setpersistable_data(
                PersistenceMaster.PersistableData obj,
                PersistableRetailComponent value
            ) => global::ProtoBuf.Extensible.AppendValue( obj, 21037, value );
        }
    }
}
