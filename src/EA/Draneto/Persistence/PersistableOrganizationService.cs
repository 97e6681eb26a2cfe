/*
 * Root record for organization state. It holds organization records, two lists of
 * OrganizationEventData that are kept apart only by their tags 2 and 3, and schedule callback
 * records. Each list is get-only, never null, and filled in place on read.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class PersistableOrganizationService : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;

    [ProtoMember(1)]
    public List<OrganizationData> organizations { get; } = new List<OrganizationData>();

    [ProtoMember(2)]
    public List<OrganizationEventData> org_festival_events { get; } = new List<OrganizationEventData>();

    [ProtoMember(3)]
    public List<OrganizationEventData> org_venue_events { get; } = new List<OrganizationEventData>();

    [ProtoMember(4)]
    public List<ScheduleEventCallbackData> schedule_cancelled_event_data { get; } = new List<ScheduleEventCallbackData>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }
  }
}
