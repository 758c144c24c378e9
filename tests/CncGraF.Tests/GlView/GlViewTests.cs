/*
 * Tests the 3D view library. It covers Delaunay triangulation of grid and random points,
 * transformation of face and arc vertices, and the GLView's fit, pan, zoom, rotate and zoom-window
 * modes. The view tests show a real form and call the OpenGL control's protected mouse handlers by
 * reflection. After each redraw they measure the material on screen from the bounding rectangles
 * of its six faces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using De.Selmerex.GlView;
using De.Selmerex.GlView.Geometry;
using De.Selmerex.GlView.Standard;
using Xunit;

namespace CncGraF.Tests.GlView
{
    public class DelaunayTests
    {
        [Fact]
        public void ScanGridBecomesTwoTrianglesPerCellOnItsPoints()
        {
            Delaunay d = new Delaunay();
            for (int j = 0; j < 4; j++)
                for (int i = 0; i < 5; i++)
                    d.AddPoint3D(i * 10, j * 10, i * 5);   // scanned plane z = x / 2

            // GenTriangles returns the triangle count. Triangles and vertices are indexed from 1.
            int n = d.GenTriangles();

            // A 5 x 4 point grid has 4 x 3 cells with two triangles each: 24.
            Assert.Equal(2 * 4 * 3, n);
            HashSet<int> used = new HashSet<int>();
            double area = 0;
            for (int t = 1; t <= n; t++)
            {
                int[] v = { d.Triangle[t].vv0, d.Triangle[t].vv1, d.Triangle[t].vv2 };
                Assert.All(v, k => Assert.InRange(k, 1, 20));
                used.UnionWith(v);
                Delaunay.dVertex a = d.Vertex[v[0]], b = d.Vertex[v[1]], c = d.Vertex[v[2]];
                // This is twice the signed area, and it is positive when the corners run
                // counter-clockwise.
                double cross = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
                Assert.True(cross > 0);                // counter-clockwise, none flat
                area += cross / 2;
            }
            Assert.Equal(20, used.Count);
            // The grid spans 40 x 30, so the triangle areas must sum to 1200.
            Assert.Equal(40 * 30, area, 3);            // covers the grid without overlap
            for (int k = 1; k <= 20; k++)
            {
                // The plane z = x / 2 has the unit normal (-1, 0, 2) / sqrt(5), and every vertex
                // must carry it.
                Assert.Equal(-1 / Math.Sqrt(5), d.Vertex[k].nx, 4);
                Assert.Equal(2 / Math.Sqrt(5), d.Vertex[k].nz, 4);
            }
        }

        [Fact]
        public void NoPointLiesInsideATrianglesCircumcircle()
        {
            Random r = new Random(7);
            Delaunay d = new Delaunay();
            for (int i = 0; i < 60; i++)
                d.AddPoint((float)r.NextDouble() * 100, (float)r.NextDouble() * 100);
            int n = d.GenTriangles();

            // A triangulation of n points with h of them on the hull has 2n - 2 - h triangles.
            // Since h is at least 3, that is at most 115 for 60 points.
            Assert.InRange(n, 60, 2 * 60 - 5);
            for (int t = 1; t <= n; t++)
            {
                Delaunay.dTriangle tr = d.Triangle[t];
                double[] x = { d.Vertex[tr.vv0].x, d.Vertex[tr.vv1].x, d.Vertex[tr.vv2].x };
                double[] y = { d.Vertex[tr.vv0].y, d.Vertex[tr.vv1].y, d.Vertex[tr.vv2].y };
                // The circumcentre (xc, yc) comes from the usual determinant formula, and r2 is
                // the squared radius.
                double dd = 2 * (x[0] * (y[1] - y[2]) + x[1] * (y[2] - y[0]) + x[2] * (y[0] - y[1]));
                double[] s = { x[0] * x[0] + y[0] * y[0], x[1] * x[1] + y[1] * y[1], x[2] * x[2] + y[2] * y[2] };
                double xc = (s[0] * (y[1] - y[2]) + s[1] * (y[2] - y[0]) + s[2] * (y[0] - y[1])) / dd;
                double yc = (s[0] * (x[2] - x[1]) + s[1] * (x[0] - x[2]) + s[2] * (x[1] - x[0])) / dd;
                double r2 = (x[0] - xc) * (x[0] - xc) + (y[0] - yc) * (y[0] - yc);
                for (int k = 1; k <= 60; k++)
                    if (k != tr.vv0 && k != tr.vv1 && k != tr.vv2)
                        Assert.True(Math.Pow(d.Vertex[k].x - xc, 2) + Math.Pow(d.Vertex[k].y - yc, 2) > r2);
            }
            // Without points, no triangles are made.
            Assert.Equal(0, new Delaunay().GenTriangles());
        }
    }

    public class TransformationTests
    {
        [Fact]
        public void TransformationMovesTheVerticesOfAnEntity()
        {
            // The face's corners are (1,0,0), (0,1,0) and (0,0,0).
            TriangularFace face = new TriangularFace(1, 0, 0, 0, 1, 0, 0, 0, 0, Color.Red);
            face.ApplyTransform(new Transformation(0, 0, 90, 10, 20, 30));   // a quarter turn about z, then shifted

            float[,] v = face.Vertices;
            // A 90° turn about z maps (x, y) to (-y, x), so (1,0) becomes (0,1) and (0,1) becomes
            // (-1,0). Adding (10, 20, 30) then gives these rows.
            float[,] expected = { { 10, 21, 30 }, { 9, 20, 30 }, { 10, 20, 30 } };
            for (int i = 0; i < 3; i++)
                for (int k = 0; k < 3; k++)
                    Assert.Equal(expected[i, k], v[i, k], 4);

            // An arc keeps its placement (from the DXF normal) and appends the new one.
            Arc arc = new Arc(0, 0, 0, 5, 0, 90, new double[] { 0, 0, 1 }, Color.Black);
            arc.ApplyTransform(new Transformation(0, 0, 0, 100, 0, 0));
            arc.UpdateRefinement(0.1f);
            // The arc starts at angle 0 on radius 5 and is moved 100 in x, so its first vertex is
            // at x = 105. UpdateRefinement runs before the vertices are read.
            Assert.Equal(105, arc.Vertices[0, 0], 4);
            for (int i = 0; i < arc.Vertices.GetLength(0); i++)
                Assert.Equal(5, Math.Sqrt(Math.Pow(arc.Vertices[i, 0] - 100, 2) + Math.Pow(arc.Vertices[i, 1], 2)), 4);
        }
    }

    /// <summary>
    /// The 3D view in a 400 x 300 window, looking from the top at a 50 x 50 x 5 block of material
    /// fitted into the view: the block fills the height, from x = 50 to 350.
    /// </summary>
    public class GLViewTests : IDisposable
    {
        private readonly Form myForm = new Form { ClientSize = new Size(400, 300) };
        private readonly GLView myView = new GLView { Dock = DockStyle.Fill };
        private readonly OpenGLControl myControl;

        public GLViewTests()
        {
            myForm.Controls.Add(myView);
            myForm.Show();
            myControl = myView.Controls.OfType<OpenGLControl>().Single();
            // The steps run in order: work piece, apply, top view, then fit to the material. Each
            // test starts from that fitted view.
            myView.WorkPieceSize = new float[] { 10, 20, 0, 50, 50, 5 };
            myView.apply();
            myView.topView();
            myView.zoomMaterial();
        }

        public void Dispose()
        {
            myForm.Dispose();
        }

        /// <summary>
        /// The scene is drawn first, so the entities hold their current screen positions. Bottom
        /// and top are passed where FromLTRB expects top and bottom, so the rectangle's Top holds
        /// the lower edge and its Bottom the upper edge.
        /// </summary>
        private RectangleF OnScreen(params EntityStandard[] aEntities)
        {
            myControl.DrawScene(1, false);
            float l = float.MaxValue, b = float.MaxValue, r = float.MinValue, t = float.MinValue;
            foreach (EntityStandard e in aEntities)
                e.BoundingRect(ref l, ref b, ref r, ref t);
            return RectangleF.FromLTRB(l, b, r, t);   // y counted from the bottom
        }

        private RectangleF Material()
        {
            OpenGLControl c = myControl;
            // Faces qf1 to qf6 together give the material's outline on screen.
            return OnScreen(c.qf1, c.qf2, c.qf3, c.qf4, c.qf5, c.qf6);
        }

        private void Mouse(string aEvent, int x, int y, int aDelta = 0)
        {
            // The mouse handlers are protected members of Control, so they are invoked by
            // reflection with a left-button event.
            typeof(Control).GetMethod(aEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(myControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, aDelta) });
        }

        /// <summary>On the view as last drawn, which the mouse positions refer to.</summary>
        private void Drag(int x0, int y0, int x1, int y1)
        {
            myControl.DrawScene(1, false);
            Mouse("OnMouseDown", x0, y0);
            Mouse("OnMouseMove", x1, y1);
            Mouse("OnMouseUp", x1, y1);
        }

        /// <summary>Within 3 pixels: fitting truncates the box to whole pixels of the view it starts from.</summary>
        private static void AssertRect(float aLeft, float aBottom, float aRight, float aTop, RectangleF aRect)
        {
            // Top is compared with the expected bottom, and Bottom with the expected top, as
            // OnScreen builds the rectangle.
            Assert.InRange(aRect.Left, aLeft - 3, aLeft + 3);
            Assert.InRange(aRect.Top, aBottom - 3, aBottom + 3);
            Assert.InRange(aRect.Right, aRight - 3, aRight + 3);
            Assert.InRange(aRect.Bottom, aTop - 3, aTop + 3);
        }

        [Fact]
        public void ZoomToTheMaterialFitsItIntoTheView()
        {
            // The block fills the 300-pixel height and is centred in the 400-pixel width: from 50
            // to 350.
            AssertRect(50, 0, 350, 300, Material());

            myView.zoomArea();   // the 100 x 100 work area at the origin
            RectangleF area = OnScreen(myControl.workarea);
            AssertRect(50, 0, 350, 300, area);
            // Now the 100 x 100 area covers 300 pixels, a scale of 3. The block's offset (10, 20)
            // lands it at 50 + 30 = 80 and 0 + 60 = 60, and it is 150 pixels wide and high.
            AssertRect(80, 60, 230, 210, Material());
        }

        [Fact]
        public void PanMovesTheSceneWithTheMouse()
        {
            RectangleF m0 = Material();
            myView.pan();
            Drag(100, 100, 140, 130);   // 40 right, 30 down
            RectangleF m = Material();
            // Mouse y counts down but screen y counts up, so moving the mouse 30 down lowers the
            // lower edge by 30.
            Assert.Equal(m0.Left + 40, m.Left, 2);
            Assert.Equal(m0.Top - 30, m.Top, 2);
            Assert.Equal(m0.Width, m.Width, 2);
        }

        [Fact]
        public void ZoomDraggingUpOrWheelingForwardEnlargesAboutTheMiddle()
        {
            RectangleF m0 = Material();
            myView.zoom();
            Drag(100, 200, 100, 100);
            RectangleF m = Material();
            // Dragging up 100 pixels scales by 1.005^100, about 1.65.
            double k = 1 / Math.Pow(1.005, -100);
            Assert.Equal(m0.Height * k, m.Height, 1);
            // The middle of the 400 x 300 view is (200, 150).
            Assert.Equal((m0.Left - 200) * k + 200, m.Left, 1);   // the middle of the view stays
            Assert.Equal((m0.Top - 150) * k + 150, m.Top, 1);

            myView.wheelZoomMode(-1);
            Mouse("OnMouseWheel", 0, 0, 120);
            // After wheelZoomMode(-1), one forward notch of 120 multiplies the height by 1.005^40.
            Assert.Equal(m.Height / Math.Pow(1.005, -40), Material().Height, 1);
        }

        [Fact]
        public void RotateTiltsTheMaterialTowardsTheViewer()
        {
            // From the top, front face qf1 is edge-on. After an upward drag of 50 it has some
            // height, and face qf6 falls below the full 300.
            Assert.Equal(0, OnScreen(myControl.qf1).Height, 1);   // seen from the top its front side is a line
            myView.rotate();
            Drag(200, 150, 200, 100);
            Assert.InRange(OnScreen(myControl.qf1).Height, 5, 300);
            Assert.InRange(OnScreen(myControl.qf6).Height, 100, 299);
        }

        [Fact]
        public void ZoomWindowFillsTheViewWithTheBox()
        {
            RectangleF m0 = Material();
            myView.zoomWindow();
            // Mouse y counts from the top, so this box covers 150 to 300 from the bottom and its
            // middle is (125, 225).
            Drag(50, 0, 200, 150);   // the block's upper left quarter
            RectangleF m = Material();
            // The 150 x 150 box, widened to 200 x 150 like the view, fills the view: twice as
            // large, its middle (125, 225) in the middle of the view.
            Assert.Equal((m0.Left - 125) * 2 + 200, m.Left, 1);
            Assert.Equal((m0.Top - 225) * 2 + 150, m.Top, 1);
            Assert.Equal(m0.Width * 2, m.Width, 1);
        }
    }
}
