/*
 * Abstract base for buy/build swatch resources that keeps most catalog fields in one shared
 * CTProduct held by Common. The forwarding properties read and write that object directly. Each
 * setter returns early on an equal value; otherwise it stores the value, sets IsChanged and raises
 * a change notification. Replacing Common raises notifications for every property that reads
 * through it, because all of them may now return different values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;

namespace SolneNia.Data.IO.BuyBuild;

public abstract class BuyBuildSwatchResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, ICatalogNameDescription, ITagList, IPackID, IVersionResource
{
    private CTProduct common;
    private ulong _prototypeId;
    private uint _version;
    private List<Color> _swatchColors;

    public BuyBuildSwatchResource(uint type) : this(new ResourceKey(type))
    {
    }

    public BuyBuildSwatchResource(IResourceKey key) : base(key)
    {
        // Both are created here so that the forwarding getters and SwatchColors never start out
        // pointing at null.
        Common = new CTProduct();
        SwatchColors = new List<Color>();
    }

    #region Properties

    /// <summary>
    ///     Gets and sets the BuyBuild catalog metadata.
    /// </summary>
    public CTProduct Common
    {
        get => common;
        set
        {
            // The static Equals is true when both are null or the same instance, and otherwise
            // uses CTProduct's own Equals.
            if (Equals(common, value)) return;
            common = value;
            IsChanged = true;

            // Alert wrapper of change
            OnPropertyChanged(nameof(SortField));
            OnPropertyChanged(nameof(PackID));
            OnPropertyChanged(nameof(PackFlags));
            OnPropertyChanged(nameof(ThumbnailInstance));
            OnPropertyChanged(nameof(VariantThumbnailInstance));
            OnPropertyChanged(nameof(NameKey));
            OnPropertyChanged(nameof(DisplayName));
            // Explicit interface members are announced under their fully qualified names, because
            // that is the name they are bound by.
            OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ICatalogNameDescription.DescKey");
            OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags");

            // Ourselves
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     Gets and sets the instance ID of the underlying tuning resource.
    /// </summary>
    public virtual ulong PrototypeId
    {
        get => _prototypeId;
        set
        {
            if (_prototypeId == value) return;
            _prototypeId = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     Gets and sets the resource version.
    /// </summary>
    public virtual uint Version
    {
        get => _version;
        set
        {
            if (_version == value) return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public int SortField
    {
        get => Common.SwatchColorsSortPriority;
        set
        {
            // The comparison is done as int, but the value is stored as a ushort with an unchecked
            // cast, so out-of-range input wraps. For example, 70000 becomes 4464, which the getter
            // then returns.
            if (SortField == value) return;
            Common.SwatchColorsSortPriority = (ushort) value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This has no setter, so it only changes when Common is replaced, and the Common setter
    /// announces that change.
    /// </summary>
    public PackID PackID => Common.PackID;

    public PackFlags PackFlags => Common.PackFlags;

    public List<Color> SwatchColors
    {
        get => _swatchColors;
        set
        {
            // For a List, Equals compares references, so adding or removing colours in the
            // existing list neither sets IsChanged nor raises a notification.
            if (Equals(_swatchColors, value)) return;
            _swatchColors = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ulong ThumbnailInstance
    {
        get => Common.ThumbnailHash;
        set
        {
            if (ThumbnailInstance == value) return;
            Common.ThumbnailHash = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ulong VariantThumbnailInstance
    {
        get => Common.VariantThumbImageHash;
        set
        {
            if (VariantThumbnailInstance == value) return;
            Common.VariantThumbImageHash = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint NameKey
    {
        get => Common.NameHash;
        set
        {
            if (NameKey == value) return;
            Common.NameHash = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    [Browsable(false)]
    [JsonIgnore]
    public virtual string? DisplayName
    {
        get
        {
            // Any exception from the string table lookup is swallowed, so DisplayName returns
            // null.
            try
            {
                return AppModel.Instance.GlobalStringTable.GetValue(Common.NameHash);
            }
            catch (Exception)
            {
                // ignored
            }

            return null;
        }
    }

    uint ICatalogNameDescription.DescKey { get => Common.DescriptionHash; set => Common.DescriptionHash = value; }

    /// <summary>
    /// This returns Common's own list, so edits made through ITagList change Common in place.
    /// </summary>
    List<TagEntry> ITagList.Tags => Common.Tags;
    #endregion
}
