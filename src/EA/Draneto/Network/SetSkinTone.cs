using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required 64-bit skin tone value, written even when it is 0.
/// </summary>
[ProtoContract]
public class SetSkinTone : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private ulong _skin_tone;

   [ProtoMember(1, IsRequired = true)]
   public ulong skin_tone
   {
      get => _skin_tone;
      set
      {
         if (_skin_tone == value)
            return;
         _skin_tone = value;
         IsChanged = true;
         OnPropertyChanged("skin_tone");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
