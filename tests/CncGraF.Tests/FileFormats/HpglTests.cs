/*
 * Tests the HPGL reader on a plot holding a square, a circle and a separate line. It then writes
 * those polygons with the HPGL writer and reads the result back, and it checks that a pen number
 * out of range stops the reading. Read gives each reader a fresh temp file and creates from the
 * plot. FileData.Load then loads the vectors the reader wrote there.
 */
using System;
using De.Selmerex.Hpgl;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.FileFormats
{
    public class HpglTests
    {
        static PolygonList Read(string aFile)
        {
            // Each reader has its own temp output file, so two reads in one test never share data.
            HpglReader reader = new HpglReader(new HpglProperties(), FileData.Temp());
            Assert.True(reader.IsThis(aFile));
            reader.Create(aFile);
            return FileData.Load(reader.GetVectors());
        }

        [Fact]
        public void ReadsPenMovesAndTheCircleAsPolygons()
        {
            PolygonList list = Read(FileData.Path("square_circle.plt"));

            // The 71 points are 5 square corners, 1 travel to the circle's centre, 63 circle
            // points (indices 6 to 68) and 2 for the final line.
            Assert.Equal(71, list.GetCount());
            float[,] square = { { 0, 0 }, { 400, 0 }, { 400, 400 }, { 0, 400 }, { 0, 0 } };
            for (int i = 0; i < 5; i++)
            {
                Polygon p = list.GetPolygon(i);
                Assert.Equal(square[i, 0], p.X);
                Assert.Equal(square[i, 1], p.Y);
                Assert.Equal(i > 0, p.IsDown());            // PU0,0 then PD through the corners
                Assert.Equal(1, p.T);                         // SP1
            }
            // PU1000,1000;CI200: travel to the centre, then a closed circle of radius 200 around it
            Assert.False(list.GetPolygon(5).IsDown());
            Assert.Equal(1000f, list.GetPolygon(5).X);
            for (int i = 6; i <= 68; i++)
            {
                Polygon p = list.GetPolygon(i);
                // Each circle point lies 200 from the centre to two decimals. Index 6 is the
                // pen-up move onto the circle, and the rest are drawn.
                Assert.Equal(200, FileData.Distance(p, 1000, 1000), 2);
                Assert.Equal(i > 6, p.IsDown());
            }
            // The last circle point returns to the first within 0.001, so the circle is closed.
            Assert.True(list.GetPolygon(68).CompareXYZA(list.GetPolygon(6), 0.001f));
            // PU;PA2000,0;PD2400,0
            Assert.False(list.GetPolygon(69).IsDown());
            Assert.Equal(2000f, list.GetPolygon(69).X);
            Assert.True(list.GetPolygon(70).IsDown());
            Assert.Equal(2400f, list.GetPolygon(70).X);
            Assert.Equal(2400f, list.Max.X);                 // extent after Init
            // The highest point is the top of the circle: 1000 + 200.
            Assert.Equal(1200, list.Max.Y, 0);
        }

        [Fact]
        public void WrittenAndReadBackGivesTheSamePolygons()
        {
            PolygonList list = Read(FileData.Path("square_circle.plt"));
            string file = FileData.Temp();
            HpglWirter writer = new HpglWirter(list, new Position(), new HpglProperties(), file, true);
            writer.Save();
            Assert.True(writer.Saved, writer.Message);

            PolygonList back = Read(file);

            Assert.Equal(list.GetCount(), back.GetCount());
            for (int i = 0; i < list.GetCount(); i++)
            {
                Polygon a = list.GetPolygon(i), b = back.GetPolygon(i);
                Assert.True(Math.Abs(a.X - b.X) <= 0.5 && Math.Abs(a.Y - b.Y) <= 0.5, "polygon " + i);   // plotter units are whole numbers
                Assert.Equal(a.IsDown(), b.IsDown());
                Assert.Equal(a.T, b.T);
            }
        }

        [Fact]
        public void PenNumberBeyondAByteAbortsWithTheReadersMessage()
        {
            string file = FileData.Path("bad_pen.plt");
            HpglReader reader = new HpglReader(new HpglProperties(), FileData.Temp());

            // The reader lets the OverflowException out, and its Message begins with the
            // exception's text.
            OverflowException e = Assert.Throws<OverflowException>(() => reader.Create(file));
            Assert.StartsWith(e.Message, reader.Message);
        }
    }
}
