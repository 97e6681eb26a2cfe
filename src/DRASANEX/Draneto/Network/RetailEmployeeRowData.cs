/*
 * Describes one employee row for a retail dialog as a protobuf-net message that is also a view
 * model. Each setter acts only when the value differs: it stores the value, sets IsChanged and
 * raises a property-changed event named after the property. Optional numbers keep their presence
 * in nullable fields, so unset ones are left off the wire. Unknown fields are held in the
 * extension slot, so they survive a round trip.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class RetailEmployeeRowData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong simId;
    private LocalizedString satisfactionString;
    private List<RetailEmployeeSkillData> skillDataList = new List<RetailEmployeeSkillData>();
    /// <summary>
    /// Null means the field was never set or was reset, and the public property then reads as 0.
    /// </summary>
    private uint? __pbn__pay;
    private uint? __pbn__current_career_level;
    private uint? __pbn__max_career_level;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Sent as a fixed 8-byte value instead of a varint, and written even when it is zero because
    /// it is required.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong sim_id
    {
      get => this.simId;
      set
      {
        if ((long) this.simId == (long) value)
          return;
        this.simId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (sim_id));
      }
    }

    [ProtoMember(2)]
    public LocalizedString satisfaction_string
    {
      get => this.satisfactionString;
      set
      {
        if (object.Equals(this.satisfactionString, value))
          return;
        this.satisfactionString = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (satisfaction_string));
      }
    }

    /// <summary>
    /// Field numbers, not declaration order, fix the wire layout, so this list is tag 4 even though
    /// it is declared before tag 3.
    /// </summary>
    [ProtoMember(4)]
    public List<RetailEmployeeSkillData> skill_data => this.skillDataList;

    [ProtoMember(3)]
    public uint pay
    {
      get => this.__pbn__pay.GetValueOrDefault();
      set
      {
        // Compares with the getter, so setting 0 on an unset pay returns here and leaves the field
        // unset and unserialized.
        if ((int) this.pay == (int) value)
          return;
        this.__pbn__pay = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (pay));
      }
    }

    /// <summary>
    /// protobuf-net finds this method by naming convention and omits pay while it returns false.
    /// </summary>
    public bool ShouldSerializepay() => this.__pbn__pay.HasValue;

    public void Resetpay() => this.__pbn__pay = new uint?();

    [ProtoMember(5)]
    public uint current_career_level
    {
      get => this.__pbn__current_career_level.GetValueOrDefault();
      set
      {
        if ((int) this.current_career_level == (int) value)
          return;
        this.__pbn__current_career_level = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (current_career_level));
      }
    }

    public bool ShouldSerializecurrent_career_level() => this.__pbn__current_career_level.HasValue;

    public void Resetcurrent_career_level() => this.__pbn__current_career_level = new uint?();

    [ProtoMember(6)]
    public uint max_career_level
    {
      get => this.__pbn__max_career_level.GetValueOrDefault();
      set
      {
        if ((int) this.max_career_level == (int) value)
          return;
        this.__pbn__max_career_level = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (max_career_level));
      }
    }

    public bool ShouldSerializemax_career_level() => this.__pbn__max_career_level.HasValue;

    public void Resetmax_career_level() => this.__pbn__max_career_level = new uint?();
  }
}
