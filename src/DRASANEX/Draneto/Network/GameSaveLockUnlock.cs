/*
 * Protobuf-net message, also a bindable view model, that tells whether saving is locked through
 * the required is_locked flag, which is always written, and an optional lock_reason that stays
 * null when not sent.
 */
using ProtoBuf;
using System;
using SolneNia.ViewModels;
using EA.Draneto.Network;
namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class GameSaveLockUnlock : ViewModelBase, IExtensible
  {
    private IExtension __pbn__extensionData;
    private bool _isLocked;
    private LocalizedString _lockReason;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public bool is_locked
    {
      get => this._isLocked;
      set
      {
        if (this._isLocked == value)
          return;
        this._isLocked = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (is_locked));
      }
    }

    /// <summary>
    /// Uses wire tag 3; no member of this class has tag 2, and renumbering this one would change
    /// what peers read.
    /// </summary>
    [ProtoMember(3)]
    public LocalizedString lock_reason
    {
      get => this._lockReason;
      set
      {
        if (object.Equals(this._lockReason, value))
          return;
        this._lockReason = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (lock_reason));
      }
    }
  }
}
