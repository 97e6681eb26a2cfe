/*
 * Carries a protobuf-net message of an ip, a port, an optional zone_id and optional
 * additional_params. Every setter ignores an equal value and otherwise stores it, sets IsChanged
 * and calls OnPropertyChanged. Optional fields use null to mean unset, which the ShouldSerialize
 * and Reset pairs read and restore.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class GSI_Open : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private string __pbn__ip;
    private uint __pbn__port;
    private ulong? __pbn__zone_id;
    private string __pbn__additional_params;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public string ip
    {
      get => __pbn__ip;
      set
      {
        if (string.Equals(__pbn__ip, value))
          return;
        __pbn__ip = value;
        IsChanged = true;
        OnPropertyChanged(nameof(ip));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint port
    {
      get => __pbn__port;
      set
      {
        if (__pbn__port == value)
          return;
        __pbn__port = value;
        IsChanged = true;
        OnPropertyChanged(nameof(port));
      }
    }

    [ProtoMember(3)]
    public ulong zone_id
    {
      get => __pbn__zone_id ?? 0UL;
      set
      {
        // Compares through the getter, so on an unset field assigning 0 returns early, and the
        // field stays null and unserialized.
        if (zone_id == value)
          return;
        __pbn__zone_id = value;
        IsChanged = true;
        OnPropertyChanged(nameof(zone_id));
      }
    }

    public bool ShouldSerializezone_id() => __pbn__zone_id != null;
    public void Resetzone_id() => __pbn__zone_id = null;

    [DefaultValue("")]
    [ProtoMember(4)]
    public string additional_params
    {
      get => __pbn__additional_params ?? "";
      set
      {
        // Compares the raw field, so assigning "" to an unset field stores it and makes
        // ShouldSerializeadditional_params return true, even though the getter reads "" either
        // way.
        if (string.Equals(__pbn__additional_params, value))
          return;
        __pbn__additional_params = value;
        IsChanged = true;
        OnPropertyChanged(nameof(additional_params));
      }
    }

    public bool ShouldSerializeadditional_params() => __pbn__additional_params != null;
    public void Resetadditional_params() => __pbn__additional_params = null;
  }
}
