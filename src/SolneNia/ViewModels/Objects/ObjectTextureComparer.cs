/*
 * Lets collections treat two texture view models as the same item when their Keys are equal.
 */
using System.Collections.Generic;

namespace SolneNia.ViewModels.Objects
{
    public class ObjectTextureComparer : IEqualityComparer<ObjectTextureViewModel>
    {
        public bool Equals(ObjectTextureViewModel x, ObjectTextureViewModel y)
        {
            // Null models or null Keys never match, not even each other, and all of them hash to
            // 0.
            return x != null && y != null && x.Key != null && y.Key != null && x.Key.Equals(y.Key);
        }

        public int GetHashCode(ObjectTextureViewModel obj)
        {
            if (obj == null || obj.Key == null)
            {
                return 0;
            }

            return obj.Key.GetHashCode();
        }
    }
}
