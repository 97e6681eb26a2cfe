/*
 * Holds one protobuf-net record that links a competition, a rabbit hole, a sim and a horse by
 * their numeric ids. All four ids are required members, so each is written to the stream even when
 * it is zero, and their backing fields are plain values with no unset state. Each setter ignores a
 * value equal to the current one; otherwise it stores the value, sets IsChanged and calls
 * OnPropertyChanged with the property's name. The extension object keeps fields the contract does
 * not declare, so they survive a read and rewrite.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class HorseCompetitionData : ViewModelBase, IExtensible
  {
    /// <summary>
    /// protobuf-net keeps unknown fields read from the stream here, and GetExtensionObject creates
    /// the object only when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong __pbn__competition_id;
    private ulong __pbn__rabbit_hole_id;
    private ulong __pbn__sim_id;
    private ulong __pbn__horse_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public ulong competition_id
    {
      get
      {
        return this.__pbn__competition_id;
      }
      set
      {
        // Both casts to long keep the same 64 bits, so equal ulong values compare equal, including
        // values above long.MaxValue.
        if ((long) this.__pbn__competition_id == (long) value)
          return;
        this.__pbn__competition_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (competition_id));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong rabbit_hole_id
    {
      get
      {
        return this.__pbn__rabbit_hole_id;
      }
      set
      {
        if ((long) this.__pbn__rabbit_hole_id == (long) value)
          return;
        this.__pbn__rabbit_hole_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (rabbit_hole_id));
      }
    }

    /// <summary>
    /// FixedSize writes this id as eight raw bytes instead of a varint, which would take up to ten
    /// bytes for large values. The tag and the format together set the stored layout, so changing
    /// either one breaks reading earlier data.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong sim_id
    {
      get
      {
        return this.__pbn__sim_id;
      }
      set
      {
        if ((long) this.__pbn__sim_id == (long) value)
          return;
        this.__pbn__sim_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (sim_id));
      }
    }

    [ProtoMember(4, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong horse_id
    {
      get
      {
        return this.__pbn__horse_id;
      }
      set
      {
        if ((long) this.__pbn__horse_id == (long) value)
          return;
        this.__pbn__horse_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (horse_id));
      }
    }
  }
}
