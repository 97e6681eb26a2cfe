/*
 * Models one slot ray intersection record that belongs to a geometry resource, and serializes it
 * in a layout that depends on the parent's version. At or after kPetsPatch, the leading slot field
 * is a hash and the trailing pivot field is a 32-bit hash. Before kPetsPatch, they are a slot
 * index and a one-byte bone index. The three vertex indices point into the parent's vertex list,
 * from which PointA to PointC and CenterPoint are derived. Setters raise notifications for those
 * derived names so that bound views refresh.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public class SlotRayIntersectData : Serializable
{
    /// <summary>
    /// The owning resource. Its Version picks the binary layout and its vertex list backs the point
    /// properties, so it has to be present before Read, Write or any point lookup.
    /// </summary>
    private GeometryResource parent;
    private uint _slotHash;
    private uint _slotIndex;
    private ushort[] _indices;
    private float _b1;
    private float _b2;
    private float _distance;
    private Vector3 _offsetFromIntersectionOs;
    private Vector3 _slotAveragePosOs;
    private Quaternion _transformToLs;
    private byte _pivotBoneIdx;
    private uint _pivotBoneHash;

    public SlotRayIntersectData(GeometryResource parent)
    {
        this.parent = parent;

        // Before kPetsPatch the pivot is a byte index, and it starts at 0xFF rather than 0.
        if (this.parent.Version < GeometryResource.Versions.kPetsPatch)
        {
            PivotBoneIdx = 0xFF;
        }

        // Exactly three indices, one for each corner point read by PointA, PointB and PointC.
        Indices = new ushort[3];
        TransformToLs = default;
        SlotAveragePosOs = default;
        OffsetFromIntersectionOs = default;
    }

    public uint SlotHash
    {
        get => _slotHash;
        set
        {
            if (_slotHash == value) return;

            _slotHash = value;
            IsChanged = true;
            // SlotName is computed from SlotHash or SlotIndex, so it is announced as changed as
            // well.
            OnPropertyChanged(nameof(SlotName));
            OnPropertyChanged();
        }
    }

    public uint SlotIndex
    {
        get => _slotIndex;
        set
        {
            if (_slotIndex == value) return;

            _slotIndex = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SlotName));
            OnPropertyChanged();
        }
    }

    public ushort[] Indices
    {
        get => _indices;
        set
        {
            // Compares array references only: replacing the array notifies the point properties,
            // but writing an element in place raises no event.
            if (Equals(_indices, value)) return;

            _indices = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PointA));
            OnPropertyChanged(nameof(CenterPoint));
            OnPropertyChanged(nameof(PointB));
            OnPropertyChanged(nameof(PointC));
            OnPropertyChanged();
        }
    }

    public float B1
    {
        get => _b1;
        set
        {
            if (_b1 == value) return;

            _b1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public float B2
    {
        get => _b2;
        set
        {
            if (_b2 == value) return;

            _b2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public float Distance
    {
        get => _distance;
        set
        {
            if (_distance == value) return;

            _distance = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public Vector3 OffsetFromIntersectionOs
    {
        get => _offsetFromIntersectionOs;
        set
        {
            if (_offsetFromIntersectionOs == value) return;

            _offsetFromIntersectionOs = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public Vector3 SlotAveragePosOs
    {
        get => _slotAveragePosOs;
        set
        {
            if (_slotAveragePosOs == value) return;

            _slotAveragePosOs = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public Quaternion TransformToLs
    {
        get => _transformToLs;
        set
        {
            if (_transformToLs == value) return;

            _transformToLs = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public byte PivotBoneIdx
    {
        get => _pivotBoneIdx;
        set
        {
            if (_pivotBoneIdx == value) return;

            _pivotBoneIdx = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PivotBoneName));
            OnPropertyChanged();
        }
    }

    public uint PivotBoneHash
    {
        get => _pivotBoneHash;
        set
        {
            if (_pivotBoneHash == value) return;

            _pivotBoneHash = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PivotBoneName));
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Consumes the record in the same order Write emits it. With 4-byte floats and integers and
    /// 2-byte indices, a record is 4 + 6 + 12 + 12 + 12 + 16 + 1 = 63 bytes before kPetsPatch and
    /// 66 bytes after, because the final field grows from one byte to four. Values go through the
    /// setters, so a read marks the object changed and raises events.
    /// </summary>
    public override void Read(Stream stream)
    {
        BinaryStreamWrapper reader = new(stream);
        if (parent.Version >= GeometryResource.Versions.kPetsPatch)
        {
            SlotHash = reader.ReadUInt32();
        }
        else
        {
            SlotIndex = reader.ReadUInt32();
        }
        // A fresh array is assigned first so the setter fires once; the elements are then filled
        // in place without further events.
        Indices = new ushort[3];
        for (var i = 0; i < Indices.Length; i++)
        {
            Indices[i] = reader.ReadUInt16();
        }
        B1 = reader.ReadFloat();
        B2 = reader.ReadFloat();
        Distance = reader.ReadFloat();

        var postion = new Vector3();
        postion.X = reader.ReadFloat();
        postion.Y = reader.ReadFloat();
        postion.Z = reader.ReadFloat();
        OffsetFromIntersectionOs = postion;

        var slotAveragePosOs = new Vector3();
        slotAveragePosOs.X = reader.ReadFloat();
        slotAveragePosOs.Y = reader.ReadFloat();
        slotAveragePosOs.Z = reader.ReadFloat();
        SlotAveragePosOs = slotAveragePosOs;

        // Components are read in X, Y, Z, W order, the same order Write uses.
        var transformToLs = new Quaternion();
        transformToLs.X = reader.ReadFloat();
        transformToLs.Y = reader.ReadFloat();
        transformToLs.Z = reader.ReadFloat();
        transformToLs.W = reader.ReadFloat();
        TransformToLs = transformToLs;

        if (parent.Version >= GeometryResource.Versions.kPetsPatch)
        {
            PivotBoneHash = reader.ReadUInt32();
        }
        else
        {
            PivotBoneIdx = reader.ReadByte();
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper writer = new(stream);
        if (parent.Version >= GeometryResource.Versions.kPetsPatch)
        {
            writer.Write(SlotHash);
        }
        else
        {
            writer.Write(SlotIndex);
        }
        foreach (var index in Indices)
        {
            writer.Write(index);
        }

        writer.Write(B1);
        writer.Write(B2);
        writer.Write(Distance);

        // The vector fields are floats, so each component is
        // written as 4 bytes.
        writer.Write(OffsetFromIntersectionOs.X);
        writer.Write(OffsetFromIntersectionOs.Y);
        writer.Write(OffsetFromIntersectionOs.Z);

        writer.Write(SlotAveragePosOs.X);
        writer.Write(SlotAveragePosOs.Y);
        writer.Write(SlotAveragePosOs.Z);

        writer.Write(TransformToLs.X);
        writer.Write(TransformToLs.Y);
        writer.Write(TransformToLs.Z);
        writer.Write(TransformToLs.W);

        if (parent.Version >= GeometryResource.Versions.kPetsPatch)
        {
            writer.Write(PivotBoneHash);
        }
        else
        {
            writer.Write(PivotBoneIdx);
        }
    }

    /// <summary>
    /// Resolves a pre-kPetsPatch index through GeometryResource.BoneNames and falls back to the
    /// number as text; for example, index 7 with no entry yields "7".
    /// </summary>
    private static string LookupBone(int index)
    {
        if (!GeometryResource.BoneNames.ContainsKey(index))
            return index.ToString();
        return GeometryResource.BoneNames[index];
    }

    /// <summary>
    /// Formats each value with two decimals in the current culture; for example, {0.254f, 1f}
    /// becomes "[0.25,1.00]" where the decimal separator is a period.
    /// </summary>
    private static string FormatArray(float[] vals)
    {
        return $"[{string.Join(",", vals.Select(x => x.ToString("F2")))}]";
    }

    /// <summary>
    /// Copies the first three components of the referenced vertex's Position, so the index must be
    /// valid for parent.Vertices.
    /// </summary>
    public Vector3 PointA
    {
        get
        {
            var vertex = parent.Vertices[_indices[0]].Position;
            return new Vector3(vertex[0], vertex[1], vertex[2]);
        }
    }

    public Vector3 PointB
    {
        get
        {
            var vertex = parent.Vertices[_indices[1]].Position;
            return new Vector3(vertex[0], vertex[1], vertex[2]);
        }
    }

    public Vector3 PointC
    {
        get
        {
            var vertex = parent.Vertices[_indices[2]].Position;
            return new Vector3(vertex[0], vertex[1], vertex[2]);
        }
    }

    bool PostPetsPatch() => parent.Version >= GeometryResource.Versions.kPetsPatch;

    /// <summary>
    /// Uses the local index table before kPetsPatch and the rig's hash lookup from then on.
    /// </summary>
    public string SlotName
    {
        get
        {
            if (!PostPetsPatch())
                return LookupBone((int)SlotIndex);

            return RigResource.LookupBone(SlotHash);
        }
    }

    public string PivotBoneName
    {
        get
        {
            if (!PostPetsPatch())
                return LookupBone(_pivotBoneIdx);

            return RigResource.LookupBone(PivotBoneHash);
        }
    }

    /// <summary>
    /// Delegates to the parent with the three corner points, so its value follows whenever Indices
    /// is replaced.
    /// </summary>
    public Vector3 CenterPoint => parent.CenterOfFace(new[] { PointA, PointB, PointC });

    public override string ToString()
    {
        // The pivot part is left out when PivotBoneName is null or empty.
        return $"Slot: {SlotName} {(string.IsNullOrEmpty(PivotBoneName) ? "" : $" => {PivotBoneName}")}, Coordinates: {FormatArray(new[] { B1, B2 })}, Distance: {Distance}, OffsetFromIntersectionOs: {OffsetFromIntersectionOs}, SlotAveragePosOs: {SlotAveragePosOs}, TransformToLs: {TransformToLs}";
    }

    /// <summary>
    /// Before kPetsPatch, the slot index is a direct position in rig.Bones. From then on, the
    /// method returns the first bone whose FNV.Hash32 name hash equals SlotHash, or the default
    /// value when no bone matches.
    /// </summary>
    public Bone FindBone(RigResource rig)
    {
        if (parent.Version >= GeometryResource.Versions.kPetsPatch)
        {
            return rig.Bones.FirstOrDefault(x => FNV.Hash32( x.Name) == SlotHash);
        }

        return rig.Bones[(int)SlotIndex];
    }
}
