/*
 * Holds one protobuf-net record that pairs a competition id with the highest placement reached in
 * it. Both members are required, so both are always written, even as zero. Setters skip equal
 * values and otherwise set IsChanged and call OnPropertyChanged, and the extension object carries
 * fields this contract does not declare.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class HorseCompetitionHighestPlacementData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong __pbn__competition_id;
    private ulong __pbn__highest_placement;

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
        if ((long) this.__pbn__competition_id == (long) value)
          return;
        this.__pbn__competition_id = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (competition_id));
      }
    }

    /// <summary>
    /// The placement is stored as a varint, so a small value such as 1 or 3 takes one byte after
    /// its tag.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public ulong highest_placement
    {
      get
      {
        return this.__pbn__highest_placement;
      }
      set
      {
        if ((long) this.__pbn__highest_placement == (long) value)
          return;
        this.__pbn__highest_placement = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (highest_placement));
      }
    }
  }
}
