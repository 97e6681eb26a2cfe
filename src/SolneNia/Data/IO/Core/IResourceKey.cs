using System.ComponentModel;

namespace SolneNia.Data.IO.Core;

/// <summary>
/// Represents resource TGI(type, group, instance) identifier.
/// </summary>
[ExpandableObject]
public interface IResourceKey : INotifyPropertyChanged, IEquatable<IResourceKey>
{
    /// <summary>
    /// Gets or sets resource type code.
    /// </summary>
    uint Type { get; set; }

    /// <summary>
    /// Gets or sets resource group code.
    /// </summary>
    uint Group { get; set; }

    /// <summary>
    /// Gets or sets resource instance code.
    /// </summary>
    ulong Instance { get; set; }
}
