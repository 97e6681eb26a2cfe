using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required first name key; it is written even when 0.
/// </summary>
[ProtoContract]
public class SetFirstNameKey : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private uint _first_name_key;

   [ProtoMember(1, IsRequired = true)]
   public uint first_name_key
   {
      get => _first_name_key;
      set
      {
         if (_first_name_key == value)
            return;
         _first_name_key = value;
         IsChanged = true;
         OnPropertyChanged("first_name_key");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
