/*
 * Tests two rules on plain objects, without the main window. Tracer.Trace turns a dark pixel block
 * into one pen-up move and a closed pen-down polyline, with coordinates scaled by the bitmap's
 * resolution. SetAdjustToolStrip hides separators named with a given prefix when they would stand
 * next to another such separator or end the strip.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using De.Selmerex.AdjustToolStrip;
using De.Selmerex.TracerControl;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.CncCore
{
    public class CoreRulesTests
    {
        [Fact]
        public void TracerOutlinesADarkAreaAsOneClosedPolylineInMillimetres()
        {
            var bitmap = new Bitmap(10, 10);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 3, 3, 4, 4);
            }
            // At 12.7 dpi one pixel is 25.4 / 12.7 = 2 mm, so the block's pixel columns 3 to 6
            // give edges at 3 * 2 = 6 and 7 * 2 = 14.
            bitmap.SetResolution(12.7f, 12.7f);                 // 1 pixel = 2 mm

            PolygonList list = Tracer.Trace(bitmap, 128);

            Assert.False(Polygon.IsDown(list.List[0]));        // the pen goes up to the start
            var points = list.List.Skip(1).Select(p => new PointF(Polygon.GetX(p), Polygon.GetY(p))).ToList();
            Assert.All(list.List.Skip(1), p => Assert.True(Polygon.IsDown(p)));
            Assert.Equal(5, points.Count);                      // four corners, back to the first
            Assert.Equal(points[0], points[4]);
            Assert.Equal(new[] { 6f, 14f }, points.Select(p => p.X).Distinct().OrderBy(x => x));
            Assert.Equal(new[] { 6f, 14f }, points.Select(p => p.Y).Distinct().OrderBy(y => y));   // Y up: rows 3..6 of 10
        }

        [Fact]
        public void ToolStripKeepsOneSeparatorBetweenShownButtonsAndNoneAtTheEnd()
        {
            var settings = new AdjustToolStripSettings();
            settings.HiddenItems.Add("B");
            var strip = new ToolStrip();
            ToolStripItem a = new ToolStripButton("A"), sep1 = new ToolStripSeparator { Name = "toolStripSeparatorH1" },
                b = new ToolStripButton("B"), sep2 = new ToolStripSeparator { Name = "toolStripSeparatorH2" },
                c = new ToolStripButton("C"), sep3 = new ToolStripSeparator { Name = "toolStripSeparatorH3" },
                other = new ToolStripSeparator { Name = "toolStripSeparator7" };
            strip.Items.AddRange(new[] { a, sep1, b, sep2, c, other, sep3 });
            // B is in HiddenItems, so IsTrue gives false and B is hidden before the separators are
            // set.
            b.Available = settings.IsTrue(b.Text);

            settings.SetAdjustToolStrip(strip, "toolStripSeparatorH");

            Assert.False(b.Available);
            // With B gone, sep1 and sep2 stand side by side between A and C, so only the first is
            // kept; sep3 is hidden because it ends the strip.
            Assert.Equal(new[] { true, false, false }, new[] { sep1.Available, sep2.Available, sep3.Available });
            Assert.True(other.Available);                       // separators of another name are left alone
        }
    }
}
