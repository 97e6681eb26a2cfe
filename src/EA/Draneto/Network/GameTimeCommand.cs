/*
 * Carries a protobuf-net time message with five required values (clock_speed, game_speed,
 * server_time, sync_game_time, monotonic_time) and two optional ones, super_speed and
 * serial_number. Each setter returns on an equal value and otherwise stores it, sets IsChanged and
 * calls OnPropertyChanged with the property name. The optional values sit in nullable fields, so
 * the ShouldSerialize methods report them only once they are assigned, and the Reset methods clear
 * them back to unset.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class GameTimeCommand : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint __pbn__clock_speed;
    private float __pbn__game_speed;
    private ulong __pbn__server_time;
    private ulong __pbn__sync_game_time;
    private ulong __pbn__monotonic_time;
    private bool? __pbn__super_speed;
    private ulong? __pbn__serial_number;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public uint clock_speed
    {
      get => __pbn__clock_speed;
      set
      {
        if (__pbn__clock_speed == value)
          return;
        __pbn__clock_speed = value;
        IsChanged = true;
        OnPropertyChanged(nameof(clock_speed));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public float game_speed
    {
      get => __pbn__game_speed;
      set
      {
        // Float equality means NaN never equals itself, so each NaN assignment sets IsChanged and
        // raises the notification again. Also, 0.0 and -0.0 compare equal, so switching between
        // them is ignored.
        if (__pbn__game_speed == value)
          return;
        __pbn__game_speed = value;
        IsChanged = true;
        OnPropertyChanged(nameof(game_speed));
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public ulong server_time
    {
      get => __pbn__server_time;
      set
      {
        if (__pbn__server_time == value)
          return;
        __pbn__server_time = value;
        IsChanged = true;
        OnPropertyChanged(nameof(server_time));
      }
    }

    [ProtoMember(4, IsRequired = true)]
    public ulong sync_game_time
    {
      get => __pbn__sync_game_time;
      set
      {
        if (__pbn__sync_game_time == value)
          return;
        __pbn__sync_game_time = value;
        IsChanged = true;
        OnPropertyChanged(nameof(sync_game_time));
      }
    }

    [ProtoMember(5, IsRequired = true)]
    public ulong monotonic_time
    {
      get => __pbn__monotonic_time;
      set
      {
        if (__pbn__monotonic_time == value)
          return;
        __pbn__monotonic_time = value;
        IsChanged = true;
        OnPropertyChanged(nameof(monotonic_time));
      }
    }

    [DefaultValue(false)]
    [ProtoMember(6)]
    public bool super_speed
    {
      get => __pbn__super_speed ?? false;
      set
      {
        // Compares through the getter, so assigning false to an unset field returns early and
        // leaves it null. Assigning true and then false stores false and keeps the field
        // serialized.
        if (super_speed == value)
          return;
        __pbn__super_speed = value;
        IsChanged = true;
        OnPropertyChanged(nameof(super_speed));
      }
    }

    public bool ShouldSerializesuper_speed() => __pbn__super_speed != null;
    public void Resetsuper_speed() => __pbn__super_speed = null;

    [ProtoMember(7)]
    public ulong serial_number
    {
      get => __pbn__serial_number ?? 0UL;
      set
      {
        if (serial_number == value)
          return;
        __pbn__serial_number = value;
        IsChanged = true;
        OnPropertyChanged(nameof(serial_number));
      }
    }

    /// <summary>
    /// On a fresh object this is true only after a nonzero value has been set, because assigning 0
    /// first is swallowed by the getter comparison.
    /// </summary>
    public bool ShouldSerializeserial_number() => __pbn__serial_number != null;
    public void Resetserial_number() => __pbn__serial_number = null;
  }
}
