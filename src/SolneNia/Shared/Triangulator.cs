/*
 * Splits a simple polygon into triangles by ear clipping on the X and Y of its points, returning
 * vertex indices three per triangle. Triangulate orders an index list counterclockwise using
 * Area's signed shoelace sum. It then walks the list, cutting ears that Snip accepts.
 * InsideTriangle confirms that no other remaining vertex lies inside a candidate ear.
 */
using System.Numerics;

namespace SolneNia.Shared
{
    public class Triangulator
    {
        private List<Vector3> m_points = new List<Vector3>();

        public Triangulator(Vector3[] points)
        {
            m_points = new List<Vector3>(points);
        }

        public int[] Triangulate()
        {
            List<int> indices = new List<int>();

            int n = m_points.Count;
            // Fewer than three points yields an empty array.
            if (n < 3)
                return indices.ToArray();

            int[] V = new int[n];
            // A positive signed area means counterclockwise order, kept as is; otherwise the
            // indices are reversed so the steps below always see counterclockwise order.
            if (Area() > 0)
            {
                for (int v = 0; v < n; v++)
                    V[v] = v;
            }
            else
            {
                for (int v = 0; v < n; v++)
                    V[v] = (n - 1) - v;
            }

            int nv = n;
            // This allows two full passes without cutting an ear; once it is used up, the
            // triangles found so far are returned.
            int count = 2 * nv;
            for (int m = nv - 1; nv > 2;)
            {
                if ((count--) <= 0)
                    return indices.ToArray();

                // u, m and w are three consecutive positions that wrap around the nv remaining
                // entries; e.g. with nv 4 and m 3, u is 3, m becomes 0 and w 1.
                int u = m; 
                if (nv <= u)
                    u = 0;
                
                m = u + 1; 
                if (nv <= m) 
                    m = 0;
                
                int w = m + 1; 
                if (nv <= w) 
                    w = 0;

                if (Snip(u, m, w, nv, V))
                {
                    int a = V[u];
                    int b = V[m];
                    int c = V[w];
                    
                    indices.Add(a);
                    indices.Add(b);
                    indices.Add(c);

                    // Removes the ear tip at position m by shifting later entries down, then
                    // resets the attempt budget for the smaller polygon.
                    int s = m;
                    for (int v = m + 1; v < nv; v++)
                    {
                        V[s] = V[v];
                        s++;
                    }

                    nv--;
                    count = 2 * nv;
                }
            }

            // Reversing the whole list flips each triangle from counterclockwise to clockwise
            // winding and also inverts the triangle order.
            indices.Reverse();
            return indices.ToArray();
        }

        private float Area()
        {
            int n = m_points.Count;

            float a = 0.0f;
            for (int p = n - 1, q = 0; q < n; p = q++)
            {
                Vector3 pval = m_points[p];
                Vector3 qval = m_points[q];

                // Shoelace term; e.g. the square (0,0),(1,0),(1,1),(0,1) sums to 2, giving area 1.
                a += (pval.X * qval.Y) - (qval.X * pval.Y);
            }

            return (a * 0.5f);
        }

        private bool Snip(int u, int v, int w, int n, int[] V)
        {
            int p;
            var A = m_points[V[u]];
            var B = m_points[V[v]];
            var C = m_points[V[w]];

            // Rejects corners whose cross product is below 0.001, meaning reflex or nearly
            // collinear, since only convex corners can be ears.
            if (Mathf.Epsilon > (((B.X - A.X) * (C.Y - A.Y)) - ((B.Y - A.Y) * (C.X - A.X))))
                return false;

            for (p = 0; p < n; p++)
            {
                // p runs over positions in V, so the three corners of the ear itself are skipped.
                if (p == u || p == v || p == w)
                    continue;

                Vector3 P = m_points[V[p]];
                if (InsideTriangle(A, B, C, P))
                    return false;
            }

            return true;
        }

        private bool InsideTriangle(Vector3 A, Vector3 B, Vector3 C, Vector3 P)
        {
            float ax, ay, bx, by, cx, cy, apx, apy, bpx, bpy, cpx, cpy;
            float cCROSSap, bCROSScp, aCROSSbp;

            ax = C.X - B.X; 
            ay = C.Y - B.Y;
            bx = A.X - C.X; 
            by = A.Y - C.Y;
            cx = B.X - A.X; 
            cy = B.Y - A.Y;
            apx = P.X - A.X; 
            apy = P.Y - A.Y;
            bpx = P.X - B.X; 
            bpy = P.Y - B.Y;
            cpx = P.X - C.X; 
            cpy = P.Y - C.Y;

            aCROSSbp = ax * bpy - ay * bpx;
            cCROSSap = cx * apy - cy * apx;
            bCROSScp = bx * cpy - by * cpx;

            // P counts as inside when it is left of or on every edge, so a vertex lying on an edge
            // also blocks the ear.
            return ((aCROSSbp >= 0.0f) && (bCROSScp >= 0.0f) && (cCROSSap >= 0.0f));
        }

        private class Mathf
        {
            public static float Epsilon = 0.001f;
        }
    }
}
