using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required breed name key; it is written even when 0.
/// </summary>
[ProtoContract]
public class SetBreedNameKey : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private uint _breed_name_key;

   [ProtoMember(1, IsRequired = true)]
   public uint breed_name_key
   {
      get => _breed_name_key;
      set
      {
         if (_breed_name_key == value)
            return;
         _breed_name_key = value;
         IsChanged = true;
         OnPropertyChanged("breed_name_key");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
