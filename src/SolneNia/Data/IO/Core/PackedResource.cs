using System.ComponentModel;
using System.Text.Json.Serialization;
using SolneNia.ViewModels;

namespace SolneNia.Data.IO.Core;

/// <summary>
/// Base of the resources that are read and written whole: a key, and Read and Write of the
/// resource's bytes. A change to a part of the key raises KeyChanged with the old and the new key.
/// </summary>
public abstract class PackedResource : ViewModelBase, IPackedResource
{
    private readonly IResourceKey key;
    private ResourceKey last_key;

    protected PackedResource(IResourceKey key)
    {
        this.key = key ?? new ResourceKey();
        last_key = new ResourceKey(this.key);
        this.key.PropertyChanged += KeyPropertyChanged;
    }

    [ExpandableObject]
    public virtual IResourceKey Key => key;

    public event EventHandler<ResourceKeyChangedEventArgs> KeyChanged;

    [Browsable(false)]
    [JsonIgnore]
    public virtual bool ReadOnly => false;

    /// <summary>
    /// The resource as JSON, as the Warehouse's text preview shows it.
    /// </summary>
    [Browsable(false)]
    [JsonIgnore]
    public string Json => global::SolneNia.Data.IO.Json.BRADATOJson.SerializeObject(this);

    public abstract void Read(Stream stream);

    public abstract void Write(Stream stream);

    /// <summary>
    /// Releases what a resource holds beyond its bytes; resources with caches override it.
    /// </summary>
    public virtual void Dispose() { }

    private void KeyPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (last_key.Equals(key))
            return;
        var from = last_key;
        last_key = new ResourceKey(key);
        KeyChanged?.Invoke(this, new ResourceKeyChangedEventArgs(from, new ResourceKey(key)));
        OnPropertyChanged(nameof(Key));
    }
}
