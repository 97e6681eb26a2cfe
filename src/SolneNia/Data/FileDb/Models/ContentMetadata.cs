/*
 * Base classes and SQLite row types for the content index. ContentMetadata holds the columns
 * shared by all indexed content, and its static constructor builds a registry from resource type
 * id to concrete metadata class. ContentMetadata<T> turns the untyped Initialize call into a typed
 * DoInitialize and reads T's type id by reflection. ContentTag stores tags outside the metadata
 * row, and MetadataPrototypeComparer groups metadata by prototype.
 */
using SolneNia.Data.IO.Core;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SolneNia.Data.FileDb.Models
{
    public class ContentTag
    {
        /// <summary>
        /// The three columns form one unique index, so a given tag can be stored only once per type
        /// and instance.
        /// </summary>
        [Indexed("TagKey", 1, Unique = true)]
        public uint TypeId { get; set; }

        [Indexed("TagKey", 2, Unique = true)]
        public long Instance { get; set; }

        [Indexed("TagKey", 3, Unique = true)]
        public uint Tag { get; set; }
    }

    public abstract class ContentMetadata
    {
        [PrimaryKey]
        public long Instance { get; set; }
        public int GameId { get; set; }
        public virtual bool Initialized { get; set; }
        public string PrototypeId { get; set; }
        public string PackageName { get; set; }
        public bool StudioRecolorable { get; set; }
        public int MetadataVersion { get; set; }
        public int PackID { get; set; }

        public virtual int CurrentMetadataVersion() => 10;

        public abstract uint TypeId { get; }

        public static Dictionary<uint, Type> MetadataTypeRegistry = new();

        /// <summary>
        /// SQLite ignores this property, so tags are not columns of the metadata row.
        /// </summary>
        [Ignore]
        public ContentTag[] Tags { get; set; }

        public abstract void Initialize(IPackedResource resource, IResourceProvider resources, params object[] extra);

        /// <summary>
        /// Creates each concrete subclass in this assembly through its parameterless constructor
        /// only to read TypeId. TypeId therefore must not depend on instance state, and every
        /// subclass needs such a constructor, or type initialization fails. When two classes report
        /// the same id, whichever one GetTypes returns last wins.
        /// </summary>
        static ContentMetadata()
        {
            foreach (var item in typeof(ContentMetadata).Assembly.GetTypes().Where(t => typeof(ContentMetadata).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract).Select(t => (ContentMetadata)Activator.CreateInstance(t)))
                MetadataTypeRegistry[item.TypeId] = item.GetType();
        }
    }

    public abstract class ContentMetadata<T> : ContentMetadata where T : IPackedResource
    {
        protected abstract void DoInitialize(T buy_build, IResourceProvider resources, params object[] extra);

        public override void Initialize(IPackedResource resource, IResourceProvider resources, params object[] extra)
        {
            // A resource that is not a T throws InvalidCastException here.
            DoInitialize((T)resource, resources, extra);
        }

        /// <summary>
        /// T must have a public static field named Type that holds a uint; it is read on every
        /// call.
        /// </summary>
        public override uint TypeId => (uint)typeof(T).GetField("Type").GetValue(null);
    }

    public class Game
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string ProductVersion { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Path { get; set; }
        public string DeltaPath { get; set; }
        public bool Enabled { get; set; }
        public ProductType ProductType { get; set; }
    }

    public class MetadataPrototypeComparer : IEqualityComparer<ContentMetadata>
    {
        /// <summary>
        /// Compares PrototypeId with case-sensitive string equality; a null PrototypeId on x
        /// throws.
        /// </summary>
        public bool Equals(ContentMetadata x, ContentMetadata y)
        {
            return (x.PrototypeId.Equals(y.PrototypeId));
        }

        public int GetHashCode(ContentMetadata obj)
        {
            return obj.PrototypeId.GetHashCode();
        }
    }
}
