/*
 * Holds eight protobuf fields on a change-tracked view-model base: a 64-bit id, two byte arrays, a
 * result count, a list of SocialWallCommentMessage items, two flags and a string token. The scalar
 * fields share one pattern. A nullable value or a nullable reference backing field marks presence,
 * the getter substitutes 0, false or "", and ShouldSerialize tells the serializer to skip absent
 * ones. The list is the only property with no setter and is always present.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialGetWallCommentsMessage: ViewModelBase, IExtensible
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
        // Uses the getter for comparison, so setting 0 on an unset id neither marks it present nor
        // raises a change.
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

    private byte[] __pbn__starting_uuid;

    [ProtoMember(3)]
    public byte[] starting_uuid
    {
      get
      {
        return this.__pbn__starting_uuid;
      }
      set
      {
        // Arrays compare by reference here, so a copy with equal contents is treated as new and
        // raises a change.
        if (object.Equals(this.starting_uuid, value))
          return;
        this.__pbn__starting_uuid = value;
        this.IsChanged = true;
        OnPropertyChanged("starting_uuid");
      }
    }

    public bool ShouldSerializestarting_uuid()
    {
      return this.__pbn__starting_uuid != null;
    }

    public void Resetstarting_uuid()
    {
      this.__pbn__starting_uuid = null;
    }

    private uint? __pbn__num_results;

    [ProtoMember(4)]
    public uint num_results
    {
      get
      {
        uint? nullable = this.__pbn__num_results;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Setting 0 while unset keeps the count absent, so no field 4 is written at all.
        if (this.num_results != value)
        {
          this.__pbn__num_results = new uint?(value);
          this.IsChanged = true;
          OnPropertyChanged("num_results");
        }
      }
    }

    public bool ShouldSerializenum_results()
    {
      return this.__pbn__num_results.HasValue;
    }

    public void Resetnum_results()
    {
      this.__pbn__num_results = new uint?();
    }

    /// <summary>
    /// Never null and filled in place during deserialization; changes to its contents are not
    /// reported through IsChanged or OnPropertyChanged.
    /// </summary>
    private readonly List<SocialWallCommentMessage> __pbn__messages = new List<SocialWallCommentMessage>();

    [ProtoMember(5)]
    public List<SocialWallCommentMessage> messages
    {
      get
      {
        return this.__pbn__messages;
      }
    }

    private bool? __pbn__hidden;

    [ProtoMember(6)]
    public bool hidden
    {
      get
      {
        bool? nullable = this.__pbn__hidden;
        // Unset reads as false. Because the setter compares with this value, assigning false to an
        // unset flag leaves it absent. Only true, or false assigned after true, gets written.
        return nullable.GetValueOrDefault(false);
      }
      set
      {
        if (this.hidden != value)
        {
          this.__pbn__hidden = new bool?(value);
          this.IsChanged = true;
          OnPropertyChanged("hidden");
        }
      }
    }

    public bool ShouldSerializehidden()
    {
      return this.__pbn__hidden.HasValue;
    }

    public void Resethidden()
    {
      this.__pbn__hidden = new bool?();
    }

    private bool? __pbn__exclude_reported;

    [ProtoMember(7)]
    public bool exclude_reported
    {
      get
      {
        bool? nullable = this.__pbn__exclude_reported;
        return nullable.GetValueOrDefault(false);
      }
      set
      {
        if (this.exclude_reported != value)
        {
          this.__pbn__exclude_reported = new bool?(value);
          this.IsChanged = true;
          OnPropertyChanged("exclude_reported");
        }
      }
    }

    public bool ShouldSerializeexclude_reported()
    {
      return this.__pbn__exclude_reported.HasValue;
    }

    public void Resetexclude_reported()
    {
      this.__pbn__exclude_reported = new bool?();
    }

    private string __pbn__nextToken;

    [DefaultValue("")]
    [ProtoMember(8)]
    public string nextToken
    {
      get
      {
        return this.__pbn__nextToken ?? "";
      }
      set
      {
        // Raw-field comparison: assigning "" to an unset token stores it and puts an empty field 8
        // on the wire. The numeric and bool setters, by contrast, ignore their default.
        if (string.Equals(this.__pbn__nextToken, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__nextToken = value;
        this.IsChanged = true;
        OnPropertyChanged("nextToken");
      }
    }

    public bool ShouldSerializenextToken()
    {
      return this.__pbn__nextToken != null;
    }

    public void ResetnextToken()
    {
      // Returns the token to absent without change notification, and the getter then yields ""
      // again.
      this.__pbn__nextToken = null;
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
