/*
 * Holds one saved flag and attaches it to a PersistenceMaster.PersistableData message as protobuf
 * extension field 21073 through the nested Extensions helpers. The extension data object keeps
 * fields this class does not know, so they survive a load and a later save.
 */
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract]
    public class PersistableChargeableComponent : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private bool __pbn__has_been_charged;
        /// <summary>
        /// IsRequired with a plain bool backing field means the flag is written on every save,
        /// false included.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool has_been_charged
        {
            get => __pbn__has_been_charged;
            set
            {
                if (__pbn__has_been_charged == value)
                    return;
                __pbn__has_been_charged = value;
                IsChanged = true;
                OnPropertyChanged(nameof(has_been_charged));
            }
        }

        public static class Extensions
        {
            public static PersistableChargeableComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                // A null message yields null instead of reaching the protobuf-net lookup.
                if (obj == null)
                    return null;
                return ProtoBuf.Extensible.GetValue<PersistableChargeableComponent>(obj, 21073);
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableChargeableComponent value) => ProtoBuf.Extensible.AppendValue(obj, 21073, value);
        }
    }
}
