/*
 * Protobuf-net message and view model for a retail summary dialog. It holds a required name, an
 * optional subtitle and icon, optional hours open, a list of RetailSummaryLineItem entries and an
 * optional signed total. The total is stored as its own field rather than computed from the line
 * items, so the two agree only if whoever fills the message makes them.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class RetailSummaryDialog : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private LocalizedString nameText;
    private LocalizedString subtitleText;
    private IconInfo iconInfo;
    private List<RetailSummaryLineItem> lineItems = new List<RetailSummaryLineItem>();
    private uint? __pbn__hours_open;
    private int? __pbn__total_amount;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public LocalizedString name
    {
      get => this.nameText;
      set
      {
        // object.Equals returns true for the same reference or for two nulls and false when only
        // one side is null; otherwise it defers to the value's own Equals.
        if (object.Equals(this.nameText, value))
          return;
        this.nameText = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (name));
      }
    }

    [ProtoMember(2)]
    public LocalizedString subtitle
    {
      get => this.subtitleText;
      set
      {
        if (object.Equals(this.subtitleText, value))
          return;
        this.subtitleText = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (subtitle));
      }
    }

    [ProtoMember(3)]
    public IconInfo icon
    {
      get => this.iconInfo;
      set
      {
        if (object.Equals(this.iconInfo, value))
          return;
        this.iconInfo = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (icon));
      }
    }

    [ProtoMember(4)]
    public uint hours_open
    {
      get => this.__pbn__hours_open.GetValueOrDefault();
      set
      {
        // Unset reads as 0, so assigning 0 before any other value changes nothing and raises no
        // event.
        if ((int) this.hours_open == (int) value)
          return;
        this.__pbn__hours_open = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (hours_open));
      }
    }

    public bool ShouldSerializehours_open() => this.__pbn__hours_open.HasValue;

    public void Resethours_open() => this.__pbn__hours_open = new uint?();

    [ProtoMember(5)]
    public List<RetailSummaryLineItem> line_items => this.lineItems;

    /// <summary>
    /// Signed, unlike the other counts, so a negative total round-trips, and protobuf-net writes a
    /// negative int as a ten-byte varint.
    /// </summary>
    [ProtoMember(6)]
    public int total_amount
    {
      get => this.__pbn__total_amount.GetValueOrDefault();
      set
      {
        if (this.total_amount == value)
          return;
        this.__pbn__total_amount = new int?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (total_amount));
      }
    }

    public bool ShouldSerializetotal_amount() => this.__pbn__total_amount.HasValue;

    public void Resettotal_amount() => this.__pbn__total_amount = new int?();
  }
}
