/*
 * Declares the locking component, a list of LockData entries saved as extension tag 21057 on
 * PersistenceMaster.PersistableData.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;
namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableObjectLockingComponent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Get-only and never null; loading fills this same list, and adding or removing entries
        /// does not set IsChanged or raise notifications.
        /// </summary>
        [ProtoMember(1)]
        public List<LockData> lock_data { get; } = new List<LockData>();

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        public static class Extensions
        {
            /// <summary>
            /// A null obj yields null; otherwise the value under tag 21057 is returned, and each
            /// Setpersistable_data call appends another occurrence of that tag.
            /// </summary>
            public static PersistableObjectLockingComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null) return global::ProtoBuf.Extensible.GetValue<PersistableObjectLockingComponent>(obj, 21057);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableObjectLockingComponent value)
            {
                global::ProtoBuf.Extensible.AppendValue<PersistableObjectLockingComponent>(obj, 21057, value);
            }
        }
    }
}
