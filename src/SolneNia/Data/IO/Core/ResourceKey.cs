/*
 * Identifies a resource by type, group and instance, compares and hashes on those three values,
 * and prints them as fixed-width hex. The same instance also serves as an IEqualityComparer for
 * IResourceKey sets and dictionaries.
 */
using System;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace SolneNia.Data.IO.Core;

[ExpandableObject]
public class ResourceKey : ViewModelBase, IResourceKey, IEquatable<IResourceKey>, IEqualityComparer<IResourceKey> {
    private uint type;
    private uint group;
    private ulong instance;

    public ResourceKey(IResourceKey other) : this(other.Type, other.Group, other.Instance) { }
    public ResourceKey() : this(0, 0, 0) { }

    public ResourceKey(uint type) : this(type, 0, 0) { }

    public ResourceKey(uint type, uint group, ulong instance) {
        this.type = type;
        this.group = group;
        this.instance = instance;
    }
    
    public bool Equals(IResourceKey other) {
        if (other == null) return false;
        return instance == other.Instance && type == other.Type && group == other.Group;
    }

    public override bool Equals(object obj) {
        if (obj == null) return false;
        // Here obj is typed object, so this is a reference comparison and does not recurse into
        // the overloaded operator.
        if (this == obj) return true;

        return Equals(obj as IResourceKey);
    }

    internal static int CombineHashCodes(int h1, int h2) {
        // Multiplies h1 by 33 through a shift and an add, then XORs h2; seeded with 0, the first
        // step returns the type's hash unchanged.
        return (((h1 << 5) + h1) ^ h2);
    }

    public static int GenerateResourceKeyHashCode(IResourceKey key) {
        return CombineHashCodes(
            CombineHashCodes(
                CombineHashCodes(0, key.Type.GetHashCode()),
                key.Group.GetHashCode()),
            key.Instance.GetHashCode());
    }

    public override int GetHashCode() {
        return GenerateResourceKeyHashCode(this);
    }

    public uint Type {
        get => type;
        set {
            // Setters neither skip equal values nor set IsChanged; they only raise
            // PropertyChanged.
            type = value;
            OnPropertyChanged(nameof(Type));
        }
    }

    public uint Group {
        get => group;
        set {
            group = value;
            OnPropertyChanged(nameof(Group));
        }
    }

    public ulong Instance {
        get => instance;
        set {
            instance = value;
            OnPropertyChanged(nameof(Instance));
        }
    }

    public override string ToString() {
        // Type and group come out as 8 hex digits and instance as 16: type 0x1, group 0, instance
        // 0x10 prints as 00000001-00000000-0000000000000010.
        return $"{type:X8}-{group:X8}-{instance:X16}";
    }

    public bool Equals(IResourceKey x, IResourceKey y) {
        // Both arguments are dereferenced, so a null argument throws NullReferenceException.
        return x.Instance == y.Instance && x.Type == y.Type && x.Group == y.Group;
    }

    public static bool operator ==(ResourceKey a, IResourceKey b) {
        // A null left side is equal only to a null right side; otherwise the IResourceKey Equals
        // compares all three fields.
        return a?.Equals(b) ?? b is null;
    }

    public static bool operator !=(ResourceKey a, IResourceKey b) {
        return !(a == b);
    }

    public int GetHashCode(IResourceKey obj) {
        return obj.GetHashCode();
    }
}
