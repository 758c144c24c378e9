/*
 * Reads EPS test files with AIEPSReader, which writes its points to a temporary file; the result
 * is loaded as a polygon list and checked in millimetres, converting PostScript points with
 * C_Point. The checks cover the raised and lowered state of each point, the coordinates, and the
 * bounds of a flattened Bézier curve.
 */
using De.Selmerex.AIEPS;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.FileFormats
{
    public class AiEpsTests
    {
        const float C_Point = 25.4f / 72;   // one PostScript point in mm

        static PolygonList Read(string aFile)
        {
            AIEPSReader reader = new AIEPSReader(new AIProperties(), FileData.Temp());
            // The reader has to accept the file before Create is called; EPS input yields vectors
            // only, so no drill list is expected.
            Assert.True(reader.IsThis(aFile));
            reader.Create(aFile);
            Assert.Null(reader.GetDrills());
            return FileData.Load(reader.GetVectors());
        }

        [Fact]
        public void ReadsMoveLineAndBezierCurveInMillimetres()
        {
            PolygonList list = Read(FileData.Path("curve.eps"));

            // "0 0 m": move up; "72 0 l": line down to 25.4 mm; "... 144 0 c": curve to 50.8 mm
            Assert.Equal(18, list.GetCount());
            Assert.False(list.GetPolygon(0).IsDown());
            Assert.Equal(0f, list.GetPolygon(0).X);
            Assert.Equal(25.4, list.GetPolygon(1).X, 3);
            Polygon end = list.GetPolygon(17);
            Assert.Equal(50.8, end.X, 3);
            Assert.Equal(0, end.Y, 3);
            float lastX = 25.4f;
            // Entries 2 to 17 are the 16 points of the flattened curve: each one is lowered, X
            // never decreases, and Y stays between 0 and 54 pt.
            for (int i = 2; i < 18; i++)
            {
                Polygon p = list.GetPolygon(i);
                Assert.True(p.IsDown());
                Assert.True(p.X >= lastX - 0.001f && p.Y >= -0.001f && p.Y <= 54 * C_Point);   // control points at 72 pt height bound the curve to 54 pt
                lastX = p.X;
            }
            Assert.InRange(list.Max.Y, 18.5f, 54 * C_Point);   // the flattened peak lies just below the curve's 19.05 mm
        }

        [Fact]
        public void LinesWithTheWrongNumberOfOperandsAreSkipped()
        {
            PolygonList list = Read(FileData.Path("bad_operands.eps"));

            // Only the move and the line to 10 pt remain from the file.
            Assert.Equal(2, list.GetCount());
            Assert.False(list.GetPolygon(0).IsDown());
            Assert.True(list.GetPolygon(1).IsDown());
            Assert.Equal(10 * C_Point, list.GetPolygon(1).X, 4);
        }
    }
}
