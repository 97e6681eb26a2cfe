/*
 * Protobuf-net message, also a bindable view model, pairing a required name with a list of item
 * data.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class ShowObjectInventory : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private LocalizedString _name;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public LocalizedString name
    {
      get => this._name;
      set
      {
        if (object.Equals(this._name, value))
          return;
        this._name = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (name));
      }
    }

    /// <summary>
    /// Get-only and never null; entries added to it raise no change notification and do not set
    /// IsChanged.
    /// </summary>
    [ProtoMember(2)]
    public List<InventoryItemData> items { get; } = new List<InventoryItemData>();
  }
}
