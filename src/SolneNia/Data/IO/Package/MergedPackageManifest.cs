/*
 * Describes merged packages as a tree: folders hold subfolders and package entries, and each
 * package entry lists the resource keys it covers. Both node types serialise depth-first with
 * UTF-8 Pascal32 strings. A folder writes its name, its folder count and folders, then its package
 * count and packages, so Read must consume in exactly that order. Links to the manifest and from a
 * package to its folder are weak references, while a folder's Parent is a normal field. GetPath
 * and AddPackage find or create nodes by exact name, so repeated calls with the same name reuse
 * the same node.
 */
namespace SolneNia.Data.IO.Package;

using Core;
using Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

public class MergedFolderItem : Serializable
{
	/// <summary>
	/// Weak, so Manifest returns null once the manifest has been collected; children created in
	/// Read and GetPath receive whatever Manifest returns at that moment.
	/// </summary>
	private readonly WeakReference manifest;
	private MergedFolderItem parent;

	private string _name;
	private List<MergedFolderItem> _folders;
	private List<MergedPackageItem> _packages;

	[Browsable(false)]
	[JsonIgnore]
	public BRADATOMergedPackageManifest Manifest => manifest.Target as BRADATOMergedPackageManifest;

	public MergedFolderItem(BRADATOMergedPackageManifest manifest, MergedFolderItem parent = null) {
		this.manifest = new WeakReference(manifest);
		this.parent = parent;
		Name = string.Empty;
		Folders = new List<MergedFolderItem>();
		Packages = new List<MergedPackageItem>();
	}

	/// <summary>
	/// A folder without a parent has nothing to remove it from, so the call does nothing.
	/// </summary>
	public void Remove() => Parent?.Folders.Remove(this);

	public string Name {
		get => _name;
		set {
			if (string.Equals(_name, value, StringComparison.Ordinal)) return;
			_name = value;
			IsChanged = true;
			OnPropertyChanged("FullPath");
			OnPropertyChanged("Name");
		}
	}

	public List<MergedFolderItem> Folders {
		get => _folders;
		set {
			if (Equals(_folders, value)) return;
			_folders = value;
			IsChanged = true;
			OnPropertyChanged("IsEmpty");
			OnPropertyChanged("Folders");
		}
	}

	public List<MergedPackageItem> Packages {
		get => _packages;
		set {
			if (Equals(_packages, value)) return;
			_packages = value;
			IsChanged = true;
			OnPropertyChanged("IsEmpty");
			OnPropertyChanged("Packages");
		}
	}

	public override void Read(Stream stream) {
		var B = new BinaryStreamWrapper(stream) {
			CharacterEncoding = Encoding.UTF8
		};
		Name = B.ReadString(StringType.Pascal32);

		var folders = B.ReadUInt32();
		// Folders is replaced here, while the packages read below are appended to the existing
		// Packages list.
		Folders = new List<MergedFolderItem>();

		for (uint i = 0; i < folders; i++) {
			var Current = new MergedFolderItem(Manifest, this);
			// Each child reads from the same stream directly after the count, recursively, which
			// is why Write must keep this order.
			Current.Read(stream);

			Folders.Add(Current);
		}

		var packages = B.ReadUInt32();
		for (uint i = 0; i < packages; i++) {
			var Current = new MergedPackageItem(this);
			Current.Read(stream);

			Packages.Add(Current);
		}
	}

	public string FullPath {
		get {
			var Path = new Stack<string>();
			// Pushing the leaf first and walking upward leaves the root's name on top, so ToArray
			// yields root-to-leaf order: an unnamed root, then A, then B gives Combine("", "A",
			// "B"), which is A followed by the platform separator and B.
			Path.Push(Name);

			for (MergedFolderItem Work = Parent; Work != null; Work = Work.Parent)
				Path.Push(Work.Name);

			return System.IO.Path.Combine(Path.ToArray());
		}
	}

	public override void Write(Stream stream) {
		var B = new BinaryStreamWrapper(stream) {
			CharacterEncoding = Encoding.UTF8
		};

		B.WriteString(Name, StringType.Pascal32);

		B.Write((uint)Folders.Count);
		foreach (var Folder in Folders)
			Folder.Write(stream);

		B.Write((uint)Packages.Count);
		foreach (var Package in Packages)
			Package.Write(stream);
	}

	/// <summary>
	/// The entry name is the file name without directory or extension; for example, a file named
	/// a.package gives a.
	/// </summary>
	public MergedPackageItem AddPackage(IDBPFPackage package) =>
		AddPackage(System.IO.Path.GetFileNameWithoutExtension(package.Filename), package.Entries);

	/// <summary>
	/// Merges into an existing entry with the same name (ordinal ==) rather than adding a
	/// duplicate. Keys not yet present are copied into new ResourceKey objects, and keys already
	/// present are skipped.
	/// </summary>
	public MergedPackageItem AddPackage(string p_name, IEnumerable<IResourceKey> entries) {
		var package = Packages.FirstOrDefault(x => x.Name == p_name);
		if (package == null) {
			package = new MergedPackageItem(this) {
				Name = p_name
			};

			Packages.Add(package);
		}

		foreach (var Entry in entries)
			if (!package.Resources.Contains(Entry))
				package.Resources.Add(new ResourceKey(Entry));

		return package;
	}

	public override string ToString() => $@"\{Name}\";

	[Browsable(false)]
	public bool IsEmpty => !Packages.Any() && Folders.All(x => x.IsEmpty);

	[Browsable(false)]
	public MergedFolderItem Parent {
		get => parent;
		set {
			if (Equals(parent, value)) return;
			parent = value;
			IsChanged = true;
			OnPropertyChanged("FullPath");
			OnPropertyChanged("Parent");
		}
	}

	public MergedFolderItem GetPath(string path) {
		// Takes a backslash-separated relative path. Whitespace and leading or trailing
		// backslashes are trimmed, and empty segments are skipped. For example, \A\\B\ walks to A
		// and then B, creating each folder that is missing, while a null or empty path returns
		// this folder.
		path = (path ?? "").Trim().TrimStart('\\').TrimEnd('\\');
		var StringQueue = new Queue<string>(path.Split('\\')
			.Where(x => !string.IsNullOrEmpty(x)).ToArray());

		var Work = this;
		string Search = null;

		while (StringQueue.Any()) {
			Search = StringQueue.Dequeue();

			// Names match exactly, and the first folder with that name wins.
			var CurrentFolder = Work.Folders.FirstOrDefault(x => x.Name == Search);
			if (CurrentFolder == null) {
				CurrentFolder = new MergedFolderItem(Manifest, Work) {Name = Search};
				Work.Folders.Add(CurrentFolder);
			}

			Work = CurrentFolder;
		}

		return Work;
	}
}

public class MergedPackageItem : Serializable
{
	/// <summary>
	/// Weak, so Folder and Manifest read null once the folder has been collected.
	/// </summary>
	private readonly WeakReference folder;

	private string _name;

	[Browsable(false)]
	[JsonIgnore]
	public BRADATOMergedPackageManifest Manifest => Folder?.Manifest;

	[Browsable(false)]
	[JsonIgnore]
	public MergedFolderItem Folder => folder.Target as MergedFolderItem;

	public MergedPackageItem(MergedFolderItem folder) {
		this.folder = new WeakReference(folder);
		Name = string.Empty;

		Resources = new List<IResourceKey>();
	}

	public string Name {
		get => _name;
		set {
			if (string.Equals(_name, value, StringComparison.Ordinal)) return;
			_name = value;
			IsChanged = true;
			OnPropertyChanged("Name");
		}
	}

	private List<IResourceKey> _resources;

	public List<IResourceKey> Resources {
		get => _resources;
		set {
			if (Equals(_resources, value)) return;
			_resources = value;
			IsChanged = true;
			OnPropertyChanged("Resources");
		}
	}

	public void Remove() => Folder.Packages.Remove(this);

	public override void Read(Stream stream) {
		var B = new BinaryStreamWrapper(stream) {
			CharacterEncoding = Encoding.UTF8
		};

		Name = B.ReadString(StringType.Pascal32);

		// Each key takes 16 bytes, read as Instance (8), Type (4) and Group (4), the same order
		// Write uses.
		var count = B.ReadInt32();
		Resources = new List<IResourceKey>();

		for (var i = 0; i < count; i++) {
			var Entry = new ResourceKey();

			Entry.Instance = B.ReadUInt64();
			Entry.Type = B.ReadUInt32();
			Entry.Group = B.ReadUInt32();

			Resources.Add(Entry);
		}
	}

	public override void Write(Stream stream) {
		var B = new BinaryStreamWrapper(stream) {
			CharacterEncoding = Encoding.UTF8
		};

		B.WriteString(Name, StringType.Pascal32);

		B.Write((uint)Resources.Count);

		foreach (var index in Resources) {
			B.Write(index.Instance);
			B.Write(index.Type);
			B.Write(index.Group);
		}
	}

	public override string ToString() => Name + ".package";
}
