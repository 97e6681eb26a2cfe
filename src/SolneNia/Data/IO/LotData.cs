/*
 * Turns a four-character tag into a new instance of the matching concrete lot-data type, so
 * readers can build the right object for each tagged entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO
{
    public abstract class LotData : Serializable
    {
        /// <summary>
        /// Built once by instantiating every concrete subclass in the assembly to read its Tag, so
        /// each needs a parameterless constructor and two equal tags make ToDictionary throw.
        /// </summary>
        private static Dictionary<string, Type> TypeMap = typeof(LotData).Assembly.GetTypes().Where(t => typeof(LotData).IsAssignableFrom(t) && !t.IsAbstract).Select(t => Activator.CreateInstance(t)).Cast<LotData>().ToDictionary(x => x.Tag, x => x.GetType());
        public abstract string Tag { get; }

        public static LotData Create(string tag)
        {
            // An unknown tag throws instead of returning null.
            if (!TypeMap.ContainsKey(tag))
                throw new Exception();
            return (LotData)Activator.CreateInstance(TypeMap[tag]);
        }
    }
}
