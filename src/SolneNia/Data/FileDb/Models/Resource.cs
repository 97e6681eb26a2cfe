/*
 * SQLite row that locates one resource, identified by type, group and instance, inside a package.
 */
using SQLite;
using System;

namespace SolneNia.Data.FileDb.Models
{
    public class Resource : IEquatable<Resource>
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// TypeId, GroupId and InstanceId form the unique ResourceKey index, ordered instance,
        /// group, type. Each key can therefore appear only once in the table, whatever its package.
        /// </summary>
        [Unique(Name = "ResourceKey", Order = 2)]
        public uint TypeId { get; set; }

        [Unique(Name = "ResourceKey", Order = 1)]
        public uint GroupId { get; set; }

        [Unique(Name = "ResourceKey", Order = 0)]
        public long InstanceId { get; set; }

        public int PackageId { get; set; }

        /// <summary>
        /// Equality follows the type, group and instance key only, not Id or PackageId. GetHashCode
        /// follows the same key.
        /// </summary>
        public bool Equals(Resource other)
        {
            return TypeId == other.TypeId && GroupId == other.GroupId && InstanceId == other.InstanceId;
        }

        /// <summary>
        /// Folds the key fields with multiplier 31 and wraps on overflow. For example, TypeId 1,
        /// GroupId 2 and InstanceId 3 give (1*31+2)*31+3 = 1026.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = (int)TypeId;
                hash = hash * 31 + (int)GroupId;
                hash = hash * 31 + InstanceId.GetHashCode();
                return hash;
            }
        }
    }
}
