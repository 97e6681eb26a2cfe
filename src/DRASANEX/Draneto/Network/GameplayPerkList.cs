/*
 * Protobuf-net message for a bucks type and a list of gameplay perks that is also a bindable view
 * model, so assigning a new bucks type flags the object as changed and notifies listeners.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class GameplayPerkList : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private List<GameplayPerk> perkList = new List<GameplayPerk>();
    private uint bucksType;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public uint bucks_type
    {
      get => this.bucksType;
      set
      {
        if ((int) this.bucksType == (int) value)
          return;
        this.bucksType = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (bucks_type));
      }
    }

    [ProtoMember(2)]
    public List<GameplayPerk> perk_list => this.perkList;
  }
}
