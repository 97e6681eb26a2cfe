using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required packed pronoun string; ordinal comparison, so any differing
/// character raises a change.
/// </summary>
[ProtoContract]
public class SetPackedPronouns : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private string _packed_pronouns;

   [ProtoMember(1, IsRequired = true)]
   public string packed_pronouns
   {
      get => _packed_pronouns;
      set
      {
         if (string.Equals(_packed_pronouns, value, StringComparison.Ordinal))
            return;
         _packed_pronouns = value;
         IsChanged = true;
         OnPropertyChanged("packed_pronouns");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
