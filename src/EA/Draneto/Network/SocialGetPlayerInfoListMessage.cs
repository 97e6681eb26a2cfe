/*
 * Pairs a 64-bit id with a list of nested PlayerInfo entries as protobuf fields 1 and 2. Each
 * entry is itself a change-tracked message carrying an id and two strings. When reading, the
 * serializer fills the existing list through its getter. Each PlayerInfo follows the same
 * nullable-backing pattern as its parent: unset values read as 0 or "", and ShouldSerialize keeps
 * them off the wire. Adding or removing list entries does not touch IsChanged or call
 * OnPropertyChanged on the outer message.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialGetPlayerInfoListMessage: ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__player_nucleus_id;

    [ProtoMember(1)]
    public ulong player_nucleus_id
    {
      get
      {
        ulong? nullable = this.__pbn__player_nucleus_id;
        if (!nullable.HasValue)
          return 0;
        return nullable.GetValueOrDefault();
      }
      set
      {
        // Compares with the getter value, so 0 on an unset field is ignored and is still not
        // serialized.
        if (this.player_nucleus_id != value)
        {
          this.__pbn__player_nucleus_id = new ulong?(value);
          this.IsChanged = true;
          OnPropertyChanged("player_nucleus_id");
        }
      }
    }

    public bool ShouldSerializeplayer_nucleus_id()
    {
      return this.__pbn__player_nucleus_id.HasValue;
    }

    public void Resetplayer_nucleus_id()
    {
      this.__pbn__player_nucleus_id = new ulong?();
    }

    /// <summary>
    /// Readonly and created with the object, so the list is never null; an empty list puts nothing
    /// on the wire for field 2.
    /// </summary>
    private readonly List<SocialGetPlayerInfoListMessage.PlayerInfo> __pbn__player_info_list = new List<SocialGetPlayerInfoListMessage.PlayerInfo>();

    /// <summary>
    /// There is no setter, so decoded entries go into this same list and callers can only change
    /// its contents, never replace it.
    /// </summary>
    [ProtoMember(2)]
    public List<SocialGetPlayerInfoListMessage.PlayerInfo> player_info_list
    {
      get
      {
        return this.__pbn__player_info_list;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Represents one list entry. It has its own extension data, so unknown fields inside an entry
    /// survive a round trip separately from the outer message.
    /// </summary>
    [ProtoContract]
    public class PlayerInfo: ViewModelBase, IExtensible
    {
      private IExtension __pbn__extensionData;
      private ulong? __pbn__nucleus_id;

      [ProtoMember(1)]
      public ulong nucleus_id
      {
        get
        {
          ulong? nullable = this.__pbn__nucleus_id;
          if (!nullable.HasValue)
            return 0;
          return nullable.GetValueOrDefault();
        }
        set
        {
          if (this.nucleus_id != value)
          {
            this.__pbn__nucleus_id = new ulong?(value);
            this.IsChanged = true;
            OnPropertyChanged("nucleus_id");
          }
        }
      }

      public bool ShouldSerializenucleus_id()
      {
        return this.__pbn__nucleus_id.HasValue;
      }

      public void Resetnucleus_id()
      {
        this.__pbn__nucleus_id = new ulong?();
      }

      private string __pbn__origin_persona;

      [DefaultValue("")]
      [ProtoMember(2)]
      public string origin_persona
      {
        get
        {
          return this.__pbn__origin_persona ?? "";
        }
        set
        {
          // Compares the raw field, not the getter. Setting "" on an unset name stores it and
          // makes ShouldSerializeorigin_persona true, and setting null on a set name clears it and
          // raises a change.
          if (string.Equals(this.__pbn__origin_persona, value, System.StringComparison.Ordinal))
            return;
          this.__pbn__origin_persona = value;
          this.IsChanged = true;
          OnPropertyChanged("origin_persona");
        }
      }

      public bool ShouldSerializeorigin_persona()
      {
        return this.__pbn__origin_persona != null;
      }

      public void Resetorigin_persona()
      {
        this.__pbn__origin_persona = null;
      }

      private string __pbn__first_party_persona;

      [DefaultValue("")]
      [ProtoMember(3)]
      public string first_party_persona
      {
        get
        {
          return this.__pbn__first_party_persona ?? "";
        }
        set
        {
          if (string.Equals(this.__pbn__first_party_persona, value, System.StringComparison.Ordinal))
            return;
          this.__pbn__first_party_persona = value;
          this.IsChanged = true;
          OnPropertyChanged("first_party_persona");
        }
      }

      public bool ShouldSerializefirst_party_persona()
      {
        return this.__pbn__first_party_persona != null;
      }

      public void Resetfirst_party_persona()
      {
        this.__pbn__first_party_persona = null;
      }

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
      }
    }
  }
}
