/*
 * Tests the polygon route operations on point lists encoded as byte arrays: radius correction on
 * either side with and without collision monitoring, the overrun past a closed contour's start,
 * smoothing, milling direction, grouping and sorting of cuts, corner rounding, thread generation,
 * and the refusal of the key-checked entry points. The helpers build lists from coordinate pairs
 * with tool 1, keep only down points, and measure a point's distance from the 10..20 square or the
 * length of the travel moves. RadiusWork derives from RadiusLR and calls the correction steps
 * directly, so the geometry can be tested without the caller key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using De.Selmerex.PolygonRoute.Correction;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.PolygonRoute.Edit;
using De.Selmerex.PolygonRoute.Optimization;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.PolygonRoute
{
    /// <summary>
    /// Radius.Create behind its caller-key check: the settings' collision monitoring, CreateLR,
    /// then Intersect when both are on.
    /// </summary>
    class RadiusWork : RadiusLR
    {
        /// <summary>
        /// Only forwards the settings; the flags are read when Create runs.
        /// </summary>
        public RadiusWork(RouteSettings aSettings) : base(aSettings) { }

        public List<byte[]> Create(List<byte[]> aPolygons, ToolProperty aTool, bool aRight)
        {
            // The protected field is set before CreateLR so that CreateLR runs with the setting's
            // value; leaving it unset would test the field's default instead.
            myCollisionMonitoring = mySettings.CollisionMonitoring;
            CreateLR(aPolygons, aTool, aRight, true);
            if (mySettings.Intersect && myCollisionMonitoring)
                new Intersect(mySettings).Create(myOutputPolygons, aTool);
            return myOutputPolygons.List;
        }
    }

    public class PolygonRouteTests
    {
        /// <summary>
        /// Diameter 2 gives a tool radius of 1, which is the offset distance the assertions expect.
        /// </summary>
        static readonly ToolProperty Tool = new ToolProperty { T = 1, Diameter = 2 };

        // Points as RadiusCorrection.CreateList hands them over: tool 1, all down unless aFirstUp.
        static List<byte[]> Line(bool aFirstUp, params float[] aXY)
        {
            // Coordinates come in x,y pairs at z 0 for tool 1; an odd count throws
            // IndexOutOfRangeException when reading aXY[i + 1].
            List<byte[]> list = new List<byte[]>();
            for (int i = 0; i < aXY.Length; i += 2)
            {
                Polygon p = new Polygon(aXY[i], aXY[i + 1], 0, 1);
                if (i == 0 && aFirstUp) p.SetUp();
                list.Add(p.ToByteArray());
            }
            return list;
        }

        /// <summary>
        /// Runs (10,10) up to (10,20), right to (20,20), down to (20,10) and back to (10,10); the
        /// first and last points coincide and every point is down.
        /// </summary>
        static List<byte[]> ClockwiseSquare() { return Line(false, 10, 10, 10, 20, 20, 20, 20, 10, 10, 10); }

        static RouteSettings Settings(bool aCollision) { return new RouteSettings { SmoothOn = false, CollisionMonitoring = aCollision }; }

        static List<Polygon> Down(List<byte[]> aList)
        {
            // Up points are dropped, so the assertions see only the cutting path.
            return aList.ConvertAll(b => new Polygon(b)).FindAll(p => p.IsDown());
        }

        static void AssertPoints(List<Polygon> aPoints, params float[] aXY)
        {
            // The count is checked first, so a list of the wrong length fails before any point is
            // compared; points are compared to 2 decimal places.
            Assert.Equal(aXY.Length / 2, aPoints.Count);
            for (int i = 0; i < aPoints.Count; i++)
            {
                Assert.Equal(aXY[2 * i], aPoints[i].X, 2);
                Assert.Equal(aXY[2 * i + 1], aPoints[i].Y, 2);
            }
        }

        /// <summary>
        /// Distance from the filled square from 10 to 20: 0 inside it, 1 for (9,15), and sqrt(2) =
        /// 1.414 for (21,21) at a corner.
        /// </summary>
        static double SquareDistance(Polygon p)
        {
            double dx = Math.Max(Math.Max(10 - p.X, p.X - 20), 0);
            double dy = Math.Max(Math.Max(10 - p.Y, p.Y - 20), 0);
            return Math.Sqrt(dx * dx + dy * dy);
        }

        [Theory]
        [InlineData(true)]    // collision monitoring: the tool swings round each outer corner
        [InlineData(false)]   // without: only the two offset segment ends meet at a corner
        public void LeftCorrectionOfClockwiseSquareRunsOutsideAtToolRadius(bool aCollision)
        {
            // aRight false requests the left-side correction.
            List<byte[]> result = new RadiusWork(Settings(aCollision)).Create(ClockwiseSquare(), Tool, false);

            // The output starts with an up move to the start of the offset path.
            Assert.False(new Polygon(result[0]).IsDown());
            List<Polygon> down = Down(result);
            foreach (Polygon p in down)
                Assert.Equal(1.0, SquareDistance(p), 2);
            // The first side runs upward at x = 10; its left offset lies at x = 9.
            Assert.Equal(9, down[0].X, 2);
            // The last side runs from (20,10) to (10,10) and ends offset to (10,9).
            Assert.Equal(10, down[down.Count - 1].X, 2);
            Assert.Equal(9, down[down.Count - 1].Y, 2);
            // arc points lie diagonally off the corners (10,20), (20,20), (20,10)
            int diagonal = down.FindAll(p => (p.X < 9.99 || p.X > 20.01) && (p.Y < 9.99 || p.Y > 20.01)).Count;
            // At least 10 arc points at each of the three inner corners; the start corner (10,10)
            // is left out of the count because the path's two ends do not meet there.
            if (aCollision) Assert.True(diagonal >= 3 * 10);
            else { Assert.Equal(0, diagonal); Assert.Equal(8, down.Count); }
        }

        [Fact]
        public void RightCorrectionOfClockwiseSquareIsTheInnerSquare()
        {
            // aRight true on the clockwise square lays the path inside it.
            List<byte[]> result = new RadiusWork(Settings(true)).Create(ClockwiseSquare(), Tool, true);

            // Each side moves 1 inward, so the corners become (11,11) to (19,19), and the path
            // closes back at (11,11).
            AssertPoints(Down(result), 11, 11, 11, 19, 19, 19, 19, 11, 11, 11);
        }

        [Theory]
        [InlineData(0, 12f)]   // Überschleifen by the radius
        [InlineData(1, 13f)]   // by the diameter
        [InlineData(2, 14f)]   // by IntersectValue mm
        public void IntersectRunsOnAlongTheFirstSideAfterClosing(int aType, float aEndY)
        {
            // Intersect runs only when collision monitoring is also on, which Settings(true)
            // ensures.
            RouteSettings settings = Settings(true);
            settings.Intersect = true;
            settings.IntersectType = aType;
            settings.IntersectValue = 3;
            List<Polygon> down = Down(new RadiusWork(settings).Create(ClockwiseSquare(), Tool, true));

            Polygon last = down[down.Count - 1];
            Assert.Equal(11, last.X, 2);
            // The inner path closes at (11,11) and runs on up the first side: by 1 (the radius) to
            // y 12, by 2 (the diameter) to y 13, or by IntersectValue 3 to y 14.
            Assert.Equal(aEndY, last.Y, 2);
        }

        [Fact]
        public void OpenPolylineIsCorrectedOnItsSide()
        {
            List<byte[]> left = new RadiusWork(Settings(true)).Create(Line(false, 10, 10, 20, 10, 30, 15), Tool, false);
            // left: the inner corner becomes the crossing of both offset lines
            AssertPoints(Down(left), 10, 11, 19.764f, 11, 29.553f, 15.894f);

            List<Polygon> right = Down(new RadiusWork(Settings(true)).Create(Line(false, 10, 10, 20, 10, 30, 15), Tool, true));
            // right: the outer corner gets an arc round (20,10)
            Assert.Equal(10, right[0].X, 2);
            Assert.Equal(9, right[0].Y, 2);
            // The right normal of the second segment is (0.447,-0.894), so its end moves from
            // (30,15) to (30.447,14.106).
            Assert.Equal(30.447f, right[right.Count - 1].X, 2);
            Assert.Equal(14.106f, right[right.Count - 1].Y, 2);
            Assert.True(right.Count > 4);
            // Points between x 20 and 20.447 lie on the arc from (20,9) to (20.447,9.106) about
            // the corner (20,10), and each one must be at distance 1 from it.
            foreach (Polygon p in right.FindAll(q => q.X > 20 && q.X < 20.447f))
                Assert.Equal(1.0, Math.Sqrt((p.X - 20) * (p.X - 20) + (p.Y - 10) * (p.Y - 10)), 2);
        }

        [Fact]
        public void SmoothDropsAPointWithinTheToleranceAndKeepsABump()
        {
            RouteSettings settings = new RouteSettings();   // SmoothFactor 15: 0.015 mm
            // The point at y 0.005 deviates less than 0.015 mm from the straight line; the result
            // keeps only (0,0), (1,0) and (4,0).
            List<byte[]> flat = new Smooth().Create(Line(true, 0, 0, 1, 0, 2, 0.005f, 3, 0, 4, 0), settings.GetSmoothFactor(), 1);
            AssertPoints(flat.ConvertAll(b => new Polygon(b)), 0, 0, 1, 0, 4, 0);

            List<byte[]> bump = new Smooth().Create(Line(true, 0, 0, 1, 0, 2, 0.5f, 3, 0, 4, 0), settings.GetSmoothFactor(), 1);
            // A 0.5 deviation is far above the tolerance, so all five points stay.
            Assert.Equal(5, bump.Count);
        }

        [Fact]
        public void MillingDirectionTurnsTheContourAsTheToolSays()
        {
            ToolProperty tool = new ToolProperty { T = 1, Diameter = 2, Clockwise = (byte)CW.Clockwise };
            List<byte[]> square = ClockwiseSquare();
            // SetDirection rewrites the list in place, and the assertions read the same list
            // again.
            new MillingDirection().SetDirection(square, tool);
            // With Clockwise the clockwise square keeps its order.
            AssertPoints(square.ConvertAll(b => new Polygon(b)), 10, 10, 10, 20, 20, 20, 20, 10, 10, 10);

            tool.Clockwise = (byte)CW.HalfClockwise;
            // HalfClockwise turns the same list around, so it runs counter-clockwise from (10,10)
            // to (20,10).
            new MillingDirection().SetDirection(square, tool);
            AssertPoints(square.ConvertAll(b => new Polygon(b)), 10, 10, 20, 10, 20, 20, 10, 20, 10, 10);
            // After SetDirection the first point is an up point.
            Assert.False(new Polygon(square[0]).IsDown());
        }

        /// <summary>
        /// Adds up the straight-line length to each up point from the point before it, starting at
        /// the origin; moves to down points are not counted.
        /// </summary>
        static double Travel(List<byte[]> aList)
        {
            double travel = 0;
            PointF at = new PointF(0, 0);
            foreach (byte[] b in aList)
            {
                Polygon p = new Polygon(b);
                if (!p.IsDown()) travel += Math.Sqrt(Math.Pow(p.X - at.X, 2) + Math.Pow(p.Y - at.Y, 2));
                at = p.GetPointF();
            }
            return travel;
        }

        [Fact]
        public void RouteOrdersGroupsNearestFirstAndShortensTravel()
        {
            // Three cuts given far-first: (50,50) to (60,50), then (5,5) to (10,5), then (20,20)
            // to (25,20).
            List<byte[]> input = Line(true, 50, 50, 60, 50);
            input.AddRange(Line(true, 5, 5, 10, 5));
            input.AddRange(Line(true, 20, 20, 25, 20));

            // Route.Create: group the cuts of the tool, bind, sort
            Group group = new Group();
            // Collects the tool-1 cuts of the input into group.Lines.
            group.Create(input, 1);
            // Joins cuts whose ends lie within the default RouteConnectValue.
            group.Bind(group.Lines, new RouteSettings().RouteConnectValue);
            List<byte[]> output = new GroupSorter().Create(group.Lines, group.ID);

            List<Polygon> starts = output.ConvertAll(b => new Polygon(b)).FindAll(p => !p.IsDown());
            Assert.Equal(new float[] { 5, 10, 20, 25, 50, 60 }, starts.ConvertAll(p => p.X).ToArray());
            // The sorted order must need less than half the travel of the input order.
            Assert.True(Travel(output) < Travel(input) / 2);
        }

        [Fact]
        public void RouteConnectJoinsCutsWhoseEndsMeet()
        {
            List<byte[]> input = Line(true, 10, 10, 20, 10);
            // The second cut runs backwards, and its end (20,10.005) lies 0.005 from the first
            // cut's end (20,10).
            input.AddRange(Line(true, 30, 10, 20, 10.005f));
            Group group = new Group();
            group.Create(input, 1);

            // 0.005 is within the tolerance of 0.01, so the two cuts become one, with the second
            // turned around.
            group.Bind(group.Lines, 0.01);
            Assert.Single(group.Lines);
            // X runs 10, 20, then the turned cut from 20 to 30.
            Assert.Equal(new float[] { 10, 20, 20, 30 }, group.Lines[0].ConvertAll(p => p.X).ToArray());
        }

        [Fact]
        public void RoundCornerPutsATangentArcAtTheCorner()
        {
            De.Selmerex.PolygonRoute.Optimization.RoundCorner round = new De.Selmerex.PolygonRoute.Optimization.RoundCorner();
            // An L from (10,10) up to (10,20), then right to (20,20).
            round.Create(Line(true, 10, 10, 10, 20, 20, 20), Tool, 1, 10);

            // distance 1 at a right angle: radius 2·sqrt(1 - cos 45°) / cos 45°, centre (10+r, 20-r)
            double r = 2 * Math.Sqrt(1 - Math.Cos(Math.PI / 4)) / Math.Cos(Math.PI / 4);
            List<Polygon> points = round.List.ConvertAll(b => new Polygon(b));
            // The start and the end of the L stay in place.
            Assert.Equal(10, points[0].Y, 2);
            Assert.Equal(20, points[points.Count - 1].X, 2);
            // Keeps the points inside the corner box that the arc replaces; more than 50 of them
            // must each lie at distance r from the centre.
            List<Polygon> arc = points.FindAll(p => p.X > 10.001 && p.Y > 20 - r && p.X < 10 + r);
            Assert.True(arc.Count > 50);
            foreach (Polygon p in arc)
                Assert.Equal(r, Math.Sqrt(Math.Pow(p.X - 10 - r, 2) + Math.Pow(p.Y - 20 + r, 2)), 2);
        }

        [Fact]
        public void ThreadDescendsOnePitchPerTurnBetweenItsInAndOut()
        {
            PolygonList contour = new PolygonList(Dimension.Level2D);
            // The square is open here: four corners without a closing point.
            contour.List.AddRange(Line(false, 10, 10, 10, 20, 20, 20, 20, 10));
            ThreadSettings settings = new ThreadSettings { Pitch = 2, Depth = 4, SafetyDistance = 1 };

            List<Polygon> t = new InOutThread().Create(contour, settings, new Polygon(0, 0, 0, 1), 1, 1).List.ConvertAll(b => new Polygon(b));

            // 4 lead-in points, 8 thread points (Depth 4 at 0.5 per corner) and 2 lead-out points.
            Assert.Equal(4 + 8 + 2, t.Count);
            // in: start, box corner and centre at safety height, plunge to 0 at the centre
            float[] inXYZ = { 0, 0, 1, 10, 10, 1, 15, 15, 1, 15, 15, 0 };
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(inXYZ[3 * i], t[i].X, 3);
                Assert.Equal(inXYZ[3 * i + 1], t[i].Y, 3);
                Assert.Equal(inXYZ[3 * i + 2], t[i].Z, 3);
            }
            for (int i = 0; i < 8; i++)
            {
                // Pitch 2 over four corners per turn is 0.5 per point, so the i-th point lies at
                // -0.5·(i+1), down to -4 after two turns.
                Assert.Equal(-0.5f * (i + 1), t[4 + i].Z, 3);
                // Each thread point lies on contour corner i % 4 with exactly the same X.
                Assert.Equal(new Polygon(contour.List[i % 4]).X, t[4 + i].X);
            }
            // out: back to the centre at depth, then up to safety height
            Assert.Equal(15, t[12].X, 3);
            Assert.Equal(-4, t[12].Z, 3);
            Assert.Equal(1, t[13].Z, 3);
        }

        [Fact]
        public void RadiusAndRouteRefuseWithoutTheCallerKey()
        {
            RouteSettings settings = Settings(true);
            // Sixteen zero bytes are passed as the key.
            byte[] noKey = new byte[16];
            Exception e = Record.Exception(() =>
            {
                Radius radius = new Radius("Selmerex electronics", noKey, settings);
                radius.Create(ClockwiseSquare(), Tool, true);
                Assert.Empty(radius.OutPolygons.List);
            });
            // Either outcome is accepted: no exception with empty output, or a
            // CryptographicException; any other exception fails, and its text goes into the
            // message through "" + e.
            Assert.True(e == null || e is System.Security.Cryptography.CryptographicException, "" + e);

            e = Record.Exception(() =>
            {
                Route route = new Route("Selmerex electronics", noKey, settings);
                route.Create(Line(true, 50, 50, 60, 50), Tool);
                Assert.Empty(route.List);
            });
            // Same acceptance as for Radius, this time for Route with an empty List.
            Assert.True(e == null || e is System.Security.Cryptography.CryptographicException, "" + e);
        }
    }
}
