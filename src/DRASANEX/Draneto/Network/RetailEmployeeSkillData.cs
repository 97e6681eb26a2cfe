/*
 * Protobuf-net message and view model that pairs a skill id with an optional point count. The
 * skill id is sent as a required fixed 8-byte field, and the presence of the point count is
 * tracked apart from its value.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class RetailEmployeeSkillData : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong skillId;
    private uint? __pbn__curr_points;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong skill_id
    {
      get => this.skillId;
      set
      {
        if ((long) this.skillId == (long) value)
          return;
        this.skillId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (skill_id));
      }
    }

    [ProtoMember(2)]
    public uint curr_points
    {
      get => this.__pbn__curr_points.GetValueOrDefault();
      set
      {
        if ((int) this.curr_points == (int) value)
          return;
        this.__pbn__curr_points = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (curr_points));
      }
    }

    /// <summary>
    /// Resetcurr_points makes this false again, and a first assignment of 0 to an unset count
    /// returns early, so it does not make the field present either.
    /// </summary>
    public bool ShouldSerializecurr_points() => this.__pbn__curr_points.HasValue;

    public void Resetcurr_points() => this.__pbn__curr_points = new uint?();
  }
}
