/*
 * Tests the SiebMaier drill reader. A drill file yields only drill polygons, with three entries
 * per hole and each hole's tool. Always5SiebMaier right-pads short coordinates. A tool number
 * above 99 is recorded as failed and replaced by tool 0. Create builds the reader with the padding
 * option and parses the file before any list is read.
 */
using De.Selmerex.SiebMaier;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.FileFormats
{
    public class SiebMaierTests
    {
        static SiebMaierReader Create(string aFile, bool aAlways5)
        {
            SiebMaierProperties properties = new SiebMaierProperties();
            properties.Always5SiebMaier = aAlways5;
            SiebMaierReader reader = new SiebMaierReader(properties, FileData.Temp());
            reader.Create(aFile);
            return reader;
        }

        [Fact]
        public void ReadsEveryHoleAsAPlungeWithItsTool()
        {
            string file = FileData.Path("drills.drl");
            SiebMaierReader reader = Create(file, false);
            Assert.True(reader.IsThis(file));
            // A drill file yields no vector list.
            Assert.Null(reader.GetVectors());
            PolygonList drills = FileData.Load(reader.GetDrills());

            // up, down, up per hole; the pen-up after the last hole is trimmed (LoadExactly false)
            Assert.Equal(11, drills.GetCount());
            float[,] holes = { { 1000, 2000, 1 }, { 3000, 2000, 1 }, { 5000, 4000, 2 }, { 5000, 6000, 2 } };   // "Y06000" keeps X
            for (int i = 0; i < drills.GetCount(); i++)
            {
                Polygon p = drills.GetPolygon(i);
                // i / 3 picks the hole and i % 3 == 1 picks the plunge in its middle. With 11
                // entries, the last hole has only two.
                Assert.Equal(holes[i / 3, 0], p.X);
                Assert.Equal(holes[i / 3, 1], p.Y);
                Assert.Equal((byte)holes[i / 3, 2], p.T);
                Assert.Equal(i % 3 == 1, p.IsDown());
            }
        }

        [Theory]
        [InlineData(false, 12f, 3f)]
        [InlineData(true, 12000f, 30000f)]   // right-padded to five digits
        public void Always5PadsShortCoordinates(bool aAlways5, float aX, float aY)
        {
            // Polygon 1 is the down plunge of the single hole X12Y3.
            PolygonList drills = FileData.Load(Create(FileData.Write("X12Y3\r\n"), aAlways5).GetDrills());

            Assert.Equal(aX, drills.GetPolygon(1).X);
            Assert.Equal(aY, drills.GetPolygon(1).Y);
        }

        [Fact]
        public void ToolNumberAbove99IsReportedAndReplacedByTool0()
        {
            PolygonList drills = FileData.Load(Create(FileData.Path("bad_tool.drl"), false).GetDrills());

            // Tool 150 is listed once in FailedTools, and its hole is still drilled at X 700 with
            // tool 0.
            Assert.Equal(150, ((Txx)Assert.Single(drills.FailedTools)).T);
            Assert.Equal(0, drills.GetPolygon(1).T);
            Assert.Equal(700f, drills.GetPolygon(1).X);
        }
    }
}
