/*
 * Protobuf-net message, also a bindable view model, with one optional slot_id that reads 0 until
 * set; ShouldSerializeslot_id tells the serializer whether to write it, and Resetslot_id makes it
 * absent again.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class GameSaveCheatLock : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__slot_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint slot_id
    {
      get => this.__pbn__slot_id ?? 0U;
      set
      {
        // Setting 0 on an unset field returns early, so the field stays absent.
        if (this.slot_id == value)
          return;
        this.__pbn__slot_id = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (slot_id));
      }
    }

    public bool ShouldSerializeslot_id() => this.__pbn__slot_id.HasValue;

    public void Resetslot_id() => this.__pbn__slot_id = new uint?();
  }
}
