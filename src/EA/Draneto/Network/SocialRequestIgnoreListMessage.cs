/*
 * Wraps one optional 64-bit id as protobuf field 1 on a change-tracked view-model base. It is
 * written only after an assignment has changed the reported value, so a first assignment of 0
 * leaves it absent.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialRequestIgnoreListMessage: ViewModelBase, IExtensible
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

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Passes the backing field by reference so the extension store can be created when first
      // needed and kept to hold unknown fields.
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
