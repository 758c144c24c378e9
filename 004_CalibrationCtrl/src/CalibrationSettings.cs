/*
 * Holds line-detection parameters and display options, and converts pixel distances to millimetres
 * through a scale that CalculateMmPerPixel derives from the known raster spacing in millimetres.
 */
using System;

namespace CalibrationCtrl
{
    public class CalibrationSettings
    {
        public DrawObject DrawObjects { get; set; }

        public bool ShowCameraImage { get; set; }
        
        public int LineTreshold { get; set; }

        public int MinLineLen { get; set; }

        public int MaxLineGap { get; set; }

        public int CalibrationRasterDistance { get; set; }

        public double mmPerPixel { get; set; }

        public bool IsMmPerPixelSet { get { return Math.Abs(mmPerPixel) > Double.Epsilon; } }

        public void CalculateMmPerPixel(double rasterPixelDistance)
        {
            // For example, raster 10 over 50 pixels gives 0.2; zero pixels gives infinity instead
            // of throwing.
            mmPerPixel = CalibrationRasterDistance / rasterPixelDistance;
        }

        public double CalculateDistanceMm(double pixelDistance)
        {
            return pixelDistance * mmPerPixel;
        }
    }
}
