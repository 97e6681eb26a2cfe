/*
 * Holds one required string in a protobuf-net message. It sets IsChanged and calls
 * OnPropertyChanged only when an assignment differs from the stored value.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;

namespace DRASANEX.Draneto.Persistence
{
    [ProtoContract]
    public class AccountSettingsData : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private string __pbn__data;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public string data
        {
            get { return __pbn__data; }
            set
            {
                // Ordinal comparison, so "abc" to "ABC" counts as a change while null to null
                // returns here.
                if (string.Equals(__pbn__data, value, StringComparison.Ordinal)) return;
                __pbn__data = value;
                IsChanged = true;
                OnPropertyChanged("data");
            }
        }
    }
}
