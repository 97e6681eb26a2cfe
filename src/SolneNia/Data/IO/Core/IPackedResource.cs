using System.Text.Json.Serialization;
using System.ComponentModel;

namespace SolneNia.Data.IO.Core;
/// <summary>
/// Represents packed resource which can be stored in a package as a whole.
/// </summary>
public interface IPackedResource : ISerializable, INotifyPropertyChanged
{
    /// <summary>
    /// Gets resource key of the current instance.
    /// </summary>
    [ExpandableObject]
    IResourceKey Key { get; }

    /// <summary>
    /// Occurs after key portion(type, group or instance) has been changed.
    /// </summary>
    event EventHandler<ResourceKeyChangedEventArgs>? KeyChanged;

    /// <summary>
    /// Gets a value indicating whether resource is read-only and cannot be saved.
    /// </summary>
    [Browsable(false)]
    [JsonIgnore]
    bool ReadOnly { get; }

    /// <summary>
    /// Unlike ReadOnly, this flag can be set from outside and is left out of JSON output.
    /// </summary>
    [JsonIgnore]
    bool IsChanged { get; set; }
}
