using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required 64-bit voice effect value, always written.
/// </summary>
[ProtoContract]
public class SetVoiceEffect : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private ulong _voice_effect;

   [ProtoMember(1, IsRequired = true)]
   public ulong voice_effect
   {
      get => _voice_effect;
      set
      {
         if (_voice_effect == value)
            return;
         _voice_effect = value;
         IsChanged = true;
         OnPropertyChanged("voice_effect");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
