using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message holding a list of suffix overrides; the list is get-only and created here, so it is
/// never null.
/// </summary>
[ProtoContract]
public class SetVoiceSuffixOverrides : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

   /// <summary>
   /// Adding or removing entries does not set IsChanged or raise a notification on this object.
   /// </summary>
   [ProtoMember(1)]
   public List<SetVoiceSuffixOverrides.SuffixOverride> suffix_overrides { get; } =
      new List<SetVoiceSuffixOverrides.SuffixOverride>();

   /// <summary>
   /// One override pair; both fields are required on the wire.
   /// </summary>
   [ProtoContract]
   public class SuffixOverride : ViewModelBase, IExtensible
   {
      private IExtension __pbn__extensionData;
      private uint _suffix_type;

      [ProtoMember(1, IsRequired = true)]
      public uint suffix_type
      {
         get => _suffix_type;
         set
         {
            if (_suffix_type == value)
               return;
            _suffix_type = value;
            IsChanged = true;
            OnPropertyChanged("suffix_type");
         }
      }

      IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
         ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

      private uint _suffix_override;

      [ProtoMember(2, IsRequired = true)]
      public uint suffix_override
      {
         get => _suffix_override;
         set
         {
            if (_suffix_override == value)
               return;
            _suffix_override = value;
            IsChanged = true;
            OnPropertyChanged("suffix_override");
         }
      }
   }
}
