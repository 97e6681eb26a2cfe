/*
 * Index entry for one resource in a package: its key, where its bytes sit (Offset and Size), their
 * decompressed size, the compression type and a Committed value. Each setter ignores an unchanged
 * value; otherwise it marks the object changed and raises PropertyChanged for the property and for
 * any derived property, such as NextOffset for Offset and Size. Type, Group and Instance read and
 * write the key object in place. Equality and hashing go through the key, which lets a pointer be
 * matched by key in lists and dictionaries.
 */
namespace SolneNia.Data.IO.Package;

using Core;
using Util;
using System;
using System.Drawing;
using ViewModels;
using System.Text.Json.Serialization;

public class DBPFResourcePointer : ViewModelBase, IDBPFResourcePointer
{
	/// <summary>
	/// Starts with an empty ResourceKey so the Type, Group and Instance accessors have a key from
	/// construction.
	/// </summary>
	public DBPFResourcePointer() => key = new ResourceKey();

	private uint offset, file_size, mem_size;

	private IResourceKey key;

	private DBPFCompressionType compressionType;

	/// <summary>
	/// A new pointer starts with Committed set to 1.
	/// </summary>
	private ushort _committed = 1;

	#region IDBPFResourcePointer Members

	public DBPFCompressionType CompressionType {
		get => compressionType;
		set {
			if (compressionType == value) return;
			compressionType = value;
			IsChanged = true;
			// Compressed is derived from CompressionType, so its change is announced as well.
			OnPropertyChanged("Compressed");
			OnPropertyChanged("CompressionType");
		}
	}

	public uint Offset {
		get => offset;
		set {
			if (value == offset) return;
			offset = value;
			IsChanged = true;
			OnPropertyChanged("NextOffset");
			OnPropertyChanged("Offset");
		}
	}

	/// <summary>
	/// Unsigned arithmetic in an unchecked context: Offset 0xFFFFFF00 plus Size 0x200 wraps to
	/// 0x100.
	/// </summary>
	public uint NextOffset => Size + Offset;

	public uint Size {
		get => file_size;
		set {
			if (value == file_size) return;
			file_size = value;
			IsChanged = true;
			OnPropertyChanged("NextOffset");
			OnPropertyChanged("Size");
		}
	}

	public uint SizeDecompressed {
		get => mem_size;
		set {
			if (value == mem_size) return;
			mem_size = value;
			IsChanged = true;
			OnPropertyChanged("SizeDecompressed");
		}
	}

	public bool Compressed => CompressionType != DBPFCompressionType.Uncompressed;

	public ushort Committed {
		get => _committed;
		set {
			if (value == _committed) return;
			_committed = value;
			IsChanged = true;
			OnPropertyChanged("Committed");
		}
	}

	public IResourceKey Key {
		get => key;
		set {
			// object.Equals is true for the same reference or both null, and otherwise defers to
			// key.Equals(value).
			if (Equals(key, value)) return;
			key = value;
			IsChanged = true;
			OnPropertyChanged("Type");
			OnPropertyChanged("Group");
			OnPropertyChanged("Instance");
			OnPropertyChanged("Key");
		}
	}

	#endregion

	public bool Equals(IResourceKey other) => key.Equals(other);
	public override bool Equals(object obj) => Equals(obj as IResourceKey);
	public override int GetHashCode() => Key.GetHashCode();

	/// <summary>
	/// This comparer-style overload compares the three fields directly and ignores this pointer's
	/// own key.
	/// </summary>
	public bool Equals(IResourceKey x, IResourceKey y) => x.Instance == y.Instance && x.Type == y.Type && x.Group == y.Group;
	public int GetHashCode(IResourceKey obj) => obj.GetHashCode();

	public override string ToString() => $"{Key} ({CompressionType})";

	public uint Type {
		get => key.Type;
		set {
			// Changes the key object in place, so every holder of that key instance sees the new
			// value.
			if (Type == value) return;
			key.Type = value;
			IsChanged = true;
			OnPropertyChanged("Type");
		}
	}

	public uint Group {
		get => key.Group;
		set {
			if (Group == value) return;
			key.Group = value;
			IsChanged = true;
			OnPropertyChanged("Group");
		}
	}

	public ulong Instance {
		get => key.Instance;
		set {
			if (Instance == value) return;
			key.Instance = value;
			IsChanged = true;
			OnPropertyChanged("Instance");
		}
	}
}
