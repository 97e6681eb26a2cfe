/*
 * Defines protobuf-net message contracts whose objects also act as view models. Each setter skips
 * unchanged values, then sets IsChanged and calls OnPropertyChanged from ViewModelBase. Optional
 * fields sit in nullable backing fields, where null means absent; the getter then yields the
 * type's default, and the matching ShouldSerialize method tells protobuf-net to leave the field
 * out. Required fields use plain backing fields and are always written. Repeated fields are
 * get-only lists that deserialization fills in place, and each class keeps unrecognised wire
 * fields in an extension store so they survive a read-then-write cycle.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class ChunkPersistenceEntry : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created by GetExtensionObject only when createIfMissing is true, so it stays null for
    /// messages that carry no unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Null means field 1 was never set or was reset; the getter then reports 0.
    /// </summary>
    private uint? __pbn__dataCRC;

    [global::ProtoBuf.ProtoMember(1)]
    public uint dataCRC
    {
        get => __pbn__dataCRC ?? default;
        set
        {
            // Compares against the getter, not the backing field, so on an unset entry assigning 0
            // returns here: the field stays null, no change is raised, and the value is still left
            // out when serialized.
            if (dataCRC == value) return;
            __pbn__dataCRC = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention; writing only non-null values is what
    /// keeps optional fields absent on the wire.
    /// </summary>
    public bool ShouldSerializedataCRC() => __pbn__dataCRC != null;
    /// <summary>
    /// Sets the field to null directly instead of going through the setter, so IsChanged and
    /// OnPropertyChanged are not touched.
    /// </summary>
    public void ResetdataCRC() => __pbn__dataCRC = null;

    private string __pbn__fileName;

    [global::ProtoBuf.ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fileName
    {
        get => __pbn__fileName ?? "";
        set
        {
            // Unlike the numeric setters, this compares the backing field, so assigning "" to an
            // unset name stores "" and makes it serialize. Assigning null over "" stores null and
            // raises a change, while the getter still returns "".
            if (string.Equals(__pbn__fileName, value, global::System.StringComparison.Ordinal)) return;
            __pbn__fileName = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public bool ShouldSerializefileName() => __pbn__fileName != null;
    public void ResetfileName() => __pbn__fileName = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class ChunkPersistenceFile : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Readonly and get-only: protobuf-net adds decoded entries to this existing list, and adding
    /// or removing items neither sets IsChanged nor raises a property change.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChunkPersistenceEntry> _entries = new global::System.Collections.Generic.List<ChunkPersistenceEntry>();
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<ChunkPersistenceEntry> entries => _entries;
  }

  [global::ProtoBuf.ProtoContract()]
  public class ClubBuildingInfo : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// Same list rules as entries: filled in place on deserialization, and edits to either list
    /// raise no change notification.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ClubCriteria> _criterias = new global::System.Collections.Generic.List<ClubCriteria>();
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<ClubCriteria> criterias => _criterias;

    private readonly global::System.Collections.Generic.List<LotInfoItem> _available_lots = new global::System.Collections.Generic.List<LotInfoItem>();
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<LotInfoItem> available_lots => _available_lots;
  }

  [global::ProtoBuf.ProtoContract()]
  public class Skill_Update : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong _skill_id;
    /// <summary>
    /// IsRequired makes protobuf-net always write this field, even when it is 0, which is why it
    /// has no ShouldSerialize or Reset pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong skill_id
    {
        get => _skill_id;
        set
        {
            if (_skill_id == value) return;
            _skill_id = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint _curr_points;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint curr_points
    {
        get => _curr_points;
        set
        {
            if (_curr_points == value) return;
            _curr_points = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private ulong? __pbn__sim_id;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong sim_id
    {
        get => __pbn__sim_id ?? default;
        set
        {
            if (sim_id == value) return;
            __pbn__sim_id = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SkillProgressUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong _skill_id;
    /// <summary>
    /// FixedSize encodes the id as eight fixed bytes instead of a varint, while the skill id in
    /// Skill_Update uses the default varint encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong skill_id
    {
        get => _skill_id;
        set
        {
            if (_skill_id == value) return;
            _skill_id = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private float _change_rate;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public float change_rate
    {
        get => _change_rate;
        set
        {
            // Exact float comparison: NaN never equals itself, so assigning NaN again always sets
            // IsChanged and raises a change.
            if (_change_rate == value) return;
            _change_rate = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint? __pbn__curr_points;
    [global::ProtoBuf.ProtoMember(3)]
    public uint curr_points
    {
        get => __pbn__curr_points ?? default;
        set
        {
            // As with dataCRC, assigning 0 to an unset value returns early and leaves the field
            // absent from the output.
            if (curr_points == value) return;
            __pbn__curr_points = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public bool ShouldSerializecurr_points() => __pbn__curr_points != null;
    public void Resetcurr_points() => __pbn__curr_points = null;

    private bool? __pbn__hide_progress_bar;
    [global::ProtoBuf.ProtoMember(4)]
    public bool hide_progress_bar
    {
        get => __pbn__hide_progress_bar ?? default;
        set
        {
            // On an unset flag, assigning false returns here, so an explicit false is not recorded
            // and is not written.
            if (hide_progress_bar == value) return;
            __pbn__hide_progress_bar = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public bool ShouldSerializehide_progress_bar() => __pbn__hide_progress_bar != null;
    public void Resethide_progress_bar() => __pbn__hide_progress_bar = null;
  }

  [global::ProtoBuf.ProtoContract()]
  public class SkillDelete : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__skill_id;
    /// <summary>
    /// Optional here but with the same eight-byte fixed encoding as the required id in
    /// SkillProgressUpdate; an unset id reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong skill_id
    {
        get => __pbn__skill_id ?? default;
        set
        {
            if (skill_id == value) return;
            __pbn__skill_id = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    /// <summary>
    /// Returns false after Resetskill_id, so the id is then dropped from the serialized message.
    /// </summary>
    public bool ShouldSerializeskill_id() => __pbn__skill_id != null;
    public void Resetskill_id() => __pbn__skill_id = null;
  }
}
