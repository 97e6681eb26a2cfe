using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Single required pitch value; float equality means setting NaN always counts as a change, since
/// NaN never equals itself.
/// </summary>
[ProtoContract]
public class SetVoicePitch : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private float _voice_pitch;

   [ProtoMember(1, IsRequired = true)]
   public float voice_pitch
   {
      get => _voice_pitch;
      set
      {
         if (_voice_pitch == value)
            return;
         _voice_pitch = value;
         IsChanged = true;
         OnPropertyChanged("voice_pitch");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
