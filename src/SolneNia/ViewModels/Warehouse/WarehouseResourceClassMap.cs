/*
 * Builds a single shared map from type id to resource class by scanning the assembly of
 * `PackedResource` for non-nested, non-abstract subclasses that have a public field named `Type`,
 * which is read as a static `uint`. `GetResourceInstance` uses the map to construct a class from a
 * key's type, and falls back to `UnknownResource` for ids it does not know.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels.Warehouse
{
    public class WarehouseResourceClassMap : IResourceFactory
    {
        Dictionary<uint, Type> types;

        private WarehouseResourceClassMap() 
        {
            Types = new List<WarehouseTypeViewModel>();
            types = new Dictionary<uint, Type>();

            Type[] resourceTypes = null;
                        
            try
            {
                // The scan runs inside the static initializer of `Instance`, so an exception
                // logged and rethrown here surfaces as a `TypeInitializationException` on first
                // use of the class.
                resourceTypes = typeof(PackedResource).Assembly.GetTypes().Where(x => typeof(PackedResource).IsAssignableFrom(x) && !x.IsNested && !x.IsAbstract).ToArray();
            }
            catch (Exception ex)
            {
                if (ex is System.TypeInitializationException tie)
                {
                    BRADATOLog.Instance.Log(LogLevel.Error, "Error loading resource types.");
                    BRADATOLog.Instance.Log(tie);
                }

                BRADATOLog.Instance.Log(ex);
                throw;
            }

            foreach (var t in resourceTypes)
            {
                var typeField = t.GetField("Type");
                if (typeField != null)
                {
                    var v = (uint)typeField.GetValue(null);
                    Type oldType;
                    types.TryGetValue(v, out oldType);
                    // A later class with the same id replaces the earlier one in the map, while
                    // `Types` keeps an entry for both.
                    types[v] = t;
                    Types.Add(new WarehouseTypeViewModel(t, v));
                }
            }

            // Classes listed here are left out of `PublicTypes`.
            InternalTypes = new List<Type>
            {
                typeof(Data.IO.Package.BRADATOMergedPackageManifest),
                typeof(Shared.BatchFixHistory)
            };
        }

        public static WarehouseResourceClassMap Instance = new WarehouseResourceClassMap();

        public List<WarehouseTypeViewModel> Types { get; set; }

        public List<Type> InternalTypes { get; set; }

        public IEnumerable<WarehouseTypeViewModel> PublicTypes
        {
            get
            {
                return Types.Where(x => !InternalTypes.Contains(x.Type));
            }
        }

        public Type GetResourceType(uint type_id)
        {
            if (!types.ContainsKey(type_id))
            {
                return typeof(UnknownResource);
            }

            return types[type_id];
        }

        public PackedResource GetResourceInstance(IResourceKey key)
        {
            // The chosen class needs a constructor that takes the key. Otherwise
            // `Activator.CreateInstance` throws a `MissingMethodException`.
            return (PackedResource)Activator.CreateInstance(GetResourceType(key.Type), new object[] { key });
        }
    }
}
