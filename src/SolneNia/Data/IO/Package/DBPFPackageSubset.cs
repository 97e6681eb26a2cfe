/*
 * Presents one package entry of a merged-package manifest as a package view over a larger
 * underlying package. Membership comes from the MergedPackageItem's Resources list:
 * SubSettedEntries filters the basis entries by that list on first access, keeps the result, and
 * Add and Remove update it together with the header. The Find queries search only that subset,
 * while sizes, Header, Entries and EntryCount pass straight through to the basis. Fetched
 * resources can be held in a local dictionary, which Save writes back through basis.Add before
 * defragmenting the basis.
 */
namespace SolneNia.Data.IO.Package;

using Core;
using ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

public class DBPFPackageSubset : ViewModelBase, IDBPFPackage
{
	private readonly MergedPackageItem merge_header;
	private readonly IDBPFPackage basis;
	/// <summary>
	/// Null until SubSettedEntries is first read; after that it is built once from basis.Entries
	/// and kept current by Add and OnRemove.
	/// </summary>
	private List<IDBPFResourcePointer> subsetted_entries;
	/// <summary>
	/// When false, FetchResource never stores into loaded_resources.
	/// </summary>
	private bool cache;

	bool IDBPFPackage.IsMerged => false;

	public long FragmentedSize => basis.FragmentedSize;
	public long DataStreamSize => basis.DataStreamSize;
	public long IndexSize => basis.IndexSize;
	public long DefragmentedSize => basis.DefragmentedSize;
	public long DiskSize => basis.DiskSize;

	public IPackedResource FetchResource(Type t, IResourceKey key, bool nocache = false) =>
		FindKey(key) is IDBPFResourcePointer p ? FetchResource(t, p, nocache) : null;

	public IPackedResource FetchResource(Type t, IDBPFResourcePointer key, bool nocache = false) {
		// A cached entry is returned only if it is an instance of t. Otherwise the resource is
		// fetched again and, with caching on, replaces the cached one.
		if (!nocache && loaded_resources.ContainsKey(key)) {
			var resource = loaded_resources[key];
			if (t.IsInstanceOfType(resource))
				return resource;
		}

		// Passes nocache true to the basis, so caching on this path is left to loaded_resources.
		var fetched = basis.FetchResource(t, key, true);
		if (cache && !nocache) loaded_resources[key] = fetched;
		return fetched;
	}

	public T FetchResource<T>(IResourceKey key) where T : class, IPackedResource, new() =>
		FetchResource<T>(key, false);

	public T FetchResource<T>(IResourceKey key, bool nocache = false) where T : class, IPackedResource, new() {
		// The reference cast lets a null result through as null, which happens when the key is not
		// in the subset, but it throws if the fetched object is not a T.
		return (T)FetchResource(typeof(T), key, nocache);
	}

	public T FetchResource<T>(IDBPFResourcePointer index) where T : class, IPackedResource, new() =>
		FetchResource<T>(index, false);

	public T FetchResource<T>(IDBPFResourcePointer index, bool nocache = false) where T : class, IPackedResource, new() {
		return (T)FetchResource(typeof(T), index, nocache);
	}

	private readonly Dictionary<IResourceKey, IPackedResource> loaded_resources =
		new Dictionary<IResourceKey, IPackedResource>();

	public DBPFPackageSubset(IDBPFPackage basis, MergedPackageItem merge_header, bool cache = true) {
		this.basis = basis;
		this.merge_header = merge_header;
		this.cache = cache;
	}

	#region IPackage Members

	public DBPFHeader Header => basis.Header;

	public bool Cache {
		get => cache;
		set {
			if (cache == value) return;
			cache = value;
			// Turning caching off keeps the entries already stored; only Flush or Save empties the
			// dictionary.
			IsChanged = true;
			OnPropertyChanged("Cache");
		}
	}

	public string Filename {
		get => basis.Filename;
		set {
			if (string.Equals(Filename, value, StringComparison.Ordinal)) return;
			basis.Filename = value;
			IsChanged = true;
			OnPropertyChanged("Filename");
		}
	}

	public IEnumerable<IDBPFResourcePointer> Entries => basis.Entries;

	#endregion

	public IDBPFResourcePointer FindEntry(IResourceKey key) => basis.FindKey(key);

	/// <summary>
	/// The resource is added to the basis first and then looked up there. Only when the basis now
	/// holds the key is its pointer added to the subset list and its key to the header, each
	/// guarded against duplicates.
	/// </summary>
	public void Add(IPackedResource resource, DBPFCompressionType compression_type = DBPFCompressionType.Zlib) {
		basis.Add(resource, compression_type);

		var p = basis.FindKey(resource.Key);
		if (p != null) {
			if (!SubSettedEntries.Contains(p)) SubSettedEntries.Add(p);
			if (!merge_header.Resources.Contains(resource.Key))
				merge_header.Resources.Add(resource.Key);
		}
	}

	protected void OnRemove(IResourceKey key) {
		// Removes at most one matching pointer from the subset list, but RemoveAll drops every
		// equal key from the header's Resources.
		var element = SubSettedEntries.FirstOrDefault(x => x.Equals(key));
		if (element != null) SubSettedEntries.Remove(element);
		merge_header.Resources.RemoveAll(x => x.Equals(key));
	}

	public void Remove(IPackedResource resource) {
		// Subset bookkeeping is updated before the basis removes the resource.
		OnRemove(resource.Key);
		basis.Remove(resource);
	}

	public void Remove(IResourceKey key) {
		OnRemove(key);
		basis.Remove(key);
	}

	public int EntryCount => basis.EntryCount;

	public void Flush() => loaded_resources.Clear();

	public void Defragment() => basis.Defragment();

	public void Save(string out_file = null, bool inline = false, string temp_file = null) {
		// ToArray snapshots the cache before the loop. Every cached resource is re-added to the
		// basis with Zlib compression, then the cache is emptied and the basis defragmented.
		foreach (var Resource in loaded_resources.ToArray())
			basis.Add(Resource.Value, DBPFCompressionType.Zlib);

		loaded_resources.Clear();
		basis.Defragment();
	}

	public List<IDBPFResourcePointer> SubSettedEntries {
		get {
			if (subsetted_entries == null) {
				subsetted_entries = new List<IDBPFResourcePointer>();
				// Keeps basis order and includes a pointer when the header's Resources list
				// reports it as contained.
				foreach (var x in basis.Entries.Where(x => merge_header.Resources.Contains(x)))
					subsetted_entries.Add(x);
			}

			return subsetted_entries;
		}
	}

	public bool IsGameFile => false;
	#region IPackageEntryQuery Members

	public IEnumerable<IDBPFResourcePointer> FindAll() => FindAll(x => true);

	public IEnumerable<IDBPFResourcePointer> FindAllByType(uint type_id) => FindAll(x => x.Type == type_id);

	public IEnumerable<IDBPFResourcePointer> FindAllByInstance(ulong instance) =>
		FindAll(x => x.Instance == instance);

	public IEnumerable<IDBPFResourcePointer> FindByTypes(uint[] types) =>
		FindAll(x => types.Contains(x.Type));

	public IEnumerable<IDBPFResourcePointer> FindByTypeAndInstance(uint type_id, ulong instance) =>
		FindAll(x => x.Type == type_id && x.Instance == instance);

	/// <summary>
	/// Deferred: the filter runs when enumerated, over the subset list as it is at that moment.
	/// </summary>
	public IEnumerable<IDBPFResourcePointer> FindAll(Func<IDBPFResourcePointer, bool> selector) =>
		SubSettedEntries.Where(selector);

	/// <summary>
	/// Returns null when the key is not in the subset, and FetchResource then returns null.
	/// </summary>
	public IDBPFResourcePointer FindKey(IResourceKey key) => SubSettedEntries.FirstOrDefault(x => x.Equals(key));

	#endregion

	#region INameMap Members

	/// <summary>
	/// The subset has no name map: every name reads as empty and SetName discards the value.
	/// </summary>
	public string GetName(ulong instance) => string.Empty;

	public void SetName(ulong instance, string value) { }

	#endregion

	public event EventHandler<ResourceUpdatedEventArgs> ResourceUpdated;
	public void OnResourceUpdated(IPackedResource r) => ResourceUpdated?.Invoke(this, new ResourceUpdatedEventArgs(r));
	public event NotifyCollectionChangedEventHandler CollectionChanged;

	/// <summary>
	/// Always signals Reset, so listeners must re-read the whole collection.
	/// </summary>
	public void OnCollectionChanged() =>
		CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

	public void Dispose() { }

	public void ClearUnmodified() { }
}
