/*
 * Root record for horse competition state: a list of competition records and a list of per-horse
 * placement records. Both lists are get-only and are filled in place during deserialization.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class PersistableHorseCompetitionService : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public List<HorseCompetitionData> competitions { get; } = new List<HorseCompetitionData>();

    [ProtoMember(2)]
    public List<HorseCompetitionHorsePlacementData> horse_placements { get; } = new List<HorseCompetitionHorsePlacementData>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
