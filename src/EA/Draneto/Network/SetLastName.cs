using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required last name; ordinal comparison, so a case-only edit still counts as a
/// change.
/// </summary>
[ProtoContract]
public class SetLastName : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private string _last_name;

   [ProtoMember(1, IsRequired = true)]
   public string last_name
   {
      get => _last_name;
      set
      {
         if (string.Equals(_last_name, value, StringComparison.Ordinal))
            return;
         _last_name = value;
         IsChanged = true;
         OnPropertyChanged("last_name");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
