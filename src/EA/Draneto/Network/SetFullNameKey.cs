using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required full name key; it is written even when 0.
/// </summary>
[ProtoContract]
public class SetFullNameKey : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private uint _full_name_key;

   [ProtoMember(1, IsRequired = true)]
   public uint full_name_key
   {
      get => _full_name_key;
      set
      {
         if (_full_name_key == value)
            return;
         _full_name_key = value;
         IsChanged = true;
         OnPropertyChanged("full_name_key");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
