using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message naming a rig resource by a required key.
/// </summary>
[ProtoContract]
public class SetRig : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private ResourceKey _key;

   [ProtoMember(1, IsRequired = true)]
   public ResourceKey key
   {
      get => _key;
      set
      {
         if (Equals(_key, value))
            return;
         _key = value;
         IsChanged = true;
         OnPropertyChanged("key");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
