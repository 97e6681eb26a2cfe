/*
 * Holds one skin bone: its name hash and inverse bind-pose matrix, with equality and hashing both
 * taken from these two values.
 */
using System.Numerics;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Data.IO.Core.Geometry;

public class BindPoseBone {
    public BindPoseBone() { }

    public BindPoseBone(Matrix4x4 inverseBindPose, uint boneNameHash) {
        InverseBindPose = inverseBindPose;
        BoneNameHash = boneNameHash;
    }

    public uint BoneNameHash { get; set; }

    public Matrix4x4 InverseBindPose { get; set; }

    /// <summary>
    /// Two bones count as equal when their combined hash codes match, so any object whose
    /// GetHashCode returns the same number also compares equal.
    /// </summary>
    public override bool Equals(object obj) {
        if (obj == null) return false;
        return obj.GetHashCode().Equals(GetHashCode());
    }

    /// <summary>
    /// Resolved on every read through RigResource.LookupBone; nothing is cached here.
    /// </summary>
    public string BoneName => RigResource.LookupBone(BoneNameHash);

    public override int GetHashCode() {
        return BoneNameHash.GetHashCode() ^ InverseBindPose.GetHashCode();
    }

    public override string ToString() {
        return $"BoneNameHash: {RigResource.LookupBone(BoneNameHash)}, InverseBindPose: {InverseBindPose}";
    }
}
