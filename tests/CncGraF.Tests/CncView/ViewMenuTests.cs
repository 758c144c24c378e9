using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CncGraF.Tests.CncFileEdit;
using De.Selmerex.Editor;
using De.Selmerex.GlView;
using De.Selmerex.GlView.Standard;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace CncGraF.Tests.CncView
{
    /// <summary>
    /// The View menu and the view tool strips as their handlers run them from the main window,
    /// on the 30 x 20 mm triangle drawing or the G-code job with rapid moves.
    /// </summary>
    public class ViewMenuTests : IDisposable
    {
        readonly FileEditApp myTest = new FileEditApp();

        public void Dispose()
        {
            myTest.Dispose();
        }

        CncEditor Editor { get { return myTest.App.Document.CncEditor; } }

        /// <summary>Clicks aItem and waits until the 2D view shows a new picture.</summary>
        byte[] Redrawn(string aItem)
        {
            Image before = Editor.PictureBox.Image;
            myTest.Click(aItem);
            Assert.True(FileEditApp.Pump(() => Editor.PictureBox.Image != before, 30), aItem + " did not redraw");
            Bitmap shown = (Bitmap)Editor.PictureBox.Image;
            BitmapData data = shown.LockBits(new Rectangle(0, 0, shown.Width, shown.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] pixels = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            shown.UnlockBits(data);
            return pixels;
        }

        [Fact]
        public void ZoomCommandsSetTheScaleTheySay()
        {
            myTest.Load("triangle.grf4");   // 30 x 20 mm
            Calculation calc = Editor.Calculation;
            // The drawn area: the picture box less the scroll bar on both axes.
            int border = Editor.HScrollBar.Height + 2;
            double w = Editor.PictureBox.Width - border, h = Editor.PictureBox.Height - border;
            Func<double, double, double> fit = (x, y) => Math.Max(x / w, y / h);

            Redrawn("viewDrawToolStripButton");
            Assert.Equal(Calculation.ZoomType.ZoomAll, calc.Type);
            Assert.Equal(new[] { 0.0, 0, 30, 20 }, new[] { calc.GetMinDraw().X, calc.GetMinDraw().Y, calc.GetMaxDraw().X, calc.GetMaxDraw().Y });
            Assert.Equal(fit(30, 20), calc.Zoom, 5);

            float drawing = calc.Zoom;
            Redrawn("toolStripButtonZoomPlus");
            Assert.Equal(drawing / 1.2, calc.Zoom, 5);
            Redrawn("toolStripButtonZoomMinus");
            Redrawn("toolStripButtonZoomMinus");
            Assert.Equal(drawing * 1.2, calc.Zoom, 5);

            Redrawn("zoomAreaToolStripMenuItem");
            Assert.Equal(fit(Editor.Settings.AxisLength.X, Editor.Settings.AxisLength.Y), calc.Zoom, 5);
            Redrawn("zoomMaterialToolStripMenuItem");
            Assert.Equal(fit(Editor.Settings.Material.Size.X, Editor.Settings.Material.Size.Y), calc.Zoom, 5);
            Redrawn("zoomDrawToolStripMenuItem");
            Assert.Equal(drawing, calc.Zoom, 5);
        }

        [Fact]
        public void ViewTogglesFlipTheirSettingAndTheDrawnLayers()
        {
            myTest.Load("job.nc");
            var settings = myTest.App.Document.Settings.Editor;
            Redrawn("zoomDrawToolStripMenuItem");
            var toggles = new (string Item, Func<bool> Setting)[] {
                ("rasterToolStripMenuItem", () => settings.Raster.View),
                ("neutralVectorsToolStripMenuItem", () => settings.View.ShowNeutralLines),
                ("StartingAndFinalPointsOfVectorsToolStripMenuItem", () => settings.View.ShowVectorSegment),
                ("starpointsToolStripMenuItem", () => settings.View.ShowStartPoints),
                ("millDirectionToolStripMenuItem", () => settings.View.ShowMillDirection),
                ("colorTransparencyToolStripMenuItem", () => settings.View.TransparenceOn),
                ("toolStripButton2DViewMaterial", () => settings.Material.View) };
            foreach (var toggle in toggles)
            {
                bool on = toggle.Setting();
                byte[] before = Redrawn("redrawToolStripMenuItem");
                byte[] after = Redrawn(toggle.Item);
                Assert.True(on != toggle.Setting(), toggle.Item);
                Assert.False(before.SequenceEqual(after), toggle.Item + " drew the same");
            }

            // The unit and the tool strips follow their items too.
            myTest.Click("incToolStripMenuItem");
            Assert.False(Editor.Calculation.Millimeter);
            myTest.Click("verticalIconsToolStripMenuItem");
            Assert.False(((ToolStrip)myTest.Field("toolStrip2DView")).Visible);
            Assert.False(myTest.App.Document.Settings.Toolbox.View2DVerIcons);
        }

        [Fact]
        public void The3DViewCommandsTurnAndFitItsCamera()
        {
            myTest.Load("triangle.grf4");
            myTest.App.Document3DView.Open();
            FileEditApp.Pump(() => false, 0.5);
            float zoom2D = Editor.Calculation.Zoom;
            GLView view = (GLView)myTest.Field("glView");
            OpenGLControl gl = view.Controls.OfType<OpenGLControl>().Single();
            Func<EntityStandard, RectangleF> onScreen = e =>
            {
                gl.DrawScene(1, false);
                float l = float.MaxValue, b = float.MaxValue, r = float.MinValue, t = float.MinValue;
                e.BoundingRect(ref l, ref b, ref r, ref t);
                return RectangleF.FromLTRB(l, b, r, t);
            };
            // Seen from the top the material's front side is a line, from the front its top side,
            // from the side its front side (edge on).
            myTest.Click("toolStripButton3DViewTop");
            Assert.True(onScreen(gl.qf1).Height == 0 && onScreen(gl.qf6).Height > 0);
            myTest.Click("toolStripButton3DViewFront");
            Assert.True(onScreen(gl.qf6).Height == 0 && onScreen(gl.qf1).Height > 0);
            myTest.Click("toolStripButton3DViewSide");
            Assert.True(onScreen(gl.qf1).Width == 0 && onScreen(gl.qf3).Width > 0);
            myTest.Click("toolStripButtonIsoView");
            Assert.True(onScreen(gl.qf1).Height > 0 && onScreen(gl.qf6).Height > 0 && onScreen(gl.qf3).Width > 0);

            // The View menu's zooms go to the 3D view while it is in front: each fits its box
            // into the view (the area here, the smaller drawing and material overflow it then).
            myTest.Click("zoomAreaToolStripMenuItem");
            RectangleF area = onScreen(gl.workarea);
            Assert.True(Math.Abs(area.Width - gl.Width) < 3 || Math.Abs(area.Height - gl.Height) < 3, area.ToString());
            myTest.Click("zoomDrawToolStripMenuItem");
            Assert.True(onScreen(gl.workarea).Width > area.Width * 2);
            Assert.Equal(zoom2D, Editor.Calculation.Zoom);   // the 2D view kept its own

            myTest.Click("toolStripButtonPerspective");
            Assert.Equal(OpenGLControl.projectionType.Perspective, gl.ProjectionMode);
            myTest.Click("toolStripButton3DViewRotate");
            Assert.True(gl.RotateButtonDown && ((ToolStripButton)myTest.Field("toolStripButton3DViewRotate")).Checked);
        }
    }
}
