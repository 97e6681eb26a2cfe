using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required first name; ordinal comparison, so a case-only edit still counts as
/// a change.
/// </summary>
[ProtoContract]
public class SetFirstName : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private string _first_name;

   [ProtoMember(1, IsRequired = true)]
   public string first_name
   {
      get => _first_name;
      set
      {
         if (string.Equals(_first_name, value, StringComparison.Ordinal))
            return;
         _first_name = value;
         IsChanged = true;
         OnPropertyChanged("first_name");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
