/*
 * Persists one progression entry made of an event number and a progression value. Each member is
 * optional and is written only once a setter or deserialization has stored a value. Getters return
 * 0 for unset members, and the Reset methods return a member to unset without any change
 * notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class NarrativeProgressionData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint? __pbn__event;
    private ulong? __pbn__progression;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public uint @event
    {
      get
      {
        return this.__pbn__event.GetValueOrDefault();
      }
      set
      {
        // Both casts to int keep the same 32 bits. Setting 0 while the member is unset returns
        // here and leaves it unset.
        if ((int) this.@event == (int) value)
          return;
        this.__pbn__event = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (@event));
      }
    }

    public bool ShouldSerializeevent()
    {
      return this.__pbn__event.HasValue;
    }

    public void Resetevent()
    {
      this.__pbn__event = new uint?();
    }

    [ProtoMember(2)]
    public ulong progression
    {
      get
      {
        return this.__pbn__progression.GetValueOrDefault();
      }
      set
      {
        if ((long) this.progression == (long) value)
          return;
        this.__pbn__progression = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (progression));
      }
    }

    public bool ShouldSerializeprogression()
    {
      return this.__pbn__progression.HasValue;
    }

    public void Resetprogression()
    {
      this.__pbn__progression = new ulong?();
    }
  }
}
