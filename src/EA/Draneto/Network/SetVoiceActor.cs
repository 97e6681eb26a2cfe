using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required voice actor value, written even when it is 0.
/// </summary>
[ProtoContract]
public class SetVoiceActor : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private uint _voice_actor;

   [ProtoMember(1, IsRequired = true)]
   public uint voice_actor
   {
      get => _voice_actor;
      set
      {
         if (_voice_actor == value)
            return;
         _voice_actor = value;
         IsChanged = true;
         OnPropertyChanged("voice_actor");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
