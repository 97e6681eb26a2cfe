using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required breed name; ordinal comparison, so a case-only edit still counts as
/// a change.
/// </summary>
[ProtoContract]
public class SetBreedName : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private string _breed_name;

   [ProtoMember(1, IsRequired = true)]
   public string breed_name
   {
      get => _breed_name;
      set
      {
         if (string.Equals(_breed_name, value, StringComparison.Ordinal))
            return;
         _breed_name = value;
         IsChanged = true;
         OnPropertyChanged("breed_name");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
