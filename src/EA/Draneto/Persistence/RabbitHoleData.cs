/*
 * Persists one rabbit hole record: scalar ids, time remaining, phase and career uid, plus three id
 * arrays. Every scalar is optional and backed by a nullable field that its ShouldSerialize method
 * checks, so only stored values are written, and each getter reads an unset scalar as 0. The
 * arrays are null until assigned and have no ShouldSerialize methods. Each setter returns early on
 * an equal value and otherwise stores the value, sets IsChanged and calls OnPropertyChanged; the
 * Reset methods clear a member without notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
  [ProtoContract]
  public class RabbitHoleData : ViewModelBase, IExtensible
  {
    /// <summary>
    /// Each nullable field separates "never set" from a stored 0, which the getter alone cannot
    /// show.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__sim_id;
    private ulong? __pbn__rabbit_hole_id;
    private ulong? __pbn__time_remaining;
    private ulong[] __pbn__linked_sim_ids;
    private ulong? __pbn__picked_stat_id;
    private ulong? __pbn__rabbit_hole_instance_id;
    private ulong[] __pbn__linked_rabbit_hole_ids;
    private ulong? __pbn__phase;
    private ulong? __pbn__career_uid;
    private ulong[] __pbn__all_participant_sim_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Only sim_id in this class uses FixedSize, so it always takes eight bytes when present; the
    /// other scalars are varints whose size grows with the value.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
      get
      {
        return this.__pbn__sim_id.GetValueOrDefault();
      }
      set
      {
        // Assigning 0 while the id is unset exits here, so the field stays unset and
        // ShouldSerializesim_id stays false.
        if ((long) this.sim_id == (long) value)
          return;
        this.__pbn__sim_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (sim_id));
      }
    }

    public bool ShouldSerializesim_id()
    {
      return this.__pbn__sim_id.HasValue;
    }

    public void Resetsim_id()
    {
      this.__pbn__sim_id = new ulong?();
    }

    /// <summary>
    /// As a varint, a small id such as 5 costs one byte after its tag.
    /// </summary>
    [ProtoMember(2)]
    public ulong rabbit_hole_id
    {
      get
      {
        return this.__pbn__rabbit_hole_id.GetValueOrDefault();
      }
      set
      {
        if ((long) this.rabbit_hole_id == (long) value)
          return;
        this.__pbn__rabbit_hole_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (rabbit_hole_id));
      }
    }

    public bool ShouldSerializerabbit_hole_id()
    {
      return this.__pbn__rabbit_hole_id.HasValue;
    }

    public void Resetrabbit_hole_id()
    {
      this.__pbn__rabbit_hole_id = new ulong?();
    }

    /// <summary>
    /// The value is kept as a plain ulong with no unit conversion in this class, and 0 is both the
    /// reading for unset and a value that can be stored.
    /// </summary>
    [ProtoMember(3)]
    public ulong time_remaining
    {
      get
      {
        return this.__pbn__time_remaining.GetValueOrDefault();
      }
      set
      {
        if ((long) this.time_remaining == (long) value)
          return;
        this.__pbn__time_remaining = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (time_remaining));
      }
    }

    public bool ShouldSerializetime_remaining()
    {
      return this.__pbn__time_remaining.HasValue;
    }

    /// <summary>
    /// Afterwards time_remaining reads 0, but unlike a stored 0 it is not written.
    /// </summary>
    public void Resettime_remaining()
    {
      this.__pbn__time_remaining = new ulong?();
    }

    /// <summary>
    /// The setter keeps the given array reference, so later edits to its elements bypass the setter
    /// and set no change flag.
    /// </summary>
    [ProtoMember(4)]
    public ulong[] linked_sim_ids
    {
      get
      {
        return this.__pbn__linked_sim_ids;
      }
      set
      {
        // Passing the same array back returns early here, even if its elements were changed.
        if (object.Equals(this.__pbn__linked_sim_ids, value))
          return;
        this.__pbn__linked_sim_ids = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (linked_sim_ids));
      }
    }

    [ProtoMember(5)]
    public ulong picked_stat_id
    {
      get
      {
        return this.__pbn__picked_stat_id.GetValueOrDefault();
      }
      set
      {
        if ((long) this.picked_stat_id == (long) value)
          return;
        this.__pbn__picked_stat_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (picked_stat_id));
      }
    }

    public bool ShouldSerializepicked_stat_id()
    {
      return this.__pbn__picked_stat_id.HasValue;
    }

    public void Resetpicked_stat_id()
    {
      this.__pbn__picked_stat_id = new ulong?();
    }

    [ProtoMember(6)]
    public ulong rabbit_hole_instance_id
    {
      get
      {
        return this.__pbn__rabbit_hole_instance_id.GetValueOrDefault();
      }
      set
      {
        if ((long) this.rabbit_hole_instance_id == (long) value)
          return;
        this.__pbn__rabbit_hole_instance_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (rabbit_hole_instance_id));
      }
    }

    public bool ShouldSerializerabbit_hole_instance_id()
    {
      return this.__pbn__rabbit_hole_instance_id.HasValue;
    }

    public void Resetrabbit_hole_instance_id()
    {
      this.__pbn__rabbit_hole_instance_id = new ulong?();
    }

    /// <summary>
    /// No code here keeps this array consistent with linked_sim_ids or all_participant_sim_ids;
    /// each array is set on its own.
    /// </summary>
    [ProtoMember(7)]
    public ulong[] linked_rabbit_hole_ids
    {
      get
      {
        return this.__pbn__linked_rabbit_hole_ids;
      }
      set
      {
        if (object.Equals(this.__pbn__linked_rabbit_hole_ids, value))
          return;
        this.__pbn__linked_rabbit_hole_ids = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (linked_rabbit_hole_ids));
      }
    }

    /// <summary>
    /// The phase is a plain ulong, and no range is checked here.
    /// </summary>
    [ProtoMember(8)]
    public ulong phase
    {
      get
      {
        return this.__pbn__phase.GetValueOrDefault();
      }
      set
      {
        if ((long) this.phase == (long) value)
          return;
        this.__pbn__phase = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (phase));
      }
    }

    public bool ShouldSerializephase()
    {
      return this.__pbn__phase.HasValue;
    }

    public void Resetphase()
    {
      this.__pbn__phase = new ulong?();
    }

    /// <summary>
    /// Like every scalar in this class, career_uid is written only after a value has been stored.
    /// </summary>
    [ProtoMember(9)]
    public ulong career_uid
    {
      get
      {
        return this.__pbn__career_uid.GetValueOrDefault();
      }
      set
      {
        if ((long) this.career_uid == (long) value)
          return;
        this.__pbn__career_uid = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (career_uid));
      }
    }

    public bool ShouldSerializecareer_uid()
    {
      return this.__pbn__career_uid.HasValue;
    }

    public void Resetcareer_uid()
    {
      this.__pbn__career_uid = new ulong?();
    }

    /// <summary>
    /// Like the other arrays, this one is null until assigned and is compared by reference.
    /// </summary>
    [ProtoMember(10)]
    public ulong[] all_participant_sim_ids
    {
      get
      {
        return this.__pbn__all_participant_sim_ids;
      }
      set
      {
        if (object.Equals(this.__pbn__all_participant_sim_ids, value))
          return;
        this.__pbn__all_participant_sim_ids = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (all_participant_sim_ids));
      }
    }
  }
}
