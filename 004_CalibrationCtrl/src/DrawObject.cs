using System;

namespace CalibrationCtrl
{
    /// <summary>
    /// What is drawn over the camera picture; flags, tested bit by bit.
    /// </summary>
    [Flags]
    public enum DrawObject
    {
        None = 0,
        Marker = 1,             // recognised markers: circle and cross at their centre
        Line = 2,               // line parts detected in the frame
        Circle = 4,             // circles detected in the frame
        CalibrationInfo = 8,    // the marker pairs the last calibration measured
        CenterMarker = 16,      // cross at the centre of the picture

        // The names the video forms of the main program use for the same pictures.
        MarkerFrame = Marker,
        Cross = Marker,
        CentersOfGravity = Marker,
        DetectedLineParts = Line,
        CircleCenters = Circle,
        CalibrationNet = CalibrationInfo,
        Center = CenterMarker
    }
}
