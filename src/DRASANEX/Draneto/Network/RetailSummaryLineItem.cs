/*
 * Protobuf-net message and view model for one summary line. It holds a required localized name, an
 * optional localized item type, and an optional signed value whose presence is tracked apart from
 * the number.
 */
using System;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class RetailSummaryLineItem : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private LocalizedString nameText;
    private LocalizedString itemType;
    private int? __pbn__value;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public LocalizedString name
    {
      get => this.nameText;
      set
      {
        if (object.Equals(this.nameText, value))
          return;
        this.nameText = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (name));
      }
    }

    [ProtoMember(2)]
    public LocalizedString item_type
    {
      get => this.itemType;
      set
      {
        if (object.Equals(this.itemType, value))
          return;
        this.itemType = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (item_type));
      }
    }

    [ProtoMember(3)]
    public int value
    {
      get => this.__pbn__value.GetValueOrDefault();
      set
      {
        // Inside the setter, this.value is the property and value is the new argument, and the
        // getter turns an unset field into 0 for the comparison.
        if (this.value == value)
          return;
        this.__pbn__value = new int?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (value));
      }
    }

    public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

    /// <summary>
    /// Clears presence directly on the field, so it raises no event and leaves IsChanged as it was.
    /// </summary>
    public void Resetvalue() => this.__pbn__value = new int?();
  }
}
