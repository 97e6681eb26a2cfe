/*
 * Persists an organization event id together with a scheduled venue event time. Both are optional
 * and written only when a value has been stored. The getters read an unset member as 0, so callers
 * cannot tell an unset time from a stored 0 without ShouldSerializeschedule_venue_event_time.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class ScheduleEventCallbackData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__org_event_id;
    private ulong? __pbn__schedule_venue_event_time;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong org_event_id
    {
      get
      {
        return this.__pbn__org_event_id.GetValueOrDefault();
      }
      set
      {
        // Setting 0 while the id is unset returns here, so the id stays unwritten.
        if ((long) this.org_event_id == (long) value)
          return;
        this.__pbn__org_event_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (org_event_id));
      }
    }

    public bool ShouldSerializeorg_event_id()
    {
      return this.__pbn__org_event_id.HasValue;
    }

    public void Resetorg_event_id()
    {
      this.__pbn__org_event_id = new ulong?();
    }

    /// <summary>
    /// The time is kept as a raw ulong, and this class applies no unit or range to it.
    /// </summary>
    [ProtoMember(2)]
    public ulong schedule_venue_event_time
    {
      get
      {
        return this.__pbn__schedule_venue_event_time.GetValueOrDefault();
      }
      set
      {
        // Assigning 0 while the time is unset exits here, so it stays unset and is not written.
        if ((long) this.schedule_venue_event_time == (long) value)
          return;
        this.__pbn__schedule_venue_event_time = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (schedule_venue_event_time));
      }
    }

    public bool ShouldSerializeschedule_venue_event_time()
    {
      return this.__pbn__schedule_venue_event_time.HasValue;
    }

    /// <summary>
    /// Clears the time without touching IsChanged or calling OnPropertyChanged.
    /// </summary>
    public void Resetschedule_venue_event_time()
    {
      this.__pbn__schedule_venue_event_time = new ulong?();
    }
  }
}
