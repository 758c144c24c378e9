/*
 * Tests the DIN 66025 reader and writer. A reader is built with DinProperties and a temporary
 * output file, Create parses a source, and FileData.Load turns GetVectors into a PolygonList whose
 * points are checked by index. The cases cover moves, arcs, a cycle, subprograms, inch units,
 * incremental Z, a G87 pocket, plunge depth per tool, a write and read round trip, and aborting on
 * a bad subprogram call.
 */
using System;
using System.IO;
using System.Linq;
using De.Selmerex.Din66025;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.FileFormats
{
    public class Din66025Tests
    {
        /// <summary>
        /// Each reader gets its own full tool list of PolygonList.C_ToolCount entries and its own
        /// temporary output file.
        /// </summary>
        static Din66025Reader New()
        {
            DinProperties properties = new DinProperties();
            properties.Tools = new ToolList(PolygonList.C_ToolCount);   // FileIO hands the document's tool list over
            return new Din66025Reader(properties, FileData.Temp());
        }

        static Din66025Reader Create(string aFile)
        {
            Din66025Reader reader = New();
            reader.Create(aFile);
            return reader;
        }

        /// <summary>
        /// For every point from aFirst to aLast, checks radius 10 around the centre, a down move at
        /// Z -1, and that X and Y never fall from the point before; so the arc must take the short
        /// way to its end point. aFirst must be at least 1, because point i - 1 is read.
        /// </summary>
        static void AssertArc(PolygonList aList, int aFirst, int aLast, float aCX, float aCY, float aEndX, float aEndY)
        {
            for (int i = aFirst; i <= aLast; i++)
            {
                Polygon p = aList.GetPolygon(i), before = aList.GetPolygon(i - 1);
                Assert.Equal(10, FileData.Distance(p, aCX, aCY), 3);
                Assert.True(p.IsDown() && p.Z == -1);
                Assert.True(p.X >= before.X && p.Y >= before.Y, "the short way round, point " + i);
            }
            Assert.Equal(aEndX, aList.GetPolygon(aLast).X, 3);
            Assert.Equal(aEndY, aList.GetPolygon(aLast).Y, 3);
        }

        [Fact]
        public void ReadsMovesArcsCycleAndSubProgram()
        {
            string file = FileData.Path("job.nc");
            Din66025Reader reader = Create(file);
            Assert.True(reader.IsThis(file));
            Assert.Null(reader.GetDrills());
            PolygonList list = FileData.Load(reader.GetVectors());

            Assert.Equal(DataFrom.Din66025, list.DataFrom);
            // 39 polygons in total, with the subprogram's points included at the call.
            Assert.Equal(39, list.GetCount());
            Polygon first = list.GetPolygon(0);                  // N30 G00 X0 Y0 Z5 after T1 M03 S12000
            Assert.True(!first.IsDown() && first.X == 0 && first.Y == 0 && first.Z == 5);
            Assert.True(first.T == 1 && first.SpindleSpeed == 12000 && (first.Commands[0] & 1) == 1);
            Polygon plunge = list.GetPolygon(1);                 // N40 G01 Z-1 F300
            Assert.True(plunge.IsDown() && plunge.Z == -1 && plunge.Speed == 300);
            Assert.Equal(20f, list.GetPolygon(2).X);
            AssertArc(list, 3, 17, 20, 10, 30, 10);              // N60 G03, absolute centre I20 J10
            AssertArc(list, 18, 33, 40, 10, 40, 20);             // N70 G02, absolute centre I40 J10
            Assert.True(!list.GetPolygon(34).IsDown() && list.GetPolygon(34).Z == 5);
            Polygon g86 = list.GetPolygon(35);                   // N90 G86: its X, Y, Z are taken as a move
            Assert.True(g86.X == 50 && g86.Y == 40 && g86.Z == -2);
            Polygon sub1 = list.GetPolygon(37), sub2 = list.GetPolygon(38);   // N110 L12 runs the G98 L12 block
            Assert.True(!sub1.IsDown() && sub1.X == 100 && sub1.Y == 100 && sub1.Z == 5);
            Assert.True(sub2.IsDown() && sub2.X == 110 && sub2.Y == 100);
        }

        [Fact]
        public void G70CoordinatesAreInchesAndBecomeMillimetres()
        {
            PolygonList list = FileData.Load(Create(FileData.Write("G70\r\nG00 X1 Y2\r\nG01 X2\r\nG71\r\nG01 X3\r\n")).GetVectors());

            Assert.Equal(3, list.GetCount());
            Assert.Equal(25.4, list.GetPolygon(0).X, 4);
            Assert.Equal(50.8, list.GetPolygon(0).Y, 4);
            Assert.Equal(50.8, list.GetPolygon(1).X, 4);
            Assert.Equal(3f, list.GetPolygon(2).X);             // G71 back to mm
        }

        [Fact]
        public void WrittenAndReadBackGivesTheSamePolygons()
        {
            PolygonList list = FileData.Load(Create(FileData.Path("job.nc")).GetVectors());
            string file = FileData.Temp();
            Din66025Writer writer = new Din66025Writer(list, new Position(), new DinProperties(), file);
            writer.Save();
            Assert.True(writer.Saved, writer.Message);

            PolygonList back = FileData.Load(Create(file).GetVectors());

            // The writer adds a block of its own with only Z (plunge/retract) where the tool goes
            // down or up; every written polygon comes back in order.
            int zOnly = File.ReadAllLines(file).Count(l => l.Contains("Z") && !l.Contains("X"));
            // Every Z-only line in the written file reads back as an extra polygon, so the count
            // grows by exactly that number.
            Assert.Equal(list.GetCount() + zOnly, back.GetCount());
            // j moves forward only on a match of X, Y, Z (within 0.001), the down flag and the
            // tool, so extra Z-only points are skipped and the original points must come back in
            // their order.
            int j = 0;
            for (int i = 0; i < back.GetCount() && j < list.GetCount(); i++)
            {
                Polygon a = list.GetPolygon(j), b = back.GetPolygon(i);
                if (Math.Abs(a.X - b.X) <= 0.001 && Math.Abs(a.Y - b.Y) <= 0.001 && Math.Abs(a.Z - b.Z) <= 0.001 && a.IsDown() == b.IsDown() && a.T == b.T)
                    j++;
            }
            Assert.Equal(list.GetCount(), j);
        }

        [Fact]
        public void FlippedZStepsAddUpInG91()
        {
            DinProperties properties = new DinProperties();
            properties.Tools = new ToolList(PolygonList.C_ToolCount);
            // With ZPresageChange on, the sign of Z is flipped; in G91 the steps add up: Z0, then
            // three Z-1 steps, give 1, 2 and 3.
            properties.ZPresageChange = true;
            Din66025Reader reader = new Din66025Reader(properties, FileData.Temp());
            reader.Create(FileData.Write("G00 X0 Y0 Z0\r\nG91\r\nG01 Z-1\r\nG01 Z-1\r\nG01 Z-1\r\n"));
            PolygonList list = FileData.Load(reader.GetVectors());

            // The last three points are read from the end of the list.
            int n = list.GetCount();
            Assert.Equal(1f, list.GetPolygon(n - 3).Z);        // each Z-1 step goes one further, sign flipped
            Assert.Equal(2f, list.GetPolygon(n - 2).Z);
            Assert.Equal(3f, list.GetPolygon(n - 1).Z);
        }

        [Fact]
        public void G87PocketAtZeroDepthIsRead()
        {
            // Pocket of R10 at depth Z0 with K2 and H5, starting from a point above its centre.
            PolygonList list = FileData.Load(Create(FileData.Write("G00 X50 Y50 Z5\r\nG87 X50 Y50 Z0 R10 K2 H5\r\n")).GetVectors());

            Assert.True(list.GetCount() > 10);
            Polygon last = list.GetPolygon(list.GetCount() - 1);
            Assert.True(last.X == 50 && last.Y == 50 && last.Z == 5);   // back at the centre, lifted to H
            Assert.Equal(0f, list.GetPolygon(list.GetCount() - 2).Z);
        }

        [Fact]
        public void PlungeDepthFollowsTheToolInUse()
        {
            PolygonList list = new PolygonList(FileData.Temp(), true);
            list.Tools.GetTool(1).Depth = 1;
            list.Tools.GetTool(2).Depth = 3;
            list.Tools.GetTool(3).Depth = 5;
            // Each row holds X, Z, tool and a down flag (1 down, 0 up); Y is always 0.
            float[,] moves = { { 0, 5, 1, 0 }, { 10, -1, 1, 1 }, { 20, 5, 2, 0 }, { 30, -1, 2, 1 }, { 40, 5, 2, 0 }, { 50, -1, 3, 1 } };
            for (int i = 0; i < moves.GetLength(0); i++)
            {
                Polygon p = new Polygon(moves[i, 0], 0, moves[i, 1], (byte)moves[i, 2]);
                if (moves[i, 3] == 1) p.SetDown(); else p.SetUp();
                // Rows are stored as byte arrays straight into the list, so the writer sees them
                // as a file load would give them.
                list.List.Add(p.ToByteArray());
            }
            string file = FileData.Temp();
            Din66025Writer writer = new Din66025Writer(list, new Position(), new DinProperties(), file);
            writer.Save();
            Assert.True(writer.Saved, writer.Message);

            // Keeps the text after "G01 Z " on each plunge line; tools 1, 2 and 3 have depths 1, 3
            // and 5.
            string[] plunges = File.ReadAllLines(file).Where(l => l.Contains("G01 Z ")).Select(l => l.Substring(l.IndexOf("G01 Z ") + 6).Trim()).ToArray();
            Assert.Equal(new[] { "-1", "-3", "-5" }, plunges);   // T1, then T2 after an up move, then T3 on the plunge itself
        }

        [Fact]
        public void SubProgramWithoutANumberAbortsAfterClosingTheTempFile()
        {
            Din66025Reader reader = New();

            // Assert.Throws needs the exact type Exception, not a subclass.
            Exception e = Assert.Throws<Exception>(() => reader.Create(FileData.Path("bad_sub.nc")));
            Assert.NotEmpty(e.Message);
            Assert.Equal(1, FileData.Load(reader.GetVectors()).GetCount());   // the move before the call was written and closed
        }
    }
}
