/*
 * Defines a protobuf message with an optional unsigned tan level, a list of PartData entries and
 * an optional force-update flag. Each optional scalar keeps a nullable backing field that reads as
 * its default while unset, and it is serialized only when its ShouldSerialize method finds a
 * value. The list is created up front and filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Persistence;

namespace EA.Draneto.Network;

[ProtoContract]
public class SetTanLevel : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means field 1 is absent, which is distinct from an explicit level of 0.
    /// </summary>
    private uint? __pbn__tan_level;
    private bool? __pbn__force_update;

    [ProtoMember(1)]
    public uint tan_level
    {
        get { return this.__pbn__tan_level.GetValueOrDefault(); }
        set
        {
            if ((int)this.tan_level == (int)value)
                return;
            this.__pbn__tan_level = new uint?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("tan_level");
        }
    }

    public bool ShouldSerializetan_level() => this.__pbn__tan_level.HasValue;

    public void Resettan_level() => this.__pbn__tan_level = new uint?();

    /// <summary>
    /// The list is never null. Deserialization appends to it, and changing its contents does not
    /// touch IsChanged.
    /// </summary>
    [ProtoMember(2)]
    public List<PartData> outfit_part_data_list { get; } = new List<PartData>();

    [ProtoMember(3)]
    public bool force_update
    {
        get { return this.__pbn__force_update.GetValueOrDefault(); }
        set
        {
            // Comparing against the getter means that assigning false while the field is unset
            // returns here, so field 3 stays unserialized.
            if (this.force_update == value)
                return;
            this.__pbn__force_update = new bool?(value);
            this.IsChanged = true;
            this.OnPropertyChanged("force_update");
        }
    }

    public bool ShouldSerializeforce_update() => this.__pbn__force_update.HasValue;

    public void Resetforce_update() => this.__pbn__force_update = new bool?();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
        Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
}
