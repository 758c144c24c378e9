/*
 * Tests the GRF4 reader and writer. A stored file is read into its vector, drill and
 * radius-correction lists. A drawing built in memory is saved, read back and compared list by list
 * and setting by setting. A damaged file must make Create throw with the reader's own message.
 * Read is the shared entry point for reading, and Add appends polygons the way the lists hold
 * them.
 */
using System;
using De.Selmerex.Grf4;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace CncGraF.Tests.FileFormats
{
    public class Grf4Tests
    {
        /// <summary>
        /// IsThis is asserted first, so an unrecognised file fails here and not somewhere inside
        /// Create; the parsed lists are then taken from Grf4Data.
        /// </summary>
        static Grf4Data Read(string aFile)
        {
            Grf4Reader reader = new Grf4Reader();
            Assert.True(reader.IsThis(aFile));
            reader.Create(aFile);
            return reader.Grf4Data;
        }

        /// <summary>
        /// A new polygon is down unless SetUp marks it as a pen-up travel move. The list holds raw
        /// byte arrays, so the tool is registered in ActiveTools separately; without that the
        /// written file would have no active tools to compare.
        /// </summary>
        static void Add(PolygonList aList, float aX, float aY, float aZ, bool aDown, byte aT)
        {
            Polygon p = new Polygon(aX, aY, aZ, aT);
            if (!aDown)
                p.SetUp();
            aList.List.Add(p.ToByteArray());
            new ActiveTool().UpdateActiveToolNumbers(p, aList.ActiveTools);
        }

        [Fact]
        public void ReadsTheDrawingsVectorsAndDrills()
        {
            Grf4Data data = Read(FileData.Path("triangle.grf4"));

            // The first row is the pen-up start at the origin, and the next three are pen-down
            // edges that close the triangle back at (0, 0).
            float[,] triangle = { { 0, 0 }, { 30, 0 }, { 30, 20 }, { 0, 0 } };
            Assert.Equal(4, data.Vectors.GetCount());
            for (int i = 0; i < 4; i++)
            {
                Polygon p = data.Vectors.GetPolygon(i);
                Assert.Equal(triangle[i, 0], p.X);
                Assert.Equal(triangle[i, 1], p.Y);
                Assert.Equal(i > 0, p.IsDown());
                Assert.Equal(2, p.T);
            }
            // Index 1 is the down plunge at (10, 5), between the two other entries of the single
            // hole.
            Assert.Equal(3, data.Drills.GetCount());
            Assert.True(data.Drills.GetPolygon(1).IsDown() && data.Drills.GetPolygon(1).X == 10 && data.Drills.GetPolygon(1).Y == 5);
            Assert.Equal(2, ((Txx)Assert.Single(data.Vectors.ActiveTools)).T);
            Assert.Equal(30f, data.Vectors.Max.X);      // Create updates the extents
            Assert.Equal(0, data.RadiusCorrection.GetCount());
        }

        [Fact]
        public void WrittenAndReadBackGivesTheSameDrawing()
        {
            Grf4Data data = new Grf4Data();
            Add(data.Vectors, 0, 0, 5, false, 3);
            Add(data.Vectors, 12.5f, -3.25f, -1, true, 3);
            Add(data.Vectors, 40, 7, -1.5f, true, 4);
            Add(data.Drills, 8, 9, 0, true, 1);
            Add(data.RadiusCorrection, 1, 2, 0, true, 3);
            data.Vectors.DataFrom = DataFrom.Din66025;
            data.Vectors.Tools.GetTool(3).Diameter = 6.35;
            data.Zero = new PointD4D(1, 2, 3, 4);
            data.Offset = new PointD3D(-5, 6, 0.5);
            data.Unit = 25.4;
            string file = FileData.Temp();
            Grf4Writer writer = new Grf4Writer(file, data);
            writer.Save();
            Assert.True(writer.Saved, writer.Message);

            Grf4Data back = Read(file);

            // The same selector is applied to both drawings, and each byte array must match
            // exactly, so coordinates, pen state and tool all survive the round trip.
            foreach (Func<Grf4Data, PolygonList> list in new Func<Grf4Data, PolygonList>[] { d => d.Vectors, d => d.Drills, d => d.RadiusCorrection })
            {
                Assert.Equal(list(data).List.Count, list(back).List.Count);
                for (int i = 0; i < list(data).List.Count; i++)
                    Assert.Equal(list(data).List[i], list(back).List[i]);
            }
            Assert.Equal(DataFrom.Din66025, back.Vectors.DataFrom);
            Assert.Equal(6.35, back.Vectors.Tools.GetTool(3).Diameter);
            // Tools 3 and 4 were added in that order, and they are expected back in that order.
            Assert.Equal(new[] { 3, 4 }, new[] { ((Txx)back.Vectors.ActiveTools[0]).T, ((Txx)back.Vectors.ActiveTools[1]).T });
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, new[] { back.Zero.X, back.Zero.Y, back.Zero.Z, back.Zero.A });
            Assert.Equal(new[] { -5, 6, 0.5 }, new[] { back.Offset.X, back.Offset.Y, back.Offset.Z });
            Assert.Equal(25.4, back.Unit);
        }

        [Fact]
        public void DamagedPolygonDataAbortsWithTheReadersMessage()
        {
            Grf4Reader reader = new Grf4Reader();

            // Create throws a plain Exception whose text is exactly the reader's Message, so a
            // caller can show either one.
            Exception e = Assert.Throws<Exception>(() => reader.Create(FileData.Path("broken.grf4")));
            Assert.NotEmpty(reader.Message);
            Assert.Equal(reader.Message, e.Message);
        }
    }
}
