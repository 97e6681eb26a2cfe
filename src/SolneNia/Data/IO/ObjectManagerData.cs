/*
 * Maps each four-character tag to a concrete top-level entry type and creates a new instance for a
 * tag, which ObjectManager.Read calls for every entry it finds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public abstract class ObjectManagerData : Serializable
    {
        /// <summary>
        /// Built once by instantiating every concrete subclass for its Tag; a missing parameterless
        /// constructor or a repeated tag fails type initialization.
        /// </summary>
        private static Dictionary<string, Type> TypeMap = typeof(ObjectManagerData).Assembly.GetTypes().Where(t => typeof(ObjectManagerData).IsAssignableFrom(t) && !t.IsAbstract).Select(t => Activator.CreateInstance(t)).Cast<ObjectManagerData>().ToDictionary(x => x.Tag, x => x.GetType());
        public abstract string Tag { get; }

        public static ObjectManagerData Create(string tag)
        {
            // Unknown tags throw here, ending the whole block read.
            if (!TypeMap.ContainsKey(tag))
                throw new Exception();
            return (ObjectManagerData)Activator.CreateInstance(TypeMap[tag]);
        }
    }
}
