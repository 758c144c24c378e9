using System;
using System.IO;
using System.Xml.Serialization;

namespace CalibrationCtrl
{
    /// <summary>
    /// The camera settings kept in the video config file (video.xml), as XML: the scale found
    /// by the last calibration, the calibration raster, how camera axes map to machine axes, the
    /// camera's offset from the tool, the marker radius and type, and the Z height for viewing.
    /// </summary>
    public class Config
    {
        private double myMmPerPixel;
        private int myRaster;
        private bool myXYReplace;
        private bool myXInvert;
        private bool myYInvert;
        private float myOffsetX;
        private float myOffsetY;
        private float myRadius;
        private float myPositionZ;
        private CalibrationCtrl.MarkerType myMarkerType = CalibrationCtrl.MarkerType.CircleLines;

        public double MmPerPixel { get { return myMmPerPixel; } set { myMmPerPixel = value; } }

        /// <summary>Distance of the calibration raster's markers in mm.</summary>
        public int Raster { get { return myRaster; } set { myRaster = value; } }

        /// <summary>Camera X gives machine Y and camera Y machine X.</summary>
        public bool XYReplace { get { return myXYReplace; } set { myXYReplace = value; } }

        public bool XInvert { get { return myXInvert; } set { myXInvert = value; } }

        public bool YInvert { get { return myYInvert; } set { myYInvert = value; } }

        /// <summary>Offset of the camera centre from the tool in mm.</summary>
        public float OffsetX { get { return myOffsetX; } set { myOffsetX = value; } }

        public float OffsetY { get { return myOffsetY; } set { myOffsetY = value; } }

        /// <summary>Radius of the markers in mm.</summary>
        public float Radius { get { return myRadius; } set { myRadius = value; } }

        /// <summary>Z position at which the camera looks at the markers.</summary>
        public float PositionZ { get { return myPositionZ; } set { myPositionZ = value; } }

        public CalibrationCtrl.MarkerType MarkerType { get { return myMarkerType; } set { myMarkerType = value; } }

        /// <summary>
        /// Reads aFile into aConfig. A missing or unreadable file leaves aConfig as it is.
        /// </summary>
        public bool Load(string aFile, ref Config aConfig)
        {
            if (!File.Exists(aFile))
                return false;
            try
            {
                using (FileStream fs = new FileStream(aFile, FileMode.Open, FileAccess.Read))
                {
                    aConfig = (Config)new XmlSerializer(typeof(Config)).Deserialize(fs);
                }
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public void Save(string aFile)
        {
            using (FileStream fs = new FileStream(aFile, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(Config)).Serialize(fs, this);
            }
        }
    }
}
