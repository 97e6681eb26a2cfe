/*
 * Defines a protobuf message with a required unsigned hash as field 1 and two optional floats,
 * opacity and transition, as fields 2 and 3. Each optional float keeps a nullable backing field.
 * The getter reports 0 while the field is unset, and the matching ShouldSerialize method tells
 * protobuf-net to write the field only once it holds a value. The Reset methods clear a field back
 * to absent without setting IsChanged or raising a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetMaterialState : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _state_name_hash;
    /// <summary>
    /// Null here means field 2 is absent from the message, which is distinct from an explicit 0.
    /// </summary>
    private float? __pbn__opacity;
    private float? __pbn__transition;

    [ProtoMember(1, IsRequired = true)]
    public uint state_name_hash
    {
        get { return this._state_name_hash; }
        set
        {
            if (this._state_name_hash == value)
                return;
            this._state_name_hash = value;
            this.IsChanged = true;
            this.OnPropertyChanged("state_name_hash");
        }
    }

    [ProtoMember(2)]
    public float opacity
    {
        get { return this.__pbn__opacity.GetValueOrDefault(); }
        set
        {
            // Widening both floats to double gives the same equality result as comparing them
            // directly. Because the check reads the getter, assigning 0 while the field is unset
            // returns here and the field stays unserialized.
            if ((double)this.opacity == (double)value)
                return;
            this.__pbn__opacity = new float?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("opacity");
        }
    }

    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether to write field 2.
    /// </summary>
    public bool ShouldSerializeopacity() => this.__pbn__opacity.HasValue;

    public void Resetopacity() => this.__pbn__opacity = new float?();

    [ProtoMember(3)]
    public float transition
    {
        get { return this.__pbn__transition.GetValueOrDefault(); }
        set
        {
            if ((double)this.transition == (double)value)
                return;
            this.__pbn__transition = new float?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("transition");
        }
    }

    public bool ShouldSerializetransition() => this.__pbn__transition.HasValue;

    public void Resettransition() => this.__pbn__transition = new float?();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
