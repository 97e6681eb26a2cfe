using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Required float shift; NaN never compares equal, so assigning it always raises a change.
/// </summary>
[ProtoContract]
public class SetSkinToneValShift : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private float _skin_tone_val_shift;

   [ProtoMember(1, IsRequired = true)]
   public float skin_tone_val_shift
   {
      get => _skin_tone_val_shift;
      set
      {
         if (_skin_tone_val_shift == value)
            return;
         _skin_tone_val_shift = value;
         IsChanged = true;
         OnPropertyChanged("skin_tone_val_shift");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
