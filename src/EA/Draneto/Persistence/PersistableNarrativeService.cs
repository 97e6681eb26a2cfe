/*
 * Root record for narrative state. It holds arrays of active and completed narrative ids,
 * per-narrative records, per-street layer records, and a street cleanup flag together with the
 * streets it applies to. Tag numbers do not follow declaration order; the tags, not the order,
 * identify each member in the stream, so they must stay as they are for earlier data to load. The
 * arrays start as null and their setters compare by reference.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class PersistableNarrativeService : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool? __pbn__streets_need_cleanup;
    private ulong[] __pbn__streets_to_cleanup;
    private ulong[] __pbn__active_narratives;
    private ulong[] __pbn__completed_narratives;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong[] active_narratives
    {
      get
      {
        return this.__pbn__active_narratives;
      }
      set
      {
        if (object.Equals(this.__pbn__active_narratives, value))
          return;
        this.__pbn__active_narratives = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (active_narratives));
      }
    }

    [ProtoMember(2)]
    public ulong[] completed_narratives
    {
      get
      {
        return this.__pbn__completed_narratives;
      }
      set
      {
        if (object.Equals(this.__pbn__completed_narratives, value))
          return;
        this.__pbn__completed_narratives = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (completed_narratives));
      }
    }

    /// <summary>
    /// DefaultValue(true) matches the getter, which reads an unset field as true.
    /// </summary>
    [ProtoMember(5)]
    [DefaultValue(true)]
    public bool streets_need_cleanup
    {
      get
      {
        bool? nullable = this.__pbn__streets_need_cleanup;
        // An unset field gives true; otherwise the stored value is returned, so only an explicit
        // false reads as false.
        return !nullable.HasValue || nullable.GetValueOrDefault();
      }
      set
      {
        // Assigning true while the field is unset returns here and leaves it unset. Assigning
        // false stores false, and Reset then brings back the true reading.
        if (this.streets_need_cleanup == value)
          return;
        this.__pbn__streets_need_cleanup = new bool?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (streets_need_cleanup));
      }
    }

    public bool ShouldSerializestreets_need_cleanup()
    {
      return this.__pbn__streets_need_cleanup.HasValue;
    }

    public void Resetstreets_need_cleanup()
    {
      this.__pbn__streets_need_cleanup = new bool?();
    }

    /// <summary>
    /// A new array with the same ids counts as a change here, because the comparison is by
    /// reference.
    /// </summary>
    [ProtoMember(6)]
    public ulong[] streets_to_cleanup
    {
      get
      {
        return this.__pbn__streets_to_cleanup;
      }
      set
      {
        if (object.Equals(this.__pbn__streets_to_cleanup, value))
          return;
        this.__pbn__streets_to_cleanup = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (streets_to_cleanup));
      }
    }

    [ProtoMember(3)]
    public List<NarrativeData> narratives { get; } = new List<NarrativeData>();

    [ProtoMember(4)]
    public List<NarrativeLayerData> layer_data { get; } = new List<NarrativeLayerData>();
  }
}
