/*
 * Keeps weak references to the objects passed to Add and skips any object it already holds. Stop
 * forces a generation-2 garbage collection, and Start does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.Util
{
    public class ProfileUtil
    {
        public static ProfileUtil Instance = new ProfileUtil();

        public ProfileUtil()
        {
            References = new List<WeakReference>();
        }
        public void Start() { }
        public void Add(object o)
        {
            // The == on object compares references, so equal but distinct objects are each added.
            if (!References.Any(x => x.Target == o))
                References.Add(new WeakReference(o));
        }
        public void Stop()
        {
            GC.Collect(2);
            foreach (var oc in (from oc in References where oc.IsAlive select oc).ToArray())
            {

            }
        }
        public List<WeakReference> References { get; set; }
    }
}
