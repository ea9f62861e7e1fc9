/*
 * Checks the Delaunay seabed model from end to end: reading survey text files, triangulating them,
 * looking up interpolated depths and exporting the triangles, along with the warning counters on
 * ProximityTool. Each test writes its survey files into a fresh temporary folder, which Dispose
 * deletes with everything in it.
 */
using System;
using System.IO;
using Xunit;

namespace EVSABEX.Tests
{
    /// <summary>
    /// The warning counters are static on ProximityTool, so these tests must not run in parallel
    /// with others touching them.
    /// </summary>
    [Collection("Static state")]
    public class DelaunayTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own GUID-named folder
        /// and no two tests share files.
        /// </summary>
        private readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public DelaunayTests()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        private string WriteSurvey(string name, params string[] lines)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Linear interpolation over any triangle reproduces this plane exactly, e.g. Plane(3, 4) =
        /// 6 + 12 + 1 = 19; the survey depths below are its values at each point.
        /// </summary>
        private static double Plane(double e, double n)
        {
            return 2 * e + 3 * n + 1;
        }

        [Fact]
        public void PlaneIsInterpolatedExactlyInsideAndLookUpOutsideWarns()
        {
            ProximityTool.AngleCheckWarnings = 0;
            ProximityTool.LookUpWarnings = 0;
            // A 3x3 grid plus a mid point, mixing the separators and with a header line.
            string path = WriteSurvey("Plane.csv",
                "Easting,Northing,Depth",
                "0,0,1", "10,0,21", "20,0,41",
                "0 10 31", "10 10 51", "20 10 71",
                "0\t20\t61", "10\t20\t81", "20, 20, 101",
                "",
                "5,5,26");
            Delaunay seabed = new Delaunay();

            Assert.True(seabed.ReadFile(path));
            Assert.True(seabed.Triangulate(path));

            // The points include interior ones, one on the line at easting 10 between two survey
            // points, and the corner (20, 20). All are compared to nine decimal places.
            foreach (double[] p in new[] { new[] { 3.0, 4.0 }, new[] { 12.5, 7.25 }, new[] { 19.0, 19.5 }, new[] { 10.0, 15.0 }, new[] { 20.0, 20.0 } })
                Assert.Equal(Plane(p[0], p[1]), seabed.LookUpDepth(p[0], p[1]), 9);
            Assert.Equal(0, ProximityTool.LookUpWarnings);

            // Easting 25 lies beyond the survey's largest easting of 20, so the lookup returns 0
            // and counts one lookup warning but no angle warning.
            Assert.Equal(0.0, seabed.LookUpDepth(25, 5));
            Assert.Equal(1, ProximityTool.LookUpWarnings);
            Assert.Equal(0, ProximityTool.AngleCheckWarnings);
        }

        [Fact]
        public void LookUpInTriangleWithAngleUnderOneDegreeWarns()
        {
            ProximityTool.AngleCheckWarnings = 0;
            ProximityTool.LookUpWarnings = 0;
            string path = WriteSurvey("Thin.csv", "0,0,10", "1000,0,20", "500,1,30");
            Delaunay seabed = new Delaunay();
            Assert.True(seabed.ReadFile(path));
            Assert.True(seabed.Triangulate(path));

            // The plane through the three points is depth = 10 + 0.01 e + 15 n, which gives 10 + 5
            // + 7.5 = 22.5 here. The two base angles are about 0.11 degrees, under the one-degree
            // limit named by the test.
            Assert.Equal(22.5, seabed.LookUpDepth(500, 0.5), 9);

            Assert.Equal(1, ProximityTool.AngleCheckWarnings);
            Assert.Equal(0, ProximityTool.LookUpWarnings);
        }

        [Fact]
        public void TooFewPointsMissingFileAndCollinearPointsAreRefused()
        {
            Delaunay seabed = new Delaunay();

            Assert.False(seabed.ReadFile(WriteSurvey("Two.csv", "E,N,D", "0,0,1", "10,0,2")));
            Assert.False(seabed.ReadFile(Path.Combine(Folder, "Missing.csv")));

            string line = WriteSurvey("Line.csv", "0,0,1", "10,10,2", "20,20,3", "30,30,4");
            Assert.True(seabed.ReadFile(line));
            // Four points on one line can be read but form no triangle, so Triangulate returns
            // false.
            Assert.False(seabed.Triangulate(line));
        }

        [Fact]
        public void ExportWritesOneLinePerTriangleBesideSurveyFile()
        {
            string path = WriteSurvey("Thin.csv", "0,0,10", "1000,0,20", "500,1,30");
            Delaunay seabed = new Delaunay();
            Assert.True(seabed.ReadFile(path));
            Assert.True(seabed.Triangulate(path));

            seabed.ExportTriangulationDataToAsciiFile(path);

            // The export is written beside the survey file and named after it, without its
            // extension, followed by " Triangulation.txt".
            string[] lines = File.ReadAllLines(Path.Combine(Folder, "Thin Triangulation.txt"));
            Assert.Single(lines);
            Assert.Equal(9, lines[0].Split(',').Length);
        }
    }
}
