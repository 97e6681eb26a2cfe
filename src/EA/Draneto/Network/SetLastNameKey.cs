using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required last name key; it is written even when 0.
/// </summary>
[ProtoContract]
public class SetLastNameKey : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private uint _last_name_key;

   [ProtoMember(1, IsRequired = true)]
   public uint last_name_key
   {
      get => _last_name_key;
      set
      {
         if (_last_name_key == value)
            return;
         _last_name_key = value;
         IsChanged = true;
         OnPropertyChanged("last_name_key");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
