/*
 * Holds a 64-bit id, two strings and a uint count as protobuf fields 1 to 4 on a change-tracked
 * view-model base. Numeric fields treat their default specially: the setter compares with the
 * getter, so 0 on an unset field is dropped. String fields compare the raw backing value, so "" on
 * an unset field is stored and sent. Each field's ShouldSerialize method reports presence to the
 * serializer, and Reset clears it without notification.
 */
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialRequestFollowersMessage: ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__playerid;

    [ProtoMember(1)]
    public ulong playerid
    {
      get
      {
        ulong? nullable = this.__pbn__playerid;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        if (this.playerid != value)
        {
          this.__pbn__playerid = new ulong?(value);
          this.IsChanged = true;
          OnPropertyChanged("playerid");
        }
      }
    }

    public bool ShouldSerializeplayerid()
    {
      return this.__pbn__playerid.HasValue;
    }

    public void Resetplayerid()
    {
      this.__pbn__playerid = new ulong?();
    }

    private string __pbn__id;

    [DefaultValue("")]
    [ProtoMember(2)]
    public string id
    {
      get
      {
        // A null backing field reads as "", matching the DefaultValue attribute, so callers never
        // see null even after Resetid.
        return this.__pbn__id ?? "";
      }
      set
      {
        if (string.Equals(this.__pbn__id, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__id = value;
        this.IsChanged = true;
        OnPropertyChanged("id");
      }
    }

    public bool ShouldSerializeid()
    {
      return this.__pbn__id != null;
    }

    public void Resetid()
    {
      this.__pbn__id = null;
    }

    private string __pbn__prev_last_persona;

    [DefaultValue("")]
    [ProtoMember(3)]
    public string prev_last_persona
    {
      get
      {
        return this.__pbn__prev_last_persona ?? "";
      }
      set
      {
        // Ordinal comparison against the raw field: setting null on a stored value clears it and
        // raises a change, after which ShouldSerializeprev_last_persona is false.
        if (string.Equals(this.__pbn__prev_last_persona, value, System.StringComparison.Ordinal))
          return;
        this.__pbn__prev_last_persona = value;
        this.IsChanged = true;
        OnPropertyChanged("prev_last_persona");
      }
    }

    public bool ShouldSerializeprev_last_persona()
    {
      return this.__pbn__prev_last_persona != null;
    }

    public void Resetprev_last_persona()
    {
      this.__pbn__prev_last_persona = null;
    }

    private uint? __pbn__num_request;

    [ProtoMember(4)]
    public uint num_request
    {
      get
      {
        uint? nullable = this.__pbn__num_request;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Example: when unset, setting 20 stores it, marks it present and raises a change, and
        // setting 20 again does nothing. Setting 0 afterwards stores 0 and keeps it present, since
        // 20 differs from 0.
        if (this.num_request != value)
        {
          this.__pbn__num_request = new uint?(value);
          this.IsChanged = true;
          OnPropertyChanged("num_request");
        }
      }
    }

    public bool ShouldSerializenum_request()
    {
      return this.__pbn__num_request.HasValue;
    }

    public void Resetnum_request()
    {
      this.__pbn__num_request = new uint?();
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
