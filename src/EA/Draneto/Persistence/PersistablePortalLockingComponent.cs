#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Portal lock state kept as a list of LockData entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistablePortalLockingComponent : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Edits to this list bypass IsChanged and property notifications.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List< LockData > lock_data { get; } =
            new global::System.Collections.Generic.List< LockData >();

        public static class Extensions
        {
            public static PersistablePortalLockingComponent Getpersistable_data(
                PersistenceMaster.PersistableData obj
            )
            {
                if ( obj is null )
                {
                    return null;
                }

                // Extension field 21038. A null container returns null.
                return global::ProtoBuf.Extensible.GetValue< PersistablePortalLockingComponent >( obj, 21038 );
            }

            /// <summary>
            /// Appending again merges with any existing 21038 data on the next read.
            /// </summary>
            public static void Setpersistable_data(
                PersistenceMaster.PersistableData obj,
                PersistablePortalLockingComponent value
            ) => global::ProtoBuf.Extensible.AppendValue( obj, 21038, value );
        }
    }
}
