using System;
using System.IO;
using System.Linq;
using System.Text;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Converters;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.ViewModels.Warehouse;

/// <summary>
/// One resource of a package as a row of a resource list: its key, its data (read from the
/// package on first use) and its export to a file.
/// </summary>
public abstract class WarehouseResourceViewModelBase : ViewModelBase
{
    private PackedResource data;
    private IBitmap image;

    /// <summary>
    /// The ids of the types whose class is a tuning resource.
    /// </summary>
    public static uint[] TuningResourceTypes => WarehouseResourceClassMap.Instance.Types
        .Where(x => typeof(TuningResourceBase).IsAssignableFrom(x.Type))
        .Select(x => x.TypeId)
        .ToArray();

    /// <summary>
    /// The ids of the types whose class is a swatch resource (CAS parts, object catalogs, ...).
    /// </summary>
    public static uint[] SwatchResourceTypes => WarehouseResourceClassMap.Instance.Types
        .Where(x => typeof(ISwatchResource).IsAssignableFrom(x.Type))
        .Select(x => x.TypeId)
        .ToArray();

    /// <summary>
    /// The class name of the type id, e.g. "UnknownResource" for an id that no class reads.
    /// </summary>
    public static string GetResourceTypeName(uint type)
        => WarehouseResourceClassMap.Instance.GetResourceType(type).Name;

    /// <summary>
    /// The resource is fetched only when it carries a display name, which then goes into the name.
    /// </summary>
    public static string DefaultFileNameForResource(IResourceKey key, Func<IPackedResource> resource)
    {
        var type = WarehouseResourceClassMap.Instance.GetResourceType(key.Type);
        var name = typeof(IDisplayName).IsAssignableFrom(type) ? (resource() as IDisplayName)?.DisplayName : null;
        return ResourcePorter.DefaultFileName(key, type, string.IsNullOrEmpty(name) ? null : name);
    }

    public abstract IWindow Window { get; }

    public abstract IDBPFPackage Package { get; }

    public virtual IResourceKey Key { get; set; }

    public abstract uint Filesize { get; }

    public Type ResourceType => WarehouseResourceClassMap.Instance.GetResourceType(Key.Type);

    public string Type => GetResourceTypeName(Key.Type);

    public string DisplayName => (Data as IDisplayName)?.DisplayName ?? Package?.GetName(Key.Instance);

    public virtual string FilterString => $"{Type} {DisplayName}";

    public virtual string PackagePath => Package?.Filename;

    public string DefaultFileName => DefaultFileNameForResource(Key, () => Data);

    public bool IsTuning => TuningResourceTypes.Contains(Key.Type);

    public bool IsXml => typeof(XmlResource).IsAssignableFrom(ResourceType);

    public bool IsImage => typeof(Sims4Image).IsAssignableFrom(ResourceType);

    public bool IsImagePreview => typeof(IImagePreview).IsAssignableFrom(ResourceType);

    /// <summary>
    /// The key's group and instance as the Mac list shows them: hex of fixed width.
    /// </summary>
    public string Group => StudioNumberConverter.Convert(Key.Group, typeof(uint));

    public string Instance => StudioNumberConverter.Convert(Key.Instance, typeof(ulong));

    /// <summary>
    /// A string table (its list cell shows the locale's flag).
    /// </summary>
    public bool IsLocale => typeof(ILocaleResource).IsAssignableFrom(ResourceType);

    /// <summary>
    /// A swatch resource (its list cell shows the swatch colours).
    /// </summary>
    public bool IsSwatchResource => SwatchResourceTypes.Contains(Key.Type);

    public bool IsMesh => typeof(IMesh).IsAssignableFrom(ResourceType);

    /// <summary>
    /// An image with a mask, and the mask (read from the resource).
    /// </summary>
    public bool IsMaskImage => (Data as Sims4Image)?.HasMask == true;

    public IBitmap MaskImage => (Data as Sims4Image)?.MaskBitmap;

    /// <summary>
    /// Read from the package as the class of its type the first time it is asked for.
    /// </summary>
    public PackedResource Data => data ??= Package?.FetchResource(ResourceType, Key) as PackedResource;

    public XmlResource XmlData => Data as XmlResource;

    public IBitmap Image => image ??= (Data as IImagePreview)?.PreviewImage;

    public virtual void Refresh()
    {
        OnPropertyChanged(nameof(Data));
        OnPropertyChanged(nameof(XmlData));
        OnPropertyChanged(nameof(DisplayName));
        RefreshImage();
    }

    public void RefreshImage()
    {
        image?.Dispose();
        image = null;
        OnPropertyChanged(nameof(Image));
    }

    /// <summary>
    /// Drops the data and the picture read so far; they are read again when next asked for.
    /// </summary>
    public void Release()
    {
        image?.Dispose();
        image = null;
        data = null;
    }

    /// <summary>
    /// Writes the resource to a file and returns the path written. Unconverted, the file holds the
    /// resource's bytes. Converted, an image goes into the picture format the file name ends in,
    /// or keeps its own format with that extension added (a mask goes beside it as "name.mask.ext"),
    /// and XML goes out as its text in a ".xml" file.
    /// </summary>
    public string Export(string filename, bool convert)
    {
        var resource = Data;
        if (convert && resource is Sims4Image sim)
        {
            var ext = Path.GetExtension(filename).TrimStart('.').ToLowerInvariant();
            if (ext != "png" && !Sims4Image.ImageExtensionMap.ContainsValue(ext))
            {
                ext = sim.Extension;
                filename += "." + ext;
            }

            File.WriteAllBytes(filename, TC.ConvertData(sim.Extension, ext, sim.RawImageData, sim.RequiresAlpha));
            if (sim.HasMask)
            {
                var mask = TC.ConvertData(sim.MaskExtension, ext, sim.RawMaskData, sim.RequiresAlpha);
                File.WriteAllBytes(Path.ChangeExtension(filename, ".mask." + ext), mask);
            }

            return filename;
        }

        if (convert && resource is XmlResource xml)
        {
            if (!string.Equals(Path.GetExtension(filename), ".xml", StringComparison.OrdinalIgnoreCase))
                filename += ".xml";
            File.WriteAllText(filename, xml.XmlText, new UTF8Encoding(false));
            return filename;
        }

        using (var file = File.Create(filename))
            resource.Write(file);
        return filename;
    }
}
