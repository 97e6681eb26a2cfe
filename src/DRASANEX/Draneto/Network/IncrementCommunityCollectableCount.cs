/*
 * Protobuf-net message, also a bindable view model, holding one optional count that reads 0 until
 * set and is written only when ShouldSerializecount sees a value.
 */
using ProtoBuf;
using SolneNia.ViewModels;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class IncrementCommunityCollectableCount : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__count;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint count
    {
      get => this.__pbn__count ?? 0U;
      set
      {
        // Setting 0 while unset returns early, so the count stays absent.
        if (this.count == value)
          return;
        this.__pbn__count = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (count));
      }
    }

    public bool ShouldSerializecount() => this.__pbn__count.HasValue;

    public void Resetcount() => this.__pbn__count = new uint?();
  }
}
