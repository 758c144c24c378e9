namespace CalibrationCtrl
{
    /// <summary>
    /// A circle found by Calibration.dll, in camera pixels. The layout matches the native struct.
    /// </summary>
    public struct cvCircleInfo
    {
        public float centerX;
        public float centerY;
        public float radius;
    }

    /// <summary>
    /// A line part found by Calibration.dll, from (x1,y1) to (x2,y2) in camera pixels. The layout
    /// matches the native struct.
    /// </summary>
    public struct cvLineInfo
    {
        public int x1;
        public int y1;
        public int x2;
        public int y2;
    }
}
