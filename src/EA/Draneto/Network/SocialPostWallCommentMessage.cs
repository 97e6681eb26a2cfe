/*
 * Carries a 64-bit id, a byte array and a nested SocialWallCommentMessage as protobuf fields 1 to
 * 3 on a change-tracked view-model base. The id and the array have ShouldSerialize and Reset
 * methods, but the nested message has neither. Whether field 3 is written therefore depends only
 * on whether it is null.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialPostWallCommentMessage : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__nucleusid;

    [ProtoMember(1)]
    public ulong nucleusid
    {
      get
      {
        ulong? nullable = this.__pbn__nucleusid;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // 0 on an unset id is ignored, since the getter already reports 0.
        if (this.nucleusid != value)
        {
          this.__pbn__nucleusid = new ulong?(value);
          this.IsChanged = true;
          OnPropertyChanged("nucleusid");
        }
      }
    }

    public bool ShouldSerializenucleusid()
    {
      return this.__pbn__nucleusid.HasValue;
    }

    public void Resetnucleusid()
    {
      this.__pbn__nucleusid = new ulong?();
    }

    private byte[] __pbn__gallery_id;

    [ProtoMember(2)]
    public byte[] gallery_id
    {
      get
      {
        return this.__pbn__gallery_id;
      }
      set
      {
        if (object.Equals(this.gallery_id, value))
          return;
        this.__pbn__gallery_id = value;
        this.IsChanged = true;
        OnPropertyChanged("gallery_id");
      }
    }

    public bool ShouldSerializegallery_id()
    {
      return this.__pbn__gallery_id != null;
    }

    public void Resetgallery_id()
    {
      this.__pbn__gallery_id = null;
    }

    private SocialWallCommentMessage __pbn__message;

    [ProtoMember(3)]
    public SocialWallCommentMessage message
    {
      get
      {
        return this.__pbn__message;
      }
      set
      {
        // object.Equals first checks reference identity and null, then defers to the nested type's
        // Equals, so assigning the same instance does nothing.
        if (object.Equals(this.__pbn__message, value))
          return;
        this.__pbn__message = value;
        this.IsChanged = true;
        OnPropertyChanged("message");
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
