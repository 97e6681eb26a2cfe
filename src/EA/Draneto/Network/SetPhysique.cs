using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required physique string; ordinal comparison treats strings differing only by
/// case as a change.
/// </summary>
[ProtoContract]
public class SetPhysique : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private string _physique;

   [ProtoMember(1, IsRequired = true)]
   public string physique
   {
      get => _physique;
      set
      {
         if (string.Equals(_physique, value, StringComparison.Ordinal))
            return;
         _physique = value;
         IsChanged = true;
         OnPropertyChanged("physique");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
