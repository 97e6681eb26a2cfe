/*
 * Query helpers over the warehouse's public resource types and a resource provider. A resource
 * type's numeric id is read by reflection from a public static field named "Type", and Find, All
 * and Zip use that id to look resources up. All gathers every public type assignable to T and
 * chains their matches together. The Dump helpers serialize any object with BRADATOJson and send
 * the text to the console or to a file.
 */
namespace BRADATO
{
    using SolneNia.Data;
    using SolneNia.Data.IO.Core;
    using SolneNia.Data.IO.Json;
    using SolneNia.Shared;
    using SolneNia.ViewModels.Warehouse;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public static class QueryBase
    {
        /// <summary>
        /// Recursively walks the base-type chain, nearest first, and stops before System.Object.
        /// For example, C deriving B deriving A deriving object yields B, then A.
        /// </summary>
        public static IEnumerable<Type> GetBaseTypes(this Type t)
        {
            if (t.BaseType != typeof(object))
            {
                yield return t.BaseType;
                foreach (var o in t.BaseType.GetBaseTypes())
                {
                    yield return o;
                }
            }
        }

        /// <summary>
        /// Names of the interfaces and base types of every public resource type. A name is kept
        /// only if its type is non-generic, declared in IPackedResource's assembly, and not
        /// excluded. Distinct works on the names, so equal names from different namespaces collapse
        /// into one entry.
        /// </summary>
        public static string[] ListInterfaces()
        {
            // Holds both interfaces and base classes, because the query draws from both.
            var excludes = new Type[]
            {
                typeof(INotifyPropertyChanged),
                typeof(ISerializable),
                typeof(IPackedResource),
                typeof(ICustomTypeDescriptor),
                typeof(IDisposable),
                typeof(BasicResource),
                typeof(SolneNia.Data.IO.Animation.ClipResource),
                typeof(SolneNia.ViewModels.ViewModelBase),
                typeof(InternalLinkedResource),
                typeof(SolneNia.Data.IO.BuyBuild.Geometry.VertexBuffer),
                typeof(SolneNia.Data.IO.BuyBuild.Geometry.IndexBuffer),
                typeof(PackedResource),
                typeof(Serializable),
                typeof(SolneNia.Data.IO.Tuning.SimDataBase),
                typeof(SolneNia.Data.IO.Tuning.SimDataPackedXmlResource),
                typeof(SolneNia.Data.IO.Tuning.TuningResourceBase)
            };

            return WarehouseResourceClassMap.Instance.PublicTypes
                .SelectMany(t => t.Type.GetInterfaces().Union(t.Type.GetBaseTypes()), (t, i) => new { t, i })
                .Where(a => !a.i.IsGenericType)
                .Where(a => a.i.Assembly == typeof(IPackedResource).Assembly)
                .Where(a => !excludes.Contains(a.i))
                .Select(a => a.i.Name)
                .ToArray()
                .Distinct()
                .OrderBy(x => x)
                .ToArray();
        }

        /// <summary>
        /// Returns every public warehouse type assignable to T. When T is a base class or
        /// interface, this includes subclasses and implementers.
        /// </summary>
        public static Type[] GetResourceTypes<T> () =>
            WarehouseResourceClassMap.Instance.PublicTypes
            .Where(t => typeof(T).IsAssignableFrom(t.Type))
            .Select(t => t.Type)
            .ToArray();

        public static uint GetResourceTypeID<T>() => GetResourceTypeID(typeof(T));

        /// <summary>
        /// FlattenHierarchy lets a "Type" field inherited from a base class count. The field must
        /// exist and hold exactly a uint, or the lookup or the unboxing cast fails.
        /// </summary>
        public static uint GetResourceTypeID (Type t) => (uint)t.GetField("Type", BindingFlags.FlattenHierarchy | BindingFlags.Static | BindingFlags.Public ).GetValue(null);

        public static T Find<T>(this IResourceProvider src, ulong instance, uint? group = default) where T : class, IPackedResource, new()
        {
            uint typeId = GetResourceTypeID<T>();
            // Given a group, the lookup matches on type, group and instance; without one, it
            // matches on type and instance only. A null handle yields null; otherwise the handle's
            // data is read as T.
            var handle = group.HasValue ? src.Find(typeId, group.Value, instance) : src.Find(typeId, instance);
            return handle == null ? null : handle.Data<T>();
        }

        public static T FindRelated<T> (this IResourceProvider src, IPackedResource r) where T : class, IPackedResource, new() =>
            Find<T> (src, r.Key.Instance);

        /// <summary>
        /// Lazily queries FindAll for each matching type and re-checks group and instance on every
        /// result, so an unset filter matches everything. Results come type by type, in
        /// GetResourceTypes order, and are then cast to T.
        /// </summary>
        public static IEnumerable<T> All<T> (this IResourceProvider src, uint? group = default, ulong? instance = default) =>
            (from a in GetResourceTypes<T>().Select(t => new { t, type = GetResourceTypeID(t) })
            select new
            {
                a.t,
                res = from x in src.FindAll(a.type, @group, instance, null, false)
                      where (!@group.HasValue || @group.Value == x.Group) &&
                            (!instance.HasValue || instance.Value == x.Instance)
                      select x.Data(a.t)
            } into a
            from x in a.res
            select x).Cast<T>();

        public static IEnumerable<Tuple<T1, T2>> Zip<T1, T2>(this IResourceProvider src)
            where T1 : class, IPackedResource, new()
            where T2 : class, IPackedResource, new() =>
            src.All<T1>().Select(x => Tuple.Create(x, SolneNia.Shared.AppModel.Instance.GameFiles.Find(x.Key.OfType(GetResourceTypeID<T2>()))?.Data<T2>()));

        public static string Dump (this object o) => BRADATOJson.SerializeObject(o);

        public static bool DumpConsole (this object o) { Console.WriteLine(o.Dump()); return true;  }
        public static bool DumpFile(this object o, string path)
        {
            // Appends ".json" only when the path has no extension: "out" becomes "out.json", while
            // "out.txt" is kept.
            if (string.IsNullOrWhiteSpace(System.IO.Path.GetExtension(path))) path += ".json";
            // File.CreateText overwrites an existing file. Returning true lets these calls sit
            // inside expressions.
            using (var sw = File.CreateText(path))
            {
                sw.Write(o.Dump());
            }
            return true;
        }
    }
}
