/*
 * Defines three protobuf-net messages: a lot id with a version, a lot id with a zone instance id,
 * and a container holding instance_info, active_lot_id and lists of both kinds. Scalar and
 * reference properties share one setter pattern that skips equal values and otherwise stores the
 * value, sets IsChanged and calls OnPropertyChanged. The two lists are created once and exposed
 * only through getters, so callers and the deserializer fill the same instances.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ZoneConnectedLotVersionData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint __pbn__lotID;
    private ulong __pbn__version;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// IsRequired makes protobuf-net write lotID even when it is 0, the value an unset field reads
    /// as.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public uint lotID
    {
      get => __pbn__lotID;
      set
      {
        if (__pbn__lotID == value)
          return;
        __pbn__lotID = value;
        IsChanged = true;
        OnPropertyChanged(nameof(lotID));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong version
    {
      get => __pbn__version;
      set
      {
        if (__pbn__version == value)
          return;
        __pbn__version = value;
        IsChanged = true;
        OnPropertyChanged(nameof(version));
      }
    }
  }

  [ProtoContract]
  public class ConnectedNeighborhoodLot : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint __pbn__lotId;
    private ulong __pbn__zoneInstanceId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public uint lotId
    {
      get => __pbn__lotId;
      set
      {
        if (__pbn__lotId == value)
          return;
        __pbn__lotId = value;
        IsChanged = true;
        OnPropertyChanged(nameof(lotId));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong zoneInstanceId
    {
      get => __pbn__zoneInstanceId;
      set
      {
        if (__pbn__zoneInstanceId == value)
          return;
        __pbn__zoneInstanceId = value;
        IsChanged = true;
        OnPropertyChanged(nameof(zoneInstanceId));
      }
    }
  }

  [ProtoContract]
  public class ZoneConnectedData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Readonly and created at construction, so lot_versions is never null. Adding to or removing
    /// from the list goes through no setter, so it sets neither IsChanged nor a property
    /// notification.
    /// </summary>
    private readonly List<ZoneConnectedLotVersionData> __pbn__lotVersions = new List<ZoneConnectedLotVersionData>();
    private readonly List<ConnectedNeighborhoodLot> __pbn__neighborhoodLots = new List<ConnectedNeighborhoodLot>();
    private GameInstanceInfoPB __pbn__instanceInfo;
    private uint __pbn__activeLotId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public GameInstanceInfoPB instance_info
    {
      get => __pbn__instanceInfo;
      set
      {
        // Static object.Equals returns early when both values are null or the same reference.
        // Other pairs fall to GameInstanceInfoPB's own Equals, so whether a distinct but equal
        // instance is ignored depends on that type.
        if (Equals(__pbn__instanceInfo, value))
          return;
        __pbn__instanceInfo = value;
        IsChanged = true;
        OnPropertyChanged(nameof(instance_info));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public uint active_lot_id
    {
      get => __pbn__activeLotId;
      set
      {
        if (__pbn__activeLotId == value)
          return;
        __pbn__activeLotId = value;
        IsChanged = true;
        OnPropertyChanged(nameof(active_lot_id));
      }
    }

    [ProtoMember(3)]
    public List<ZoneConnectedLotVersionData> lot_versions => __pbn__lotVersions;

    [ProtoMember(4)]
    public List<ConnectedNeighborhoodLot> neighborhood_lots => __pbn__neighborhoodLots;
  }
}
