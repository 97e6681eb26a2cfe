/*
 * Reduces an edge loop's segments with the SimplifyCS routine, using value equality, each point's
 * X and Y, and the given tolerance, then returns a new loop holding only the distinct remaining
 * segments.
 */
using SolneNia.Data.IO.Core.Geometry;
using SimplifyCS;

namespace SolneNia.Shared
{
    public class EdgeLoopSimplifier
    {
        public EdgeLoop Simplify(EdgeLoop e, double tolerance)
        {
            var s = SimplificationHelpers.Simplify(
                e.Segments,
                (x, y) => x.Equals(y),
                p => p.X,
                p => p.Y,
                tolerance, true
            );

            return new EdgeLoop(Array.Empty<System.Numerics.Vector3>())
            {
                Segments = s.Distinct().ToList()
            };

        }
    }
}
