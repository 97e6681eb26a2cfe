/*
 * Records which content packs and patch changelists a save depends on, as a protobuf-net message.
 * A setter that really changes a value sets IsChanged and calls OnPropertyChanged with the
 * property name.
 */
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

/// <summary>
/// An EA save-data protobuf message.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class GameContentData : ViewModelBase, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private uint[] __pbn__required_pack_ids;
    [global::ProtoBuf.ProtoMember(1)]
    public uint[] required_pack_ids
    {
        get => __pbn__required_pack_ids;
        set
        {
            // Arrays are compared by reference, so editing elements in place bypasses this setter
            // and is not tracked, while assigning an equal copy is treated as a change.
            if (!Equals(__pbn__required_pack_ids, value))
            {
                __pbn__required_pack_ids = value;
                IsChanged = true;
                OnPropertyChanged(nameof(required_pack_ids));
            }
        }
    }

    private uint[] __pbn__cds_patch_base_changelists;
    [global::ProtoBuf.ProtoMember(2)]
    public uint[] cds_patch_base_changelists
    {
        get => __pbn__cds_patch_base_changelists;
        set
        {
            if (!Equals(__pbn__cds_patch_base_changelists, value))
            {
                __pbn__cds_patch_base_changelists = value;
                IsChanged = true;
                OnPropertyChanged(nameof(cds_patch_base_changelists));
            }
        }
    }

    private bool? __pbn__cds_content_patch_mounted;
    [global::ProtoBuf.ProtoMember(3)]
    public bool cds_content_patch_mounted
    {
        get => __pbn__cds_content_patch_mounted ?? default;
        set
        {
            // The getter yields false when unset, so assigning false to an absent flag stores
            // nothing and it stays unwritten; assigning true stores it and it is written.
            if (cds_content_patch_mounted != value)
            {
                __pbn__cds_content_patch_mounted = value;
                IsChanged = true;
                OnPropertyChanged(nameof(cds_content_patch_mounted));
            }
        }
    }
    public bool ShouldSerializecds_content_patch_mounted() => __pbn__cds_content_patch_mounted != null;
    public void Resetcds_content_patch_mounted() => __pbn__cds_content_patch_mounted = null;
}
