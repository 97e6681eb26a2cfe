/*
 * Holds a byte array, two lists of differently typed feed items and an item count as protobuf
 * fields 1 to 4 on a change-tracked view-model base. The lists are created with the object, are
 * never null and are filled in place by the serializer. ending_uuid and num_items stay absent
 * until set and are written only when present.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialRequestFeedWallMessage: ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Both lists are readonly, so a deserialized message reuses these instances and decoded
    /// entries are appended to them.
    /// </summary>
    private readonly List<SocialFeedItemMessage> __pbn__messages = new List<SocialFeedItemMessage>();
    private readonly List<SocialFeedItemUnserializedMessage> __pbn__unserialized_messages = new List<SocialFeedItemUnserializedMessage>();
    private byte[] __pbn__ending_uuid;

    [ProtoMember(1)]
    public byte[] ending_uuid
    {
      get
      {
        return this.__pbn__ending_uuid;
      }
      set
      {
        // Reference comparison: assigning the same array again after editing its bytes raises no
        // change.
        if (object.Equals(this.ending_uuid, value))
          return;
        this.__pbn__ending_uuid = value;
        this.IsChanged = true;
        OnPropertyChanged("ending_uuid");
      }
    }

    public bool ShouldSerializeending_uuid()
    {
      return this.__pbn__ending_uuid != null;
    }

    public void Resetending_uuid()
    {
      this.__pbn__ending_uuid = null;
    }

    [ProtoMember(2)]
    public List<SocialFeedItemMessage> messages
    {
      get
      {
        return this.__pbn__messages;
      }
    }

    [ProtoMember(3)]
    public List<SocialFeedItemUnserializedMessage> unserialized_messages
    {
      get
      {
        return this.__pbn__unserialized_messages;
      }
    }

    private uint? __pbn__num_items;

    [ProtoMember(4)]
    public uint num_items
    {
      get
      {
        uint? nullable = this.__pbn__num_items;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Setting 0 on an unset count keeps it absent, because the getter already yields 0.
        if (this.num_items != value)
        {
          this.__pbn__num_items = new uint?(value);
          this.IsChanged = true;
          OnPropertyChanged("num_items");
        }
      }
    }

    public bool ShouldSerializenum_items()
    {
      return this.__pbn__num_items.HasValue;
    }

    public void Resetnum_items()
    {
      this.__pbn__num_items = new uint?();
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
