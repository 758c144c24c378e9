using System;
using System.Collections.Generic;
using De.Selmerex.Skalp;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.Skalp
{
    public class SkalpTests
    {
        // A square cut in file units, as SkalpCalculate hands over the editor's vectors.
        static PolygonList Square(float aLow, float aHigh)
        {
            PolygonList list = new PolygonList(Dimension.Level2D);
            float[] xy = { aLow, aLow, aLow, aHigh, aHigh, aHigh, aHigh, aLow, aLow, aLow };
            for (int i = 0; i < xy.Length; i += 2)
            {
                Polygon p = new Polygon(xy[i], xy[i + 1], 0, 1);
                if (i == 0) p.SetUp();
                list.List.Add(p.ToByteArray());
            }
            list.UpdateMinMax();
            return list;
        }

        static List<Polygon> Run(PolygonList aList, bool aAlign)
        {
            // 30 degree steps, blade offset 12
            SkalpCorrection skalp = new SkalpCorrection(aList, 30, 12, 1);
            if (aAlign) skalp.SetAlignment(50, 200);
            skalp.Create();
            return skalp.GeResult().ConvertAll(b => new Polygon(b));
        }

        [Fact]
        public void BladeSwingsRoundEachCornerAtItsOffset()
        {
            List<Polygon> r = Run(Square(100, 500), false);

            // starts raised at the first corner, pushed along the first side by the offset
            Assert.False(r[0].IsDown());
            Assert.Equal(100, r[0].X, 3);
            Assert.Equal(112, r[0].Y, 3);
            // corner (100,500): the knife runs past it and swings from 90° down to 30°
            float[] corner = { 100, 512, 106, 510.392f, 110.392f, 506 };
            for (int i = 0; i < 3; i++)
            {
                Assert.True(r[1 + i].IsDown());
                Assert.Equal(corner[2 * i], r[1 + i].X, 2);
                Assert.Equal(corner[2 * i + 1], r[1 + i].Y, 2);
            }
            // three corners with three points each, closed by a cut past the start corner
            Assert.Equal(1 + 1 + 3 * 3, r.Count);
            Assert.True(r[r.Count - 1].IsDown());
            Assert.Equal(88, r[r.Count - 1].X, 3);
            Assert.Equal(100, r[r.Count - 1].Y, 3);
            foreach (Polygon p in r.GetRange(1, 9))
                Assert.Equal(0f, p.Z);
        }

        [Fact]
        public void NegativeShapeIsShiftedAndAlignmentStrokeGoesFirst()
        {
            // min -200 moves both axes by 200.1; then the raised move and the stroke of length
            // 200, 50 to the right of the first point, are put in front
            List<Polygon> r = Run(Square(-200, 200), true);

            Assert.False(r[0].IsDown());
            Assert.Equal(50, r[0].X, 3);
            Assert.Equal(12, r[0].Y, 3);
            Assert.True(r[1].IsDown());
            Assert.Equal(50, r[1].X, 3);
            Assert.Equal(212, r[1].Y, 3);
            Assert.Equal(0, r[2].X, 3);
            Assert.Equal(12, r[2].Y, 3);
            Assert.Equal(0, r[3].X, 3);
            Assert.Equal(412, r[3].Y, 3);
        }
    }
}
