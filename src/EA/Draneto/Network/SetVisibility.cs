/*
 * Defines a protobuf message with a required visibility flag as field 1 and two optional flags as
 * fields 2 and 3. Each optional flag is held in a nullable backing field. It reads as false while
 * unset and is serialized only when its ShouldSerialize method finds a value. Every setter ignores
 * equal values and otherwise sets IsChanged and raises a notification named after the property.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetVisibility : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private bool _visibility;
    /// <summary>
    /// Null means field 2 is absent, so an unset flag and an explicit false are told apart only
    /// here.
    /// </summary>
    private bool? __pbn__inherits;
    private bool? __pbn__enable_drop_shadow;

    [ProtoMember(1, IsRequired = true)]
    public bool visibility
    {
        get { return this._visibility; }
        set
        {
            if (this._visibility == value)
                return;
            this._visibility = value;
            this.IsChanged = true;
            this.OnPropertyChanged("visibility");
        }
    }

    [ProtoMember(2)]
    public bool inherits
    {
        get { return this.__pbn__inherits.GetValueOrDefault(); }
        set
        {
            // The getter returns false while unset, so assigning false to an unset field returns
            // early and leaves it absent.
            if (this.inherits == value)
                return;
            this.__pbn__inherits = new bool?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("inherits");
        }
    }

    public bool ShouldSerializeinherits() => this.__pbn__inherits.HasValue;

    public void Resetinherits() => this.__pbn__inherits = new bool?();

    [ProtoMember(3)]
    public bool enable_drop_shadow
    {
        get { return this.__pbn__enable_drop_shadow.GetValueOrDefault(); }
        set
        {
            if (this.enable_drop_shadow == value)
                return;
            this.__pbn__enable_drop_shadow = new bool?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("enable_drop_shadow");
        }
    }

    public bool ShouldSerializeenable_drop_shadow() => this.__pbn__enable_drop_shadow.HasValue;

    /// <summary>
    /// Clearing makes the flag absent again without setting IsChanged or raising a notification.
    /// </summary>
    public void Resetenable_drop_shadow() => this.__pbn__enable_drop_shadow = new bool?();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
