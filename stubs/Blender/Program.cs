// Stand-in for Blender: answers the command lines BlenderUtilities gives it. A "scene" it writes is
// a zip of the files it was given; importing a scene writes those files back where the studio
// expects the edited ones. It edits nothing, so a mesh comes back as it went out.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

if (args.Contains("--version"))
{
    Console.WriteLine("Blender 4.2.0 (stand-in)");
    return 0;
}

int split = Array.IndexOf(args, "--");
if (split < 0)
{
    // Setting up the add-on: nothing to do here.
    return 0;
}

string scene = args.Length > 1 && !args[1].StartsWith("--") ? args[1] : null;
string[] job = args[(split + 1)..];
try
{
    switch (job[0])
    {
        case "export_geom":
            // out.blend, geometry folder, texture, name, body mesh, skeleton, morphs, shader
            WriteScene(job[1], Directory.GetFiles(job[2], "*.simgeom").Select(f => ("geom/" + Path.GetFileName(f), f)));
            break;
        case "import_geom":
            // geometry folder, exclusion mask, options
            foreach (var entry in ReadScene(scene).Entries.Where(e => e.FullName.StartsWith("geom/")))
                entry.ExtractToFile(Path.Combine(job[1], entry.Name), true);
            break;
        case "export_mlod":
            // out.blend, rig, mlod, geometry state
            WriteScene(job[1], new[] { ("rig", job[2]), ("mlod", job[3]) });
            break;
        case "import_mlod":
            // mlod, rig, geometry state: the scene's LOD goes beside the given one as .out.mlod
            ReadScene(scene).GetEntry("mlod").ExtractToFile(Path.ChangeExtension(job[1], ".out.mlod"), true);
            break;
        default:
            Console.Error.WriteLine($"Unknown job {job[0]}");
            return 2;
    }
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}
return 0;

static void WriteScene(string path, System.Collections.Generic.IEnumerable<(string name, string file)> files)
{
    File.Delete(path);
    using var zip = ZipFile.Open(path, ZipArchiveMode.Create);
    // The studio passes the rig's path even when it wrote no rig.
    foreach (var (name, file) in files.Where(x => File.Exists(x.file)))
        zip.CreateEntryFromFile(file, name);
}

static ZipArchive ReadScene(string path) => ZipFile.OpenRead(path ?? throw new InvalidOperationException("No scene given."));
