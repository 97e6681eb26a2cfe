/*
 * Identifies a resource by type, group and instance text. Equality and hashing use exactly these
 * three, so Union can remove duplicate references. Path does not affect equality.
 */
using System;
using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    public class ResourceKeyReference : TunableReferenceItem, IEquatable<ResourceKeyReference>
    {
        public virtual uint Type { get; set; }
        public uint Group { get; set; }
        public string Path { get; set; }
        public override bool Equals(object obj) => this.Equals(obj as ResourceKeyReference);
        public bool Equals(ResourceKeyReference other)
        {
            // A null argument is never equal, so the Equals(object) overload also returns false
            // for objects of other types.
            if (Object.ReferenceEquals(other, null))
            {
                return false;
            }

            return Type == other.Type && Group == other.Group && Instance == other.Instance;
        }
        public override int GetHashCode()
        {
            // XOR of the three hashes. A null Instance hashes like an empty string.
            return Type.GetHashCode() ^ Group.GetHashCode() ^ (Instance ?? "").GetHashCode();
        }
    }
}
