using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message carrying a required 64-bit custom texture value, always written.
/// </summary>
[ProtoContract]
public class SetCustomTexture : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private ulong _custom_texture;

   [ProtoMember(1, IsRequired = true)]
   public ulong custom_texture
   {
      get => _custom_texture;
      set
      {
         if (_custom_texture == value)
            return;
         _custom_texture = value;
         IsChanged = true;
         OnPropertyChanged("custom_texture");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
