/*
 * Carries one 64-bit id and two byte arrays as protobuf fields 1, 2 and 3, with change tracking
 * from the view-model base. Each field is sent only when its ShouldSerialize method finds a value,
 * and its Reset method returns it to that absent state.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialDeleteWallCommentMessage: ViewModelBase, IExtensible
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
        // Setting 0 while unset leaves the field absent, since the getter already reports 0.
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

    private byte[] __pbn__uuid;

    [ProtoMember(3)]
    public byte[] uuid
    {
      get
      {
        return this.__pbn__uuid;
      }
      set
      {
        // Reference comparison: only assigning a different array object, or null to a set field,
        // counts as a change.
        if (object.Equals(this.uuid, value))
          return;
        this.__pbn__uuid = value;
        this.IsChanged = true;
        OnPropertyChanged("uuid");
      }
    }

    public bool ShouldSerializeuuid()
    {
      return this.__pbn__uuid != null;
    }

    public void Resetuuid()
    {
      // Clears presence without touching IsChanged or calling OnPropertyChanged, so nothing is
      // notified.
      this.__pbn__uuid = null;
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
