/*
 * Maps each four-character tag to its concrete object-data type and returns a fresh instance for a
 * tag, so object lists can build each entry from its header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO
{
    public abstract class ObjectData : Serializable
    {
        /// <summary>
        /// Filled at type initialization by creating one instance of every concrete subclass to ask
        /// its Tag, so each needs a parameterless constructor and tags must be distinct.
        /// </summary>
        private static Dictionary<string, Type> TypeMap = typeof(ObjectData).Assembly.GetTypes().Where(t => typeof(ObjectData).IsAssignableFrom(t) && !t.IsAbstract).Select(t => Activator.CreateInstance(t)).Cast<ObjectData>().ToDictionary(x => x.Tag, x => x.GetType());
        public abstract string Tag { get; }

        public static ObjectData Create(string tag)
        {
            // Unknown tags throw rather than yield null.
            if (!TypeMap.ContainsKey(tag))
                throw new Exception();
            return (ObjectData)Activator.CreateInstance(TypeMap[tag]);
        }
    }
}
