/*
 * Tests the DXF reader on sample files: a reader built with DXFProperties, a fresh tool list and a
 * temporary output file parses a file with Create. The points from GetVectors are cut into strokes
 * at each pen-up point, then checked for tool number, end points and arc radius. Further tests
 * answer the layer and import dialogs through ImportDialogTests.Answer and check what they leave
 * in the properties, and a malformed group code must abort with the reader's message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using De.Selmerex.DXF;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.FileFormats
{
    public class DxfTests
    {
        static DxfReader New(DXFProperties aProperties)
        {
            // The tool list must be set on the properties before the reader is built, since the
            // layer test names a tool in it.
            aProperties.ToolList = new ToolList(PolygonList.C_ToolCount);   // FileIO hands the document's tool list over
            return new DxfReader(aProperties, "0", FileData.Temp());
        }

        /// <summary>The list cut into strokes, each starting with its pen-up point.</summary>
        static List<List<Polygon>> Strokes(PolygonList aList)
        {
            // A polygon that is not down starts a new stroke; if the first polygon were down,
            // there would be no stroke to add it to and the index -1 would throw.
            List<List<Polygon>> strokes = new List<List<Polygon>>();
            for (int i = 0; i < aList.GetCount(); i++)
            {
                Polygon p = aList.GetPolygon(i);
                if (!p.IsDown())
                    strokes.Add(new List<Polygon>());
                strokes[strokes.Count - 1].Add(p);
            }
            return strokes;
        }

        static void AssertStroke(List<Polygon> aStroke, byte aT, float aX0, float aY0, float aX1, float aY1)
        {
            // Every point of the stroke must carry the expected tool; only the first and last
            // points are checked for position, to 3 decimal places.
            Assert.All(aStroke, p => Assert.Equal(aT, p.T));
            Assert.Equal(aX0, aStroke[0].X, 3);
            Assert.Equal(aY0, aStroke[0].Y, 3);
            Assert.Equal(aX1, aStroke[aStroke.Count - 1].X, 3);
            Assert.Equal(aY1, aStroke[aStroke.Count - 1].Y, 3);
        }

        static void AssertOnArc(IEnumerable<Polygon> aPoints, double aCX, double aCY, double aR)
        {
            // Each point must lie aR from the centre, to 3 decimal places.
            Assert.All(aPoints, p => Assert.Equal(aR, FileData.Distance(p, aCX, aCY), 3));
        }

        [Fact]
        public void ReadsEntitiesOfBothLayersAndTheInsertedBlock()
        {
            string file = FileData.Path("layers.dxf");
            DxfReader reader = New(new DXFProperties());
            Assert.True(reader.IsThis(file));
            reader.Create(file);
            Assert.Null(reader.GetDrills());
            List<List<Polygon>> strokes = Strokes(FileData.Load(reader.GetVectors()));

            // T is the layer's place in order of use: Kontur 0, Bohrung 1
            Assert.Equal(6, strokes.Count);
            AssertStroke(strokes[0], 0, 0, 0, 100, 0);                                  // LINE
            // A straight line gives just its two end points, with no points in between.
            Assert.Equal(2, strokes[0].Count);
            AssertStroke(strokes[1], 0, 100, 0, 100, 100);                              // ARC 270..90 degrees
            AssertOnArc(strokes[1], 100, 50, 50);
            Assert.All(strokes[1], p => Assert.True(p.X >= 99.999));                   // counter-clockwise through (150,50)
            AssertStroke(strokes[2], 1, 60, 50, 60, 50);                                // CIRCLE r 10
            AssertOnArc(strokes[2], 50, 50, 10);
            List<Polygon> lw = strokes[3];                                              // closed LWPOLYLINE with a bulge 1 half circle
            AssertStroke(lw, 0, 0, 60, 0, 60);
            Assert.Equal(20f, lw[1].X);
            AssertOnArc(lw.GetRange(1, lw.Count - 2), 20, 70, 10);
            Assert.All(lw.GetRange(1, lw.Count - 2), p => Assert.True(p.X >= 19.999));
            AssertStroke(strokes[4], 1, 200, 95, 200, 105);                             // block "Kreuz" turned 90 degrees at (200,100);
            AssertStroke(strokes[5], 1, 205, 100, 195, 100);                            // its layer-0 line takes the INSERT's layer
        }

        [Fact]
        public void LayerDialogGivesEachLayerItsTool()
        {
            DXFProperties properties = new DXFProperties();
            DxfReader reader = New(properties);
            // Tool 3 is named after the second layer, so the dialog should offer it as that
            // layer's tool.
            properties.ToolList.GetTool(3).Name = "Bohrung";     // a tool named like a layer is its default
            reader.Create(FileData.Path("layers.dxf"));
            PolygonList list = FileData.Load(reader.GetVectors());

            ImportDialogTests.Answer<LayerDlg>(() => reader.startLayerDlg(), dlg =>
            {
                ImportDialogTests.AssertLaidOut(dlg);
                ListView layers = null;
                foreach (Control c in dlg.Controls)
                    layers = layers ?? c as ListView;
                Assert.Equal(new[] { "Kontur", "Bohrung" }, new[] { layers.Items[0].Text, layers.Items[1].Text });
            });
            list.ChangeToolNumber(properties.ToolSet);           // as Document/Data does after the dialog

            // ToolSet holds one tool per layer in order of use: the first layer keeps tool 0 and
            // the second gets tool 3.
            Assert.Equal(new object[] { (byte)0, (byte)3 }, properties.ToolSet.ToArray());
            List<List<Polygon>> strokes = Strokes(list);
            // Only after ChangeToolNumber does the circle carry tool 3 instead of its layer index
            // 1.
            Assert.All(strokes[2], p => Assert.Equal(3, p.T));  // the circle on Bohrung
            Assert.All(strokes[0], p => Assert.Equal(0, p.T));
        }

        [Fact]
        public void ImportDialogShowsAndKeepsTheSettings()
        {
            DXFProperties properties = new DXFProperties();
            DxfReader reader = New(properties);

            ImportDialogTests.Answer<DlgImportDxf>(() => reader.ShowProperties(null, null), dlg =>
            {
                // Only the DXF page of the dialog is checked for layout and its default values.
                ImportDialogTests.AssertLaidOut(dlg.DXF);
                Assert.True(dlg.DXF.IgnoreZ);
                Assert.Equal(1, dlg.DXF.ArcSolution);            // ArcDetail.Medium
                dlg.DXF.IgnoreZ = false;
            });

            // The change made in the dialog must end up in the properties the reader was built
            // with.
            Assert.False(properties.IgnoreZ);
        }

        [Fact]
        public void NonNumericGroupCodeAbortsWithTheReadersMessage()
        {
            DxfReader reader = New(new DXFProperties());

            Exception e = Assert.Throws<Exception>(() => reader.Create(FileData.Path("bad_code.dxf")));
            // The exception text must be the reader's own Message.
            Assert.Equal(reader.Message, e.Message);
            Assert.Contains("21", e.Message);                    // the line of "X1"
            // Two points were written from the LINE before the bad code, so output written before
            // the error is still in the file.
            Assert.Equal(2, FileData.Load(reader.GetVectors()).GetCount());   // the first LINE was written and the file closed
        }
    }
}
