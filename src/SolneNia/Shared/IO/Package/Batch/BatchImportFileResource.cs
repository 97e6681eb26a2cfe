using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Shared.IO.Package.Batch;

/// <summary>
/// A file added to a package under the key of the resource it becomes. The file is read only when
/// the package is saved, and the package drops this stand-in from its cache afterwards. An XML file
/// goes in through the resource's XML text and a picture through its image data, converted to the
/// resource's image format; any other file is taken as the resource's bytes.
/// </summary>
public class BatchImportFileResource : PackedResource, ITemporaryResource
{
    private readonly IPackedResource resource;
    private readonly string filename;

    public BatchImportFileResource(IPackedResource resource, string filename)
        : base(resource.Key)
    {
        this.resource = resource;
        this.filename = filename;
    }

    public override void Read(Stream stream)
    {
        throw new NotSupportedException("A file import is only written.");
    }

    public override void Write(Stream stream)
    {
        var ext = Path.GetExtension(filename).TrimStart('.').ToLowerInvariant();
        if (resource is XmlResource xml && ext == "xml")
        {
            xml.XmlText = File.ReadAllText(filename);
            xml.Write(stream);
        }
        else if (resource is Sims4Image image && (ext == "png" || Sims4Image.ImageExtensionMap.ContainsValue(ext)))
        {
            image.RawImageData = TC.ConvertData(ext, image.Extension, File.ReadAllBytes(filename), image.RequiresAlpha);
            image.Write(stream);
        }
        else
        {
            using var file = File.OpenRead(filename);
            file.CopyTo(stream);
        }
    }
}
