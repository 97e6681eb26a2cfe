using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message naming a model resource; the key is required on the wire.
/// </summary>
[ProtoContract]
public class SetModel : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private ResourceKey _key;

   /// <summary>
   /// IsRequired makes protobuf-net write the key even at its default and fail reading when it is
   /// missing.
   /// </summary>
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

   /// <summary>
   /// Absent and 0 read the same through the getter; ShouldSerializevariant_id tells them apart.
   /// </summary>
   private uint? __pbn__variant_id;

   [ProtoMember(2)]
   public uint variant_id
   {
      get => __pbn__variant_id.GetValueOrDefault();
      set
      {
         if (variant_id == value)
            return;
         __pbn__variant_id = value;
         IsChanged = true;
         OnPropertyChanged("variant_id");
      }
   }

   public bool ShouldSerializevariant_id() => __pbn__variant_id.HasValue;
   public void Resetvariant_id() => __pbn__variant_id = new uint?();
}
