/*
 * Indexes tuning XML documents by name and folder path and loads them on demand from a directory
 * tree or a zip archive. A subclass registers each document through LoadClass with a loader that
 * opens a stream and passes it to a consumer. Get parses the whole document and caches it, while
 * GetInstanceType reads only until the first element other than TuningRoot. Create picks the zip
 * variant for a .zip extension and the directory variant for anything else.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace SolneNia.TuningEditor;

public abstract class TDescRepository
{
    /// <summary>
    /// As a struct, Entry compares by Name and Path values, so the same name in two folders gives
    /// two distinct keys.
    /// </summary>
    public struct Entry
    {
        public string Name { set; get; }
        public string Path { set; get; }
    }

    public List<Entry> LoadedClasses { set; get; }

    public Dictionary<Entry, Action<Action<Stream>>> ClassLoadActions { set; get; }
    public Dictionary<Entry, XDocument> ClassCache { set; get; }

    public bool CanCache(Entry name)
    {
        return true;
    }

    public void LoadClass(string name, string path, Action<Action<Stream>> loader)
    {
        var entry = new Entry {Name = name, Path = path};
        // Registering the same entry twice adds a second list item, but the dictionary keeps only
        // the latest loader.
        LoadedClasses.Add(entry);
        ClassLoadActions[entry] = loader;
    }

    public abstract void _Add(string path);

    internal string GetName(string fullName)
    {
        // "Foo-Bar.tdesc" becomes "Foo.Bar".
        return Path.GetFileNameWithoutExtension(fullName).Replace("-", ".");
    }

    public string GetInstanceType(string n)
    {
        // An unknown name yields a default Entry, which the dictionary lookup below rejects by
        // throwing; with duplicate names, the first registered wins.
        var name = LoadedClasses.FirstOrDefault(x => x.Name == n);
        string instance_type = null;
        ClassLoadActions[name].Invoke(s =>
        {
            using var reader = new XmlTextReader(s);
            reader.XmlResolver = null;
            while (!reader.EOF)
            {
                // Skips non-element nodes and TuningRoot, then takes instance_type from the first
                // other element, which may be null.
                if (!reader.Read() || reader.NodeType != XmlNodeType.Element || reader.Name == "TuningRoot")
                {
                    continue;
                }

                instance_type = reader.GetAttribute("instance_type");

                break;
            }
        });
        return instance_type;
    }

    public XDocument Get(string n)
    {
        var name = LoadedClasses.FirstOrDefault(x => x.Name == n);
        if (ClassCache.ContainsKey(name))
        {
            return ClassCache[name];
        }
        XDocument? xd = null;
        // The loaders in both subclasses call the consumer before returning, so xd is set by the
        // time it is returned.
        ClassLoadActions[name].Invoke(s =>
        {
            xd = XDocument.Load(s);
            if (CanCache(name))
            {
                ClassCache[name] = xd;
            }
        });
        return xd;
    }

    protected TDescRepository()
    {
        LoadedClasses = new List<Entry>();
        ClassLoadActions = new Dictionary<Entry, Action<Action<Stream>>>();
        ClassCache = new Dictionary<Entry, XDocument>();
    }

    public virtual void Initialize()
    {
        LoadedClasses.Clear();
        ClassLoadActions.Clear();
        ClassCache.Clear();
    }

    public void Add(string path)
    {
        // A path that is neither a folder nor a file is silently ignored.
        if (!Directory.Exists(path) && !File.Exists(path))
        {
            return;
        }

        _Add(path);
    }

    public static TDescRepository? Create(string path)
    {
        // The extension is lowercased, so ".ZIP" also selects the zip variant.
        return FromExtension(Path.GetExtension(path)?.ToLower());
    }

    public static TDescRepository? FromExtension(string? extension)
    {
        if (extension == ".zip")
        {
            return new TDescRepositoryZip();
        }

        return new TDescRepositoryFile();
    }
}

public class TDescRepositoryFile : TDescRepository
{
    public override void _Add(string path)
    {
        // The path is the file's folder with the root text removed, so with root "/root", the file
        // "/root/a/X.tdesc" gets path "/a".
        var tdescs = Directory.GetFiles(path, "*.tdesc*", SearchOption.AllDirectories);
        foreach (var f in tdescs)
        {
            LoadClass(GetName(f), Path.GetDirectoryName(f).Replace(path, ""), a => a(File.OpenRead(f)));
        }
    }
}

public class TDescRepositoryZip : TDescRepository
{
    /// <summary>
    /// Reopens the archive on every call and picks the first entry whose file name matches,
    /// whatever folder it sits in.
    /// </summary>
    public static void LoadFromZip(string path, string sub_path, Action<Stream> action)
    {
        using var fileStream = File.OpenRead(path);
        var zip = new ZipArchive(fileStream);
        using Stream s = zip.Entries.First(x => x.Name == sub_path).OpenExt();
        action.Invoke(s);
    }

    public override void _Add(string path)
    {
        using var fileStream = File.OpenRead(path);
        var zip = new ZipArchive(fileStream);
        // Entries with an empty name are folders and are skipped; names here keep their dashes,
        // unlike the directory variant.
        foreach (var entry in zip.Entries.Where(x => !string.IsNullOrWhiteSpace(x.Name)))
        {
            LoadClass(Path.GetFileNameWithoutExtension(entry.FullName), Path.GetDirectoryName(entry.FullName),
                a => LoadFromZip(path, entry.Name, a));
        }
    }
}
