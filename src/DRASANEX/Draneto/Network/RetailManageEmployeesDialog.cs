/*
 * Protobuf-net message and view model for a manage-employees dialog. It holds a required hiring
 * sim id, two lists of RetailEmployeeRowData for hired and available sims, and optional open and
 * locked slot counts. Scalar setters notify only on a real change, while the lists are changed in
 * place.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class RetailManageEmployeesDialog : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private ulong hiringSimId;
    /// <summary>
    /// Both lists start empty rather than null and have no setters, so readers can iterate them
    /// without a null check and deserialization appends to them.
    /// </summary>
    private List<RetailEmployeeRowData> employeeRows = new List<RetailEmployeeRowData>();
    private List<RetailEmployeeRowData> availableSimRows = new List<RetailEmployeeRowData>();
    private uint? __pbn__open_slots;
    private uint? __pbn__locked_slots;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong hiring_sim_id
    {
      get => this.hiringSimId;
      set
      {
        if ((long) this.hiringSimId == (long) value)
          return;
        this.hiringSimId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (hiring_sim_id));
      }
    }

    [ProtoMember(2)]
    public List<RetailEmployeeRowData> employees => this.employeeRows;

    [ProtoMember(3)]
    public List<RetailEmployeeRowData> available_sims => this.availableSimRows;

    [ProtoMember(4)]
    public uint open_slots
    {
      get => this.__pbn__open_slots.GetValueOrDefault();
      set
      {
        if ((int) this.open_slots == (int) value)
          return;
        this.__pbn__open_slots = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (open_slots));
      }
    }

    /// <summary>
    /// Omitted while the backing field is null. A nonzero count that is later set back to 0 stays
    /// present and is written as 0.
    /// </summary>
    public bool ShouldSerializeopen_slots() => this.__pbn__open_slots.HasValue;

    public void Resetopen_slots() => this.__pbn__open_slots = new uint?();

    [ProtoMember(5)]
    public uint locked_slots
    {
      get => this.__pbn__locked_slots.GetValueOrDefault();
      set
      {
        if ((int) this.locked_slots == (int) value)
          return;
        this.__pbn__locked_slots = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (locked_slots));
      }
    }

    public bool ShouldSerializelocked_slots() => this.__pbn__locked_slots.HasValue;

    public void Resetlocked_slots() => this.__pbn__locked_slots = new uint?();
  }
}
