/*
 * Persists one narrative's id, whether its introduction was shown, and its progression entries.
 * The scalar members use nullable backing fields, so each one can be unset and is written only
 * when its ShouldSerialize method reports a stored value. The getters read an unset member as 0 or
 * false.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class NarrativeData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong? __pbn__narrative_id;
    private bool? __pbn__introduction_shown;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong narrative_id
    {
      get
      {
        return this.__pbn__narrative_id.GetValueOrDefault();
      }
      set
      {
        // The check goes through the getter, so setting 0 while the id is unset returns early; the
        // field stays unset and is still not written.
        if ((long) this.narrative_id == (long) value)
          return;
        this.__pbn__narrative_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (narrative_id));
      }
    }

    public bool ShouldSerializenarrative_id()
    {
      return this.__pbn__narrative_id.HasValue;
    }

    /// <summary>
    /// Clears the value without setting IsChanged or calling OnPropertyChanged, after which the
    /// getter reads 0.
    /// </summary>
    public void Resetnarrative_id()
    {
      this.__pbn__narrative_id = new ulong?();
    }

    [ProtoMember(2)]
    public bool introduction_shown
    {
      get
      {
        return this.__pbn__introduction_shown.GetValueOrDefault();
      }
      set
      {
        // As with narrative_id, setting false while the flag is unset leaves it unset and
        // unwritten.
        if (this.introduction_shown == value)
          return;
        this.__pbn__introduction_shown = new bool?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (introduction_shown));
      }
    }

    public bool ShouldSerializeintroduction_shown()
    {
      return this.__pbn__introduction_shown.HasValue;
    }

    public void Resetintroduction_shown()
    {
      this.__pbn__introduction_shown = new bool?();
    }

    [ProtoMember(3)]
    public List<NarrativeProgressionData> narrative_progression_entries { get; } = new List<NarrativeProgressionData>();
  }
}
