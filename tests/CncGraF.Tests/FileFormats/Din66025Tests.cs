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
            Assert.Equal(list.GetCount() + zOnly, back.GetCount());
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
        public void SubProgramWithoutANumberAbortsAfterClosingTheTempFile()
        {
            Din66025Reader reader = New();

            Exception e = Assert.Throws<Exception>(() => reader.Create(FileData.Path("bad_sub.nc")));
            Assert.NotEmpty(e.Message);
            Assert.Equal(1, FileData.Load(reader.GetVectors()).GetCount());   // the move before the call was written and closed
        }
    }
}
