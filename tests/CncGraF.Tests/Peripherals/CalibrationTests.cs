/*
 * Tests the calibration controller: the marker helper builds a marker from repeated sightings,
 * calibrate feeds a marker set into a fresh controller and runs one calibration step by
 * reflection, and the facts check the mm-per-pixel scale, marker offsets from the picture centre
 * in mm under axis inversion and swapping, and the locating of marker figures in a drawing by tool
 * number.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using CNCFont;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using Xunit;
using Ctrl = CalibrationCtrl.CalibrationCtrl;

namespace CncGraF.Tests.Peripherals
{
    public class CalibrationTests
    {
        /// <summary>
        /// Builds a marker at a fixed y whose x sightings alternate x-1, x+1, x-1, and so on, so an
        /// even count balances around x; 2 sightings give 419 and 421 for x = 420, and the
        /// centre-based tests rely on that.
        /// </summary>
        private static CalibrationCtrl.Marker marker(float x, float y, int sightings)
        {
            CalibrationCtrl.Marker m = new CalibrationCtrl.Marker(new CalibrationCtrl.MarkerData(new Vector2(x - 1, y), 5));
            for (int i = 1; i < sightings; i++)
                m.AddMarkerData(new CalibrationCtrl.MarkerData(new Vector2(x + (i % 2 == 0 ? -1 : 1), y), 5));
            return m;
        }

        // Calibration: the two shortest marker distances (if alike) give the raster in pixels.
        private static double calibrate(params PointF[] markers)
        {
            // Each call starts from a new controller, so no scale from an earlier call carries
            // over.
            Ctrl ctrl = new Ctrl();
            ctrl.Settings.CalibrationRasterDistance = 10;
            ctrl.StartCalibration();
            foreach (PointF p in markers)
                ctrl.CurrentMarkers.Add(marker(p.X, p.Y, 50));
            // Every call adds this marker, so the assertions show that a set of markers plus one
            // rarely seen marker calibrates as the set alone.
            ctrl.CurrentMarkers.Add(marker(300, 300, 49));      // seen too seldom: not used
            // Runs the non-public processCalibrationState once, synchronously; if that method is
            // renamed, GetMethod returns null and Invoke throws a NullReferenceException.
            typeof(Ctrl).GetMethod("processCalibrationState", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctrl, null);
            // The scale must reach both the settings and the config; the test fails if only one of
            // them is written.
            Assert.Equal(ctrl.Settings.mmPerPixel, ctrl.config.MmPerPixel);
            return ctrl.Settings.mmPerPixel;
        }

        /// <summary>
        /// First case: 10 mm / 105 px = 0.095238… mm per pixel, compared to 9 decimal places; in
        /// the second case the result stays 0.
        /// </summary>
        [Fact]
        public void CalibrationTakesMeanOfTwoShortestMarkerDistances()
        {
            // 100 px and 110 px apart: 105 px per 10 mm
            Assert.Equal(10.0 / 105, calibrate(new PointF(100, 100), new PointF(200, 100), new PointF(100, 210)), 9);
            // 100 px and 140 px differ too much: not calibrated
            Assert.Equal(0, calibrate(new PointF(100, 100), new PointF(200, 100), new PointF(100, 240)));
        }

        [Fact]
        public void MarkerOffsetFromPictureCentreInMm()
        {
            Ctrl ctrl = new Ctrl();
            // The offset from the picture centre is (420-320, 200-240) = (100, -40) px.
            CalibrationCtrl.Marker m = marker(420, 200, 2);   // centre (420,200); picture centre (320,240)
            Assert.Equal(-1, ctrl.GetDistanceToCenterMm(m));  // no scale yet
            ctrl.Settings.mmPerPixel = 0.1;
            // sqrt(100² + 40²) = 107.70 px, times 0.1 mm per pixel = 10.77 mm.
            Assert.Equal(10.77, ctrl.GetDistanceToCenterMm(m), 2);
            // The X offset of +100 px comes out as -10 mm and the Y offset of -40 px as +4 mm, so
            // both picture axes are negated at 0.1 mm per pixel.
            Assert.Equal(new PointF(-10, 4), ctrl.GetCenterMm(m));

            // The flags are read from the controller's config on each call, so changing them on
            // the same controller changes the next result.
            ctrl.config.XInvert = true;
            Assert.Equal(new PointF(10, 4), ctrl.GetCenterMm(m));
            ctrl.config.XYReplace = true;                      // camera turned by 90 degrees
            ctrl.config.YInvert = true;
            Assert.Equal(new PointF(-4, 10), ctrl.GetCenterMm(m));
        }

        [Fact]
        public void DrawingMarkersAreFiguresOfTheMarkerTool()
        {
            // Each figure is one up point followed by five down points that trace (x,y), (x+5,y),
            // (x+5,y+5), (x,y+5) and back to (x,y).
            PolygonList drawing = new PolygonList();
            drawing.List = new List<byte[]>();
            void figure(byte t, float x, float y)
            {
                Polygon start = new Polygon(x, y, 0, t);
                start.SetUp();
                drawing.List.Add(start.ToByteArray());
                for (int i = 0; i <= 4; i++)    // a square as marker, 5 wide
                    drawing.List.Add(new Polygon(x + (i == 1 || i == 2 ? 5 : 0), y + (i >= 2 && i < 4 ? 5 : 0), 0, t).ToByteArray());
            }
            figure(3, 120, 40);     // second marker (further right)
            figure(1, 0, 0);        // part of the drawing, another tool
            figure(3, 20, 30);      // first marker

            CalibrationCtrl.MarkerPositions positions = new CalibrationCtrl.MarkerPositions();
            // The first marker is the tool-3 figure with the smallest X and Y, (20,30), even
            // though it was added last.
            PointD first = positions.GetFirstMarkerMinXYPostion(drawing, 3);
            // The offset runs from the first marker to the second: (120-20, 40-30) = (100, 10).
            PointD offset = positions.GetMarkerOffsetForDrawingPostion(drawing, 3);
            Assert.Equal(new[] { 20.0, 30.0, 100.0, 10.0 }, new[] { first.X, first.Y, offset.X, offset.Y });

            // With a single figure of the tool there is no second marker to measure against, and
            // the offset is (0,0).
            PointD none = positions.GetMarkerOffsetForDrawingPostion(drawing, 1);   // one figure only
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { none.X, none.Y });
        }
    }
}
