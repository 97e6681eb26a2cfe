/*
 * Wraps one MannequinSimData as field 1 of a message that is stored as extension tag 21034 on a
 * PersistenceMaster.PersistableData, and the nested Extensions class reads and writes it there.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableMannequinComponent : ViewModelBase, IExtensible
    {
        [ProtoMember(1)]
        public MannequinSimData sim_info_data { get => __pbn__sim_info_data; set { if (!Equals(__pbn__sim_info_data, value)) { __pbn__sim_info_data = value; IsChanged = true; OnPropertyChanged(nameof(sim_info_data)); } } }

        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null holder; otherwise returns what protobuf-net finds under tag
            /// 21034, which is null when that field is absent.
            /// </summary>
            public static PersistableMannequinComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                    return Extensible.GetValue<PersistableMannequinComponent>(obj, 21034);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableMannequinComponent value)
            {
                Extensible.AppendValue(obj, 21034, value);
            }
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private MannequinSimData __pbn__sim_info_data;
    }
}
