/*
 * Recovers a resource key from an exported file name. The text before the first dot holds hex
 * fields split by "!": either type, group and instance, or group and instance with the type taken
 * from the last extension. A name that does not fit gives null, and a field that fails to parse is
 * logged before null is returned.
 */
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Logging;
using HouseholdTemplateResource = SolneNia.Data.IO.CAS.HouseholdTemplateResource;

namespace SolneNia.ViewModels.Warehouse;
public class ResourceKeyFilenameParser : IResourceKeyFilenameParser
{
    public ResourceKeyFilenameParser()
    {

    }
    public ResourceKey ParseResourceKey(string f)
    {
        // Path.GetFileName drops the folders. For example, "00000001!00000002!0000000000000003.x"
        // gives type 1, group 2 and instance 3.
        var t = Path.GetFileName(f).Split('.');
        var g = t.FirstOrDefault();
        if (g == null) return null;
        var split = g.Split('!');
        uint type = 0, group = 0;
        ulong instance = 0;
        if (split.Length >= 2)
        {
            try
            {
                // With three or more fields, the first three are read as type, group and instance,
                // and any fields after them are ignored.
                if (split.Length > 2)
                {
                    type = Convert.ToUInt32(split[0], 16);
                    group = Convert.ToUInt32(split[1], 16);
                    instance = Convert.ToUInt64(split[2], 16);
                }
                else
                {
                    group = Convert.ToUInt32(split[0], 16);
                    instance = Convert.ToUInt64(split[1], 16);
                    // With two fields, the type comes from the text after the last dot. An
                    // extension not in this list gives null.
                    switch (t.LastOrDefault())
                    {
                        case "householdbinary":
                            type = HouseholdTemplateResource.Type;
                            break;
                        case "blueprint":
                            type = BlueprintResource.Type;
                            break;
                        case "hhi":
                            type = SimHouseholdThumbnailResource.Type;
                            break;
                        case "bpi":
                            type = BlueprintImageResource.Type;
                            break;
                        case "sgi":
                            type = SolneNia.Data.IO.Images.SimGalleryImageResource.Type;
                            break;
                        case "rmi":
                            type = RoomThumbnail.Type;
                            break;
                        case "room":
                            type = RoomResource.Type;
                            break;
                        case "trayitem":
                            type = TrayItemResource.Type;
                            break;
                        default:
                            return null;
                    }
                }
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(LogLevel.Error, "Batch export failed to determine TGI");
                BRADATOLog.Instance.Log(e);
                return null;
            }

        }
        else return null;

        return new(type, group, instance);
    }
}
