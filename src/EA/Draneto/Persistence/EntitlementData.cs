/*
 * Holds one entitlement record as a protobuf-net message whose setters, on a real change, set
 * IsChanged and call OnPropertyChanged. Optional fields keep a nullable or null backing field so
 * their ShouldSerialize methods can tell protobuf-net whether to write them, while the public
 * getters report zero for absent numbers.
 */
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

/// <summary>
/// An EA save-data protobuf message.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class EntitlementData : ViewModelBase, global::ProtoBuf.IExtensible
{
    /// <summary>
    /// protobuf-net keeps unknown fields met while reading here, so they are written back out on
    /// save rather than dropped.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong __pbn__transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public ulong transaction_id
    {
        get => __pbn__transaction_id;
        set
        {
            if (__pbn__transaction_id != value)
            {
                __pbn__transaction_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(transaction_id));
            }
        }
    }

    private byte[] __pbn__payload;
    [global::ProtoBuf.ProtoMember(2)]
    public byte[] payload
    {
        get => __pbn__payload;
        set
        {
            // Static Equals on two arrays compares references, so assigning a new array holding
            // the same bytes still counts as a change.
            if (!Equals(payload, value))
            {
                __pbn__payload = value;
                IsChanged = true;
                OnPropertyChanged(nameof(payload));
            }
        }
    }
    public bool ShouldSerializepayload() => __pbn__payload != null;
    /// <summary>
    /// Clears the field without setting IsChanged or calling OnPropertyChanged.
    /// </summary>
    public void Resetpayload() => __pbn__payload = null;

    private ulong? __pbn__initiation_time;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong initiation_time
    {
        get => __pbn__initiation_time ?? default;
        set
        {
            // The comparison goes through the getter, so setting 0 on an absent field leaves it
            // null and still omitted on save; any other value makes it present.
            if (initiation_time != value)
            {
                __pbn__initiation_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(initiation_time));
            }
        }
    }
    public bool ShouldSerializeinitiation_time() => __pbn__initiation_time != null;
    public void Resetinitiation_time() => __pbn__initiation_time = null;

    private ulong? __pbn__completion_time;
    [global::ProtoBuf.ProtoMember(4)]
    public ulong completion_time
    {
        get => __pbn__completion_time ?? default;
        set
        {
            if (completion_time != value)
            {
                __pbn__completion_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(completion_time));
            }
        }
    }
    public bool ShouldSerializecompletion_time() => __pbn__completion_time != null;
    public void Resetcompletion_time() => __pbn__completion_time = null;
}
