/*
 * Builds an object of type T from the values of a registry key, reading one value per public
 * instance property.
 */
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SolneNia.Data.Util.Win32
{
    public static class RegistryExtensions
    {
        public static T ToStruct<T>(this RegistryKey key) where T : class, new()
        {
            var obj = new T();
            foreach (var prop in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var name = prop.Name;
                // A property named Install_Dir reads the value named "Install Dir".
                if (name.IndexOf('_') > -1)
                    name = name.Replace('_', ' ');
                var val = key?.GetValue(name);
                if (val == null)
                    return default(T);
                // String values are converted with the property type's static Parse(string) when
                // it has one; other values are assigned as read.
                var parse = prop.PropertyType.GetMethod("Parse", new Type[] { typeof(string) });
                if (parse != null && val is string)
                    val = parse.Invoke(null, new object[] { val });
                prop.SetValue(obj, val, null);
            }
            return obj;
        }
    }
}
