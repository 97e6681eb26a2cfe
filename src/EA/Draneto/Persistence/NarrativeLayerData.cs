/*
 * Persists an optional street id together with an array of layer ids. The street id is written
 * only after a value has been stored, while the array stays null until it is assigned.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class NarrativeLayerData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__street_id;
    private ulong[] __pbn__layers;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong street_id
    {
      get
      {
        return this.__pbn__street_id.GetValueOrDefault();
      }
      set
      {
        // Assigning 0 to an unset street id returns here, so ShouldSerializestreet_id stays false.
        if ((long) this.street_id == (long) value)
          return;
        this.__pbn__street_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (street_id));
      }
    }

    public bool ShouldSerializestreet_id()
    {
      return this.__pbn__street_id.HasValue;
    }

    public void Resetstreet_id()
    {
      this.__pbn__street_id = new ulong?();
    }

    [ProtoMember(2)]
    public ulong[] layers
    {
      get
      {
        return this.__pbn__layers;
      }
      set
      {
        // object.Equals compares arrays by reference, so a new array with equal contents still
        // counts as a change, while editing elements of the stored array raises nothing.
        if (object.Equals(this.__pbn__layers, value))
          return;
        this.__pbn__layers = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (layers));
      }
    }
  }
}
