/*
 * Stores one horse's id together with a list of its per-competition highest placements, each entry
 * a HorseCompetitionHighestPlacementData.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class HorseCompetitionHorsePlacementData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong __pbn__horse_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// This member is required and fixed size, so the id is always written as eight bytes, even
    /// when it is zero.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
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

    /// <summary>
    /// The list is get-only and starts empty, so protobuf-net appends decoded entries into it.
    /// Editing the list goes through no setter here, so this class does not set IsChanged for it.
    /// </summary>
    [ProtoMember(2)]
    public List<HorseCompetitionHighestPlacementData> placements { get; } = new List<HorseCompetitionHighestPlacementData>();
  }
}
