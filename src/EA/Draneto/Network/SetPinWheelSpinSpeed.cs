/*
 * Defines a protobuf message with a required spin speed as field 1 and an optional transition
 * speed as field 2. The optional value sits in a nullable backing field, reads as 0 while unset,
 * and is written only when ShouldSerializetransition_speed finds it set.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetPinWheelSpinSpeed : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private float _spin_speed;
    /// <summary>
    /// Null means field 2 is absent; Resettransition_speed returns the field to this state.
    /// </summary>
    private float? __pbn__transition_speed;

    [ProtoMember(1, IsRequired = true)]
    public float spin_speed
    {
        get { return this._spin_speed; }
        set
        {
            if (this._spin_speed == value)
                return;
            this._spin_speed = value;
            this.IsChanged = true;
            this.OnPropertyChanged("spin_speed");
        }
    }

    [ProtoMember(2)]
    public float transition_speed
    {
        get { return this.__pbn__transition_speed.GetValueOrDefault(); }
        set
        {
            // The check compares against the getter's default, so assigning 0 to an unset field
            // returns early and the field stays absent.
            if ((double)this.transition_speed == (double)value)
                return;
            this.__pbn__transition_speed = new float?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("transition_speed");
        }
    }

    public bool ShouldSerializetransition_speed() => this.__pbn__transition_speed.HasValue;

    public void Resettransition_speed() => this.__pbn__transition_speed = new float?();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
