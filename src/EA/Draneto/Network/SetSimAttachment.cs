using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message attaching or detaching by a required attachment id, with an optional mode and infant id.
/// </summary>
[ProtoContract]
public class SetSimAttachment : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private ulong _attachment_id;

   [ProtoMember(1, IsRequired = true)]
   public ulong attachment_id
   {
      get => _attachment_id;
      set
      {
         if (_attachment_id == value)
            return;
         _attachment_id = value;
         IsChanged = true;
         OnPropertyChanged("attachment_id");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

   /// <summary>
   /// Null means absent; the getter then yields ATTACH, the zero enum value and the declared
   /// default.
   /// </summary>
   private SetSimAttachment.AttachOption? __pbn__attach_option;

   [ProtoMember(2)]
   [DefaultValue(SetSimAttachment.AttachOption.ATTACH)]
   public SetSimAttachment.AttachOption attach_option
   {
      get => __pbn__attach_option.GetValueOrDefault();
      set
      {
         // Setting ATTACH on an absent field returns early, so it stays unwritten.
         if (attach_option == value)
            return;
         __pbn__attach_option = value;
         IsChanged = true;
         OnPropertyChanged("attach_option");
      }
   }

   public bool ShouldSerializeattach_option() => __pbn__attach_option.HasValue;

   public void Resetattach_option() => __pbn__attach_option = new SetSimAttachment.AttachOption?();

   private ulong? __pbn__infant_id;

   /// <summary>
   /// FixedSize writes all 8 bytes as fixed64 rather than a varint; the reader must use the same
   /// encoding.
   /// </summary>
   [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
   public ulong infant_id
   {
      get => __pbn__infant_id.GetValueOrDefault();
      set
      {
         if (infant_id == value)
            return;
         __pbn__infant_id = value;
         IsChanged = true;
         OnPropertyChanged("infant_id");
      }
   }

   public bool ShouldSerializeinfant_id() => __pbn__infant_id.HasValue;
   public void Resetinfant_id() => __pbn__infant_id = new ulong?();

   /// <summary>
   /// Wire values are fixed; renumbering breaks compatibility with existing messages.
   /// </summary>
   [ProtoContract]
   public enum AttachOption
   {
      ATTACH = 0,
      DETACH = 1,
      PREBUILD = 2,
   }
}
