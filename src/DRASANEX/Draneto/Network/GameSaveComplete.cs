/*
 * Reports the outcome of a save as a protobuf-net message that doubles as a bindable view model.
 * return_status is required. save_cooldown and slot_id are optional nullables that read 0 when
 * absent, and failure_reason is a reference that stays null when not sent. Each setter changes
 * state only when the value differs, then sets IsChanged and raises a notification.
 */
using ProtoBuf;
using System;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class GameSaveComplete : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private uint _returnStatus;
    private float? __pbn__save_cooldown;
    private LocalizedString _failureReason;
    private uint? __pbn__slot_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public uint return_status
    {
      get => this._returnStatus;
      set
      {
        if (this._returnStatus == value)
          return;
        this._returnStatus = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (return_status));
      }
    }

    [ProtoMember(2)]
    public float save_cooldown
    {
      get => this.__pbn__save_cooldown ?? 0.0f;
      set
      {
        // Float comparison against the 0.0 fallback: setting 0 on an absent field leaves it
        // absent, while setting 1.5 stores it and marks it for serialization.
        if (this.save_cooldown == value)
          return;
        this.__pbn__save_cooldown = new float?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (save_cooldown));
      }
    }

    public bool ShouldSerializesave_cooldown() => this.__pbn__save_cooldown.HasValue;

    public void Resetsave_cooldown() => this.__pbn__save_cooldown = new float?();

    [ProtoMember(3)]
    public LocalizedString failure_reason
    {
      get => this._failureReason;
      set
      {
        // Null-aware comparison: assigning null over null returns early, while assigning null over
        // a value clears it and notifies.
        if (object.Equals(this._failureReason, value))
          return;
        this._failureReason = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (failure_reason));
      }
    }

    [ProtoMember(4)]
    public uint slot_id
    {
      get => this.__pbn__slot_id ?? 0U;
      set
      {
        if (this.slot_id == value)
          return;
        this.__pbn__slot_id = new uint?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (slot_id));
      }
    }

    public bool ShouldSerializeslot_id() => this.__pbn__slot_id.HasValue;

    public void Resetslot_id() => this.__pbn__slot_id = new uint?();
  }
}
