/*
 * Reads and writes one fixed-order binary table entry: two 64-bit ids, four single bytes, a
 * bounding box, a 32-bit flag word and a 64-bit effect hash. Each setter skips unchanged values
 * and otherwise sets IsChanged and raises PropertyChanged. The effect is kept only as a hash; the
 * readable name is looked up in VFXNameLookup.Map and, when set, turned back into a hash with
 * FNV.Hash64.
 */
using System.IO;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using System.Windows;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.IO.VFX;

namespace SolneNia.Data.IO.Core.Geometry;

public class CutoutInfoTableEntry : Serializable {
    private ulong model_id;
    private ulong base_file_name_hash;
    private WidthMappingFlags width_mapping_flags;
    private byte minimum_wall_height;
    private byte number_of_levels;
    private byte unused;
    private BoundingBox bounds;
    private ModelFlags model_flags;
    private ulong vfx_hash;

    /// <summary>
    /// VFXName is derived from this hash, so both property names are raised for bindings to
    /// refresh.
    /// </summary>
    public ulong VFXNameHash {
        get => vfx_hash;
        set {
            if (vfx_hash == value) return;
            vfx_hash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(VFXName));
            OnPropertyChanged(nameof(VFXNameHash));
        }
    }

    public string VFXName {
        // A hash missing from the map shows as an empty string, and so does a name that was set
        // but is not in the map.
        get => VFXNameLookup.Map.TryGetValue(VFXNameHash, out var vfxn) ? vfxn : "";
        set {
            // Setting the name that is already shown does nothing; this also makes assigning "" a
            // no-op while the hash is unknown.
            if (string.Equals(VFXName, value, System.StringComparison.Ordinal)) return;
            // Assigning through VFXNameHash lets its setter store the hash and raise both
            // notifications.
            VFXNameHash = FNV.Hash64(value);
            IsChanged = true;
            OnPropertyChanged(nameof(VFXName));
        }
    }

    /// <summary>
    /// Read writes into these flag objects instead of replacing them, so they must exist before
    /// Read is called.
    /// </summary>
    public CutoutInfoTableEntry() {
        model_flags = new ModelFlags();
        width_mapping_flags = new WidthMappingFlags();
    }

    [ExpandableObject]
    public ModelFlags ModelFlags {
        get => model_flags;
        set {
            if (Equals(model_flags, value)) return;
            model_flags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelFlags));
        }
    }

    [ExpandableObject]
    public WidthMappingFlags WidthMappingFlags {
        get => width_mapping_flags;
        set {
            if (Equals(width_mapping_flags, value)) return;
            width_mapping_flags = value;
            IsChanged = true;
            OnPropertyChanged(nameof(WidthMappingFlags));
        }
    }

    public BoundingBox Bounds {
        get => bounds;
        set {
            if (Equals(bounds, value)) return;
            bounds = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Bounds));
        }
    }

    public ulong BaseFileNameHash {
        get => base_file_name_hash;
        set {
            if (base_file_name_hash == value) return;
            base_file_name_hash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BaseFileNameHash));
        }
    }

    public ulong ModelId {
        get => model_id;
        set {
            if (value == model_id) return;
            model_id = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ModelId));
        }
    }

    public byte MinimumWallHeight {
        get => minimum_wall_height;
        set {
            if (minimum_wall_height == value) return;
            minimum_wall_height = value;
            IsChanged = true;
            OnPropertyChanged(nameof(MinimumWallHeight));
        }
    }

    public byte NumberOfLevels {
        get => number_of_levels;
        set {
            if (number_of_levels == value) return;
            number_of_levels = value;
            IsChanged = true;
            OnPropertyChanged(nameof(NumberOfLevels));
        }
    }

    public byte Unused {
        get => unused;
        set {
            if (unused == value) return;
            unused = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Unused));
        }
    }

    /// <summary>
    /// Most fields are assigned directly, which does not raise notifications or set IsChanged;
    /// MinimumWallHeight goes through its setter and does both when the value differs.
    /// </summary>
    public override void Read(Stream stream) {
        BinaryStreamWrapper br = new BinaryStreamWrapper(stream);

        model_id = br.ReadUInt64();
        base_file_name_hash = br.ReadUInt64();
        // Fills the existing WidthMappingFlags object; if the property was set to null this
        // throws.
        width_mapping_flags.Value = br.ReadByte();
        MinimumWallHeight = br.ReadByte();
        number_of_levels = br.ReadByte();
        unused = br.ReadByte();

        // A fresh box is made on each read, so a box obtained from Bounds beforehand stays
        // detached from the entry.
        bounds = new BoundingBox();
        bounds.Read(stream);

        //must return a uint, NOT a float
        model_flags.Value = br.ReadUInt32();

        vfx_hash = br.ReadUInt64();
    }

    /// <summary>
    /// Fields are written in exactly the order Read consumes them; changing either order breaks
    /// round trips.
    /// </summary>
    public override void Write(Stream stream) {
        BinaryStreamWrapper br = new BinaryStreamWrapper(stream);

        br.Write(model_id);
        br.Write(base_file_name_hash);
        br.Write(width_mapping_flags.Value);
        br.Write(MinimumWallHeight);
        br.Write(number_of_levels);
        br.Write(unused);

        (bounds ?? new BoundingBox()).Write(stream);

        br.Write(model_flags.Value);

        br.Write(vfx_hash);
    }
}
