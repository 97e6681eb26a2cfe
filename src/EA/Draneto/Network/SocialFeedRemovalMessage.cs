/*
 * Wraps a single byte array as protobuf field 1 on a view-model base. It is sent only when
 * non-null, and assigning a different array object flags IsChanged and calls OnPropertyChanged.
 */
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class SocialFeedRemovalMessage: ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private byte[] __pbn__feed_id;

    [ProtoMember(1)]
    public byte[] feed_id
    {
      get
      {
        return this.__pbn__feed_id;
      }
      set
      {
        if (object.Equals(this.feed_id, value))
          return;
        this.__pbn__feed_id = value;
        this.IsChanged = true;
        OnPropertyChanged("feed_id");
      }
    }

    public bool ShouldSerializefeed_id()
    {
      return this.__pbn__feed_id != null;
    }

    public void Resetfeed_id()
    {
      // Does not flag IsChanged or call OnPropertyChanged.
      this.__pbn__feed_id = null;
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
