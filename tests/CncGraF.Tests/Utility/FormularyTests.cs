/*
 * Checks the geometry and parsing helpers with hand-worked cases: arc points for G02 and G03, the
 * centre of a circle through three points, the edges of a milling track, reading the number after
 * a G-code address letter, and atof-style number parsing.
 */
using System;
using System.Drawing;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.Parser;
using Xunit;

namespace CncGraF.Tests.Utility
{
    public class FormularyTests
    {
        [Theory]
        [InlineData(2, -10f)]   // G02 clockwise from (10,0) to (0,-10): the short quarter
        [InlineData(3, 10f)]   // G03 counter-clockwise from (10,0) to (0,10)
        public void ArcPointsLieOnTheCircleAndEndAtTheEndPoint(int aGxx, float aEndY)
        {
            Arc arc = new Arc(ArcDetail.High);
            // The start (10,0) is passed as a Polygon. The asserts measure every point from the
            // origin, so the centre is at (0,0) and the radius is 10.
            arc.SetParams(0, 0, 0, aEndY, 0, aGxx, new Polygon(10, 0, 0, 1), false, 0, 0);
            arc.Create();

            Assert.InRange(arc.PolygonList.Count, 80, 100);   // 1 degree steps over 90 degrees
            foreach (byte[] b in arc.PolygonList)
            {
                Polygon p = new Polygon(b);
                Assert.Equal(10.0, Math.Sqrt(p.X * p.X + p.Y * p.Y), 2);
                // Keeping X at or above 0 and never crossing to the far side of the end's Y shows
                // the arc takes the short quarter, not three quarters.
                Assert.True(p.X >= -0.01 && Math.Sign(p.Y) != -Math.Sign(aEndY));
            }
            Polygon last = new Polygon(arc.PolygonList[arc.PolygonList.Count - 1]);
            Assert.Equal(0, last.X, 2);
            Assert.Equal(aEndY, last.Y, 2);
        }

        [Fact]
        public void CenterPointOfThreePointsOnACircle()
        {
            // The points (6,2), (1,7) and (-4,2) each lie 5 from (1,2).
            PointD c = new CenterPoint().Get(6, 2, 1, 7, -4, 2);
            Assert.Equal(1, c.X, 6);
            Assert.Equal(2, c.Y, 6);
        }

        [Fact]
        public void MillTrackEdgesLieParallelAtTheRadius()
        {
            MillTrack track = new MillTrack();
            // A track from (0,0) to (10,0) with radius 2: seen along the direction of travel, the
            // left edge lies at Y +2 and the right edge at Y -2.
            track.Create(0f, 0f, 10f, 0f, 2);
            Assert.Equal(new PointF(0, 2), Round(track.FirstL));
            Assert.Equal(new PointF(10, 2), Round(track.LastL));
            Assert.Equal(new PointF(0, -2), Round(track.FirstR));
            Assert.Equal(new PointF(10, -2), Round(track.LastR));
        }

        private static PointF Round(PointF p)
        {
            // Rounding to four places removes float noise, and adding 0f turns a negative zero
            // into a plain zero.
            return new PointF((float)Math.Round(p.X, 4) + 0f, (float)Math.Round(p.Y, 4) + 0f);
        }

        [Fact]
        public void StringParserReadsTheNumberAfterTheAddressLetter()
        {
            StringParser parser = new StringParser();
            Assert.True(parser.ParseToFloatNumber("G01 X-3.25 Y4", "X", true));
            Assert.Equal(-3.25, parser.FloatNumber, 6);
            Assert.True(parser.ParseToFloatNumber("G01 X-3.25 Y4", "Y", true));
            Assert.Equal(4, parser.FloatNumber, 6);
            Assert.False(parser.ParseToFloatNumber("G01 X-3.25", "Z", true));
        }

        [Fact]
        public void DllStringTakesTheLeadingNumberLikeAtof()
        {
            Assert.Equal(12.5, DllString.StrToD(" 12.5mm"));
            // The exponent is read too, and a string with no leading number gives 0.
            Assert.Equal(-3e2, DllString.StrToD("-3e2"));
            Assert.Equal(0, DllString.StrToD("abc"));
            // StrToL stops at the decimal point, giving 42 rather than 43.
            Assert.Equal(42L, DllString.StrToL("42.9"));
        }
    }
}
