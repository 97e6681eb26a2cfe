/*
 * Provides a command-line mode. Each concrete S4SCLAction names a command, and a static table maps
 * those names to one handler instance each. Run walks the arguments, treating a token that starts
 * with a dash or slash as a command name and the tokens after it as that command's parameters.
 * Unpack exports every entry of a package to files in a folder. Pack reads resource keys from file
 * names and imports each file into a package, either into an existing resource or as a new one.
 * CLIResource wraps a package entry so the warehouse export and import code can be reused from the
 * console.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Json;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using SolneNia.Shared.IO.Package.Batch;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SolneNia.Shared;

public class S4SCLI
{
    #region Constructors

    static S4SCLI()
    {
        // Scans this assembly for every concrete subclass and creates one instance of each, keyed
        // by its Command text; two actions with the same Command make ToDictionary throw when the
        // type is first used.
        commandHandlers = typeof(S4SCLAction)
            .Assembly.GetTypes()
            .Where(t => typeof(S4SCLAction).IsAssignableFrom(t) && t.IsAbstract == false)
            .Select(t => new { type = t, handler = (S4SCLAction)Activator.CreateInstance(t) })
            .Select(a => new { a, command = a.handler.Command })
            .Select(a => new { a.command, a.a.handler })
            .ToDictionary(x => x.command, y => y.handler);
    }

    #endregion

    #region Fields

    /// <summary>
    /// The static constructor runs after this initializer and replaces this empty dictionary with
    /// the built table.
    /// </summary>
    internal static Dictionary<string, S4SCLAction> commandHandlers = new Dictionary<string, S4SCLAction>();

    #endregion

    #region Methods

    /// <summary>
    /// For example, "-unpack a.package outdir" runs unpack with ["a.package", "outdir"]. The result
    /// is true when at least one known command ran, and tokens that are not options or not known
    /// commands are skipped. The array must hold at least one entry, since the first Dequeue comes
    /// before any check.
    /// </summary>
    public static bool Run(string[] arguments)
    {
        var currentCommand = "";

        // Convert the input params into a queue
        var argQueue = new Queue<string>(arguments);

        var executedACommand = false;
        do
        {
            // Get the next parameter (which should be a command)
            currentCommand = argQueue.Dequeue();
            if (IsOption(ref currentCommand))
            {
                // If it is a command, get the parameters for that command
                var parameters = new List<string>();

                if (commandHandlers.TryGetValue(currentCommand, out var handler))
                {
                    executedACommand = true;

                    while (argQueue.Any())
                    {
                        currentCommand = argQueue.Dequeue();
                        // A bare token that equals a command name ends this command's parameters;
                        // this lookup does not strip dashes, so a token such as "-pack" is still
                        // taken as a parameter.
                        if (commandHandlers.ContainsKey(currentCommand)) break;

                        parameters.Add(currentCommand);
                    }

                    handler.Execute(parameters.ToList());
                }
            }
        } while (argQueue.Any());

        return executedACommand;
    }


    /// <summary>
    /// Strips every leading dash, or failing that every leading slash, in place, so "--pack" and
    /// "/pack" both become "pack"; the result tells whether the token was marked as an option at
    /// all.
    /// </summary>
    private static bool IsOption(ref string s)
    {
        if (s.StartsWith("-"))
        {
            s = s.TrimStart('-');
            return true;
        }

        if (s.StartsWith("/"))
        {
            s = s.TrimStart('/');
            return true;
        }

        return false;
    }

    #endregion
}

public abstract class S4SCLAction
{
    public abstract string Command { get; }
    public abstract string Help { get; }

    public abstract void Execute(IList<string> args);

    public void Output(string s)
    {
        Console.WriteLine(s);
    }
}

/// <summary>
/// A light view model over one package entry for console use; Filesize is reported as 0 and every
/// instance shares the single CLI window.
/// </summary>
public class CLIResource : WarehouseResourceViewModelBase
{
    #region Constructors

    public CLIResource(IDBPFPackage package, IResourceKey key)
    {
        Package = package;
        Key = key;
    }

    #endregion

    #region Fields

    private IResourceKey _key;

    #endregion

    #region Properties

    public override IDBPFPackage Package { get; }

    public override IResourceKey Key
    {
        get => _key;
        set
        {
            if (Equals(_key, value)) return;
            _key = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Key));
        }
    }

    public override IWindow Window => S4SCLIWindow.Instance;
    public override uint Filesize => 0;

    #endregion
}

public class S4SCLActionHelp : S4SCLAction
{
    public override string Command => "help";

    public override string Help => "Lists all commands.";

    public override void Execute(IList<string> args)
    {
        // Each entry is followed by a blank line, because WriteLine adds its own newline after the
        // one appended here.
        foreach (var pair in S4SCLI.commandHandlers) Output(pair.Value.Command + " - " + pair.Value.Help + Environment.NewLine);
    }
}

public class S4SCLActionUnpack : S4SCLAction
{
    public override string Command => "unpack";

    public override string Help => "Unpacks a .package: -unpack <path to package> <optional output path>";

    public override void Execute(IList<string> args)
    {
        // Validate arguments
        if (args.Any() == false)
        {
            Output("Please provide a path to a package to unpack");
            return;
        }

        var packfile = args[0];
        if (File.Exists(packfile) == false)
        {
            Output("File " + packfile + " does not exist.");
            return;
        }

        // Without a second argument, the folder is the package path with its extension removed, so
        // "mods\a.package" becomes "mods\a".
        var saveToDir = args.ElementAtOrDefault(1) ?? Path.ChangeExtension(packfile, null);

        if (Directory.Exists(saveToDir) == false)
            new DirectoryInfo(saveToDir).Create();

        Console.WriteLine("Exporting " + packfile + " to " + saveToDir);
        var package = new DBPFPackage(packfile);

        foreach (var pointer in package.Entries)
        {
            var res = new CLIResource(package, pointer);

            // Each entry is written inside the output folder under the file name its view model
            // derives.
            var outfile = res.DefaultFileName;
            var path = Path.Combine(saveToDir, outfile);

            res.Export(path, true);

            Console.WriteLine(path);
        }

        Console.WriteLine("Done!");
    }
}

public class S4SCLActionPack : S4SCLAction
{
    public override string Command => "pack";

    public override string Help => "Adds resources to a .package: -pack <path to package> <path(s) to directories or files to pack>";

    public override void Execute(IList<string> args)
    {
        // Validate arguments
        if (args.Any() == false)
        {
            Output("Please provide a path to a package to pack");
            return;
        }

        if (args.Count < 2)
        {
            Output("Please provide at least one file or folder to add to the package.");
            return;
        }

        var outPack = args[0];
        var files = new List<string>();
        // Directories are read recursively and plain files are taken as given; an argument that is
        // neither is dropped without a message.
        foreach (var arg in args.Skip(1))
        {
            if (Directory.Exists(arg))
            {
                // Add all files in dir and subdirs
                foreach (var file in Directory.EnumerateFiles(arg, "*.*", SearchOption.AllDirectories))
                    files.Add(file);
            }
            else if (File.Exists(arg))
            {
                files.Add(arg);
            }
        }

        using (var package = new DBPFPackage(outPack))
        {
            var ckfp = new ResourceKeyFilenameParser();
            foreach (var f in files)
            {
                // The key comes from the file name alone; a null key means the name did not follow
                // the expected pattern.
                var key = ckfp.ParseResourceKey(f);
                if (key != null)
                {
                    Output("Adding " + f);
                    var exists = package.FindKey(key);
                    if (exists != null)
                    {
                        // A key already in the package updates that resource in place; otherwise a
                        // new instance of the class registered for the key is added, wrapped so
                        // that it reads the file.
                        ImportResource(package, new CLIResource(package, exists), f);
                    }
                    else
                    {
                        var res = WarehouseResourceClassMap.Instance.GetResourceInstance(key);
                        package.Add(new BatchImportFileResource(res, f));
                    }
                }
                else
                {
                    Output("Skipping unknown filename convention: " + f);
                }
            }

            // The package is saved once, after every file has been handled, and disposed when the
            // using block ends.
            Console.WriteLine("Done!");
            package.Save();
        }
    }

    /// <summary>
    /// Reads the whole file, then, depending on the existing resource, replaces image data,
    /// deserializes JSON into a new resource, replaces XML text, or parses the bytes with the
    /// resource's own Read. The key is copied first and set back at the end, so the resource ends
    /// up under the key it had before the import.
    /// </summary>
    public void ImportResource(IDBPFPackage package, WarehouseResourceViewModelBase existing, string f)
    {
        Type existingType = null;
        if (existing != null) existingType = existing.Data.GetType();

        using (var r = File.OpenRead(f))
        {
            var resource = existing.Data;
            var olK = new ResourceKey(resource.Key);

            var nData = new byte[r.Length];

            r.Read(nData, 0, nData.Length);

            if (existing.IsImage && resource.ReadOnly == false)
            {
                var sim = existing.Data as Sims4Image;
                if (sim.HasMask)
                {
                    byte[] mask = null;
                    var image = sim.RawImageData;

                    var split = f.Split('.');

                    // A name like "tex.mask.png" splits into "tex", "mask" and "png", so a
                    // second-to-last part of "mask" marks the file as the mask.
                    var isMask = split.Length > 2 && split[split.Length - 2] == "mask";

                    if (isMask == false)
                    {
                        image = nData;
                        var fileExtension = Path.GetExtension(f);
                        // For "tex.png" this looks for "tex.mask.png"; if that file is missing,
                        // mask stays null and the current mask is left as it is.
                        var maskIn = f.Replace(fileExtension, ".mask" + fileExtension);
                        if (File.Exists(maskIn))
                            using (var m = File.OpenRead(maskIn))
                            {
                                mask = new byte[m.Length];
                                m.Read(mask, 0, mask.Length);
                            }
                    }
                    else
                    {
                        mask = nData;
                        // Removing ".mask" gives the matching image file; if it is missing, the
                        // image keeps its current raw data, which is still converted below.
                        var imageIn = f.Replace(".mask", "");
                        if (File.Exists(imageIn))
                            using (var im = File.OpenRead(imageIn))
                            {
                                image = new byte[im.Length];
                                im.Read(image, 0, image.Length);
                            }
                    }

                    if (mask != null)
                    {
                        // Data is converted from the incoming file's format to the format the
                        // resource stores, keeping alpha when the resource requires it.
                        var convertedMask = TC.ConvertData(Path.GetExtension(f), sim.MaskExtension, mask, sim.RequiresAlpha);
                        sim.RawMaskData = convertedMask;
                    }

                    var convertedImage = TC.ConvertData(Path.GetExtension(f), sim.Extension, image, sim.RequiresAlpha);
                    sim.RawImageData = convertedImage;
                }
                else
                {
                    var converted = TC.ConvertData(Path.GetExtension(f), sim.Extension, nData, sim.RequiresAlpha);
                    sim.RawImageData = converted;
                }

                existing.RefreshImage();
            }
            else
            {
                if (Path.GetExtension(f) == ".js")
                {
                    var str = Encoding.UTF8.GetString(nData);
                    try
                    {
                        // The JSON is deserialized to the existing resource's runtime type and
                        // added to the package as a resource of its own; a failure is logged and
                        // the import carries on.
                        var r2 = (PackedResource)BRADATOJson.DeserializeObject(str, existingType);
                        package.Add(r2);
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }
                }
                else if (existing.IsXml && Path.GetExtension(f)?.ToLower() == ".xml")
                {
                    var xmlData = existing.Data as XmlResource;
                    if (xmlData == null)
                    {
                        // When the data is not already an XmlResource, a fresh instance for the
                        // key is created and added, and its text is filled below.
                        xmlData = WarehouseResourceClassMap.Instance.GetResourceInstance(existing.Key) as XmlResource;
                        package.Add(xmlData);
                    }

                    using (var streamReader = File.OpenText(f))
                    {
                        xmlData.XmlText = streamReader.ReadToEnd();
                    }

                    existing.Refresh();
                }
                else
                {
                    var res = existing.Data;
                    using (var ms = new MemoryStream(nData))
                    {
                        // Any other file is parsed as the resource's binary form, directly into
                        // the existing data object.
                        res.Read(ms);
                    }

                    // These notifications let bound views refresh the data, the XML text and the
                    // image after the in-place read.
                    existing.OnPropertyChanged(nameof(existing.Data));

                    if (existing.IsXml) existing.Data.OnPropertyChanged("XmlText");

                    if (existing.IsImage) existing.OnPropertyChanged("Image");
                }
            }

            resource.Key.Set(olK);
        }
    }
}
