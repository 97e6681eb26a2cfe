/*
 * Holds a bone by its name hash and shows its name when RigResource.LookupBone returns a non-blank
 * one, otherwise eight uppercase hex digits.
 */
using SolneNia.Data.IO.Animation;

namespace SolneNia.Data.IO.BuyBuild.Geometry;

public class ModelBoneReference {
	public ModelBoneReference() : this(0) { }

	public ModelBoneReference(uint hash) {
		BoneNameHash = hash;
	}

	public uint BoneNameHash { get; set; }

	public string BoneName => RigResource.LookupBone(BoneNameHash);

	public override string ToString() {
		return string.IsNullOrWhiteSpace(BoneName) ? BoneNameHash.ToString("X8") : BoneName;
	}
}
