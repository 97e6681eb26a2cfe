// Stand-in for SimplifyCS (not served by any registry): polyline simplification by radial
// distance and the Ramer-Douglas-Peucker algorithm.
namespace SimplifyCS
{
    public static class SimplificationHelpers
    {
        /// <summary>
        /// Drops points that lie within tolerance of the line through their neighbours. Without
        /// highestQuality, points closer than tolerance to the previous kept point go first.
        /// </summary>
        public static List<T> Simplify<T>(IList<T> points, Func<T, T, bool> equalityChecker, Func<T, double> xExtractor, Func<T, double> yExtractor, double tolerance = 1.0, bool highestQuality = false)
        {
            if (points == null || points.Count <= 2)
                return points?.ToList() ?? new List<T>();
            double sqTolerance = tolerance * tolerance;
            var kept = highestQuality ? points.ToList() : RadialDistance(points, equalityChecker, xExtractor, yExtractor, sqTolerance);
            var marked = new bool[kept.Count];
            marked[0] = marked[kept.Count - 1] = true;
            var stack = new Stack<(int first, int last)>();
            stack.Push((0, kept.Count - 1));
            while (stack.Count > 0)
            {
                var (first, last) = stack.Pop();
                double maxSq = 0;
                int index = -1;
                for (int i = first + 1; i < last; i++)
                {
                    double sq = SegmentDistanceSq(kept[i], kept[first], kept[last], xExtractor, yExtractor);
                    if (sq > maxSq)
                    {
                        maxSq = sq;
                        index = i;
                    }
                }
                if (index >= 0 && maxSq > sqTolerance)
                {
                    marked[index] = true;
                    stack.Push((first, index));
                    stack.Push((index, last));
                }
            }
            return kept.Where((p, i) => marked[i]).ToList();
        }

        static List<T> RadialDistance<T>(IList<T> points, Func<T, T, bool> equal, Func<T, double> x, Func<T, double> y, double sqTolerance)
        {
            var result = new List<T> { points[0] };
            T prev = points[0];
            for (int i = 1; i < points.Count; i++)
            {
                double dx = x(points[i]) - x(prev), dy = y(points[i]) - y(prev);
                if (dx * dx + dy * dy > sqTolerance)
                {
                    result.Add(points[i]);
                    prev = points[i];
                }
            }
            if (!equal(prev, points[^1]))
                result.Add(points[^1]);
            return result;
        }

        static double SegmentDistanceSq<T>(T p, T a, T b, Func<T, double> x, Func<T, double> y)
        {
            double px = x(a), py = y(a), dx = x(b) - px, dy = y(b) - py;
            if (dx != 0 || dy != 0)
            {
                double t = ((x(p) - px) * dx + (y(p) - py) * dy) / (dx * dx + dy * dy);
                if (t > 1)
                {
                    px = x(b);
                    py = y(b);
                }
                else if (t > 0)
                {
                    px += dx * t;
                    py += dy * t;
                }
            }
            dx = x(p) - px;
            dy = y(p) - py;
            return dx * dx + dy * dy;
        }
    }
}
