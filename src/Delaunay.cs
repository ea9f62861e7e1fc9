using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace EVSABEX
{
    /// <summary>
    /// One surveyed seabed: reads its points, triangulates them (Bowyer-Watson with a
    /// super-triangle) and interpolates depths linearly inside the triangles.
    /// </summary>
    class Delaunay
    {
        #region Members

        private struct SurveyPoint
        {
            public double E, N, D;
        }

        private struct Triangle
        {
            public int A, B, C;                     // corners, indices into Points
            public double Cx, R;                    // circumcircle (normalised), used while triangulating
            public double MinE, MaxE, MinN, MaxN;   // bounding box, used by LookUpDepth
            public bool Thin;                       // an inner angle under 1 degree
        }

        /// <summary>
        /// Half size of the super-triangle, in units of the survey's extent. Far enough out that
        /// only triangles of nearly collinear points are lost at the hull.
        /// </summary>
        private const double SuperSize = 1e6;

        /// <summary>
        /// Barycentric tolerance, so a position on an edge counts as inside.
        /// </summary>
        private const double EdgeTolerance = 1e-9;

        private List<SurveyPoint> Points = new List<SurveyPoint>();
        private List<Triangle> Triangles = new List<Triangle>();

        #endregion

        #region Methods

        /// <summary>
        /// Reads easting, northing, depth per line (comma or white space separated); other lines
        /// are skipped. False when the file cannot be read or holds fewer than three points.
        /// </summary>
        public bool ReadFile(string path)
        {
            Points.Clear();
            Triangles.Clear();

            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (IOException) { return false; }
            catch (UnauthorizedAccessException) { return false; }

            char[] separators = { ',', ' ', '\t' };
            foreach (string line in lines)
            {
                string[] f = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                double e, n, d;
                if (f.Length >= 3 && double.TryParse(f[0], out e) && double.TryParse(f[1], out n) && double.TryParse(f[2], out d)
                    && !double.IsNaN(e + n + d) && !double.IsInfinity(e + n + d))
                    Points.Add(new SurveyPoint { E = e, N = n, D = d });
            }

            return Points.Count >= 3;
        }

        /// <summary>
        /// Delaunay triangulation of the points read. Points repeating an easting/northing are
        /// dropped. False when no triangle can be made (e.g. all points collinear).
        /// </summary>
        public bool Triangulate(string path)
        {
            Triangles.Clear();

            // Sorted by easting, so triangles whose circumcircle lies left of the current point
            // can be set aside for good.
            List<SurveyPoint> unique = new List<SurveyPoint>();
            foreach (SurveyPoint p in Points.OrderBy(q => q.E).ThenBy(q => q.N))
                if (unique.Count == 0 || p.E != unique[unique.Count - 1].E || p.N != unique[unique.Count - 1].N)
                    unique.Add(p);
            Points = unique;
            int n = Points.Count;
            if (n < 3)
                return false;

            // Work in coordinates centred on the survey and scaled to its extent.
            double minE = Points.Min(p => p.E), maxE = Points.Max(p => p.E);
            double minN = Points.Min(p => p.N), maxN = Points.Max(p => p.N);
            double size = Math.Max(maxE - minE, maxN - minN);
            double[] x = new double[n + 3], y = new double[n + 3];
            for (int i = 0; i < n; i++)
            {
                x[i] = (Points[i].E - (minE + maxE) / 2) / size;
                y[i] = (Points[i].N - (minN + maxN) / 2) / size;
            }
            x[n] = -SuperSize; y[n] = -SuperSize;
            x[n + 1] = SuperSize; y[n + 1] = -SuperSize;
            x[n + 2] = 0; y[n + 2] = SuperSize;

            List<Triangle> open = new List<Triangle> { MakeTriangle(n, n + 1, n + 2, x, y) };
            List<Triangle> done = new List<Triangle>();
            Dictionary<long, int> edges = new Dictionary<long, int>();
            long m = n + 3;

            for (int i = 0; i < n; i++)
            {
                edges.Clear();
                for (int t = open.Count - 1; t >= 0; t--)
                {
                    Triangle tri = open[t];
                    bool finished = tri.Cx + tri.R * (1 + 1e-9) + 1e-9 < x[i];
                    if (!finished && !InCircle(tri, x[i], y[i], x, y))
                        continue;

                    if (finished)
                        done.Add(tri);
                    else
                    {
                        // The cavity's outline is made of the edges used by one bad triangle only.
                        foreach (long key in new[] { EdgeKey(tri.A, tri.B, m), EdgeKey(tri.B, tri.C, m), EdgeKey(tri.C, tri.A, m) })
                            edges[key] = edges.ContainsKey(key) ? edges[key] + 1 : 1;
                    }
                    open[t] = open[open.Count - 1];
                    open.RemoveAt(open.Count - 1);
                }

                foreach (KeyValuePair<long, int> edge in edges)
                    if (edge.Value == 1)
                        open.Add(MakeTriangle((int)(edge.Key / m), (int)(edge.Key % m), i, x, y));
            }

            // Keep the triangles free of super-triangle corners, with their look-up data.
            foreach (Triangle tri in done.Concat(open))
            {
                if (tri.A >= n || tri.B >= n || tri.C >= n || Cross(tri.A, tri.B, tri.C, x, y) <= 0)
                    continue;
                SurveyPoint a = Points[tri.A], b = Points[tri.B], c = Points[tri.C];
                Triangle t = tri;
                t.MinE = Math.Min(a.E, Math.Min(b.E, c.E));
                t.MaxE = Math.Max(a.E, Math.Max(b.E, c.E));
                t.MinN = Math.Min(a.N, Math.Min(b.N, c.N));
                t.MaxN = Math.Max(a.N, Math.Max(b.N, c.N));
                t.Thin = Math.Min(Angle(a, b, c), Math.Min(Angle(b, c, a), Angle(c, a, b))) < Math.PI / 180;
                Triangles.Add(t);
            }

            return Triangles.Count > 0;
        }

        /// <summary>
        /// Writes one line per triangle, "e1,n1,d1,e2,n2,d2,e3,n3,d3", to
        /// "[survey file name] Triangulation.txt" beside the survey file.
        /// </summary>
        public void ExportTriangulationDataToAsciiFile(string path)
        {
            StringBuilder output = new StringBuilder();
            foreach (Triangle t in Triangles)
            {
                foreach (int corner in new[] { t.A, t.B, t.C })
                {
                    SurveyPoint p = Points[corner];
                    output.Append(String.Format(CultureInfo.InvariantCulture, "{0:0.0000},{1:0.0000},{2:0.0000}", p.E, p.N, p.D));
                    output.Append(corner == t.C ? "\n" : ",");
                }
            }

            string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileNameWithoutExtension(path) + " Triangulation.txt");
            File.WriteAllText(file, output.ToString());
        }

        /// <summary>
        /// Depth interpolated linearly in the triangle holding the position (an edge counts as
        /// inside). Outside all triangles: counts a look-up warning and returns 0. A triangle
        /// with an inner angle under 1 degree counts an angle warning.
        /// </summary>
        public double LookUpDepth(double easting, double northing)
        {
            foreach (Triangle t in Triangles)
            {
                if (easting < t.MinE || easting > t.MaxE || northing < t.MinN || northing > t.MaxN)
                    continue;

                SurveyPoint a = Points[t.A], b = Points[t.B], c = Points[t.C];
                double det = (b.E - a.E) * (c.N - a.N) - (b.N - a.N) * (c.E - a.E);
                double wb = ((easting - a.E) * (c.N - a.N) - (northing - a.N) * (c.E - a.E)) / det;
                double wc = ((b.E - a.E) * (northing - a.N) - (b.N - a.N) * (easting - a.E)) / det;
                double wa = 1 - wb - wc;
                if (wa < -EdgeTolerance || wb < -EdgeTolerance || wc < -EdgeTolerance)
                    continue;

                if (t.Thin)
                    ProximityTool.AngleCheckWarnings++;
                return wa * a.D + wb * b.D + wc * c.D;
            }

            ProximityTool.LookUpWarnings++;
            return 0;
        }

        /// <summary>
        /// A counter-clockwise triangle with its circumcircle's centre easting and radius.
        /// </summary>
        private static Triangle MakeTriangle(int a, int b, int c, double[] x, double[] y)
        {
            if (Cross(a, b, c, x, y) < 0)
            {
                int s = b; b = c; c = s;
            }
            double bx = x[b] - x[a], by = y[b] - y[a], cx = x[c] - x[a], cy = y[c] - y[a];
            double d = 2 * (bx * cy - by * cx);
            double ux = (cy * (bx * bx + by * by) - by * (cx * cx + cy * cy)) / d;
            double uy = (bx * (cx * cx + cy * cy) - cx * (bx * bx + by * by)) / d;
            return new Triangle { A = a, B = b, C = c, Cx = x[a] + ux, R = Math.Sqrt(ux * ux + uy * uy) };
        }

        /// <summary>
        /// True when (px, py) lies strictly inside the circumcircle of the counter-clockwise triangle.
        /// </summary>
        private static bool InCircle(Triangle t, double px, double py, double[] x, double[] y)
        {
            double ax = x[t.A] - px, ay = y[t.A] - py;
            double bx = x[t.B] - px, by = y[t.B] - py;
            double cx = x[t.C] - px, cy = y[t.C] - py;
            return (ax * ax + ay * ay) * (bx * cy - cx * by)
                 + (bx * bx + by * by) * (cx * ay - ax * cy)
                 + (cx * cx + cy * cy) * (ax * by - bx * ay) > 0;
        }

        /// <summary>
        /// Twice the signed area of a, b, c: positive when counter-clockwise.
        /// </summary>
        private static double Cross(int a, int b, int c, double[] x, double[] y)
        {
            return (x[b] - x[a]) * (y[c] - y[a]) - (y[b] - y[a]) * (x[c] - x[a]);
        }

        /// <summary>
        /// Inner angle at a, in radians.
        /// </summary>
        private static double Angle(SurveyPoint a, SurveyPoint b, SurveyPoint c)
        {
            double ux = b.E - a.E, uy = b.N - a.N, vx = c.E - a.E, vy = c.N - a.N;
            return Math.Atan2(Math.Abs(ux * vy - uy * vx), ux * vx + uy * vy);
        }

        private static long EdgeKey(int a, int b, long m)
        {
            return Math.Min(a, b) * m + Math.Max(a, b);
        }

        #endregion
    }
}
