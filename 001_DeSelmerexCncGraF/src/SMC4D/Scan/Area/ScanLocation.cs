/*
 * Walks a grid of scan points across the material in a back-and-forth pattern. The constructor
 * derives the step sizes and point counts from the editor's scan settings. It puts the first point
 * at the material zero plus the border and the height sensor offset. Each Next call then moves
 * Position to the following point until all points have been visited.
 */
using De.Selmerex.CncGraF.Document;
using De.Selmerex.Editor.Settings;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area
{
	public class ScanLocation
    {
        private CncGraFDoc myDocument;
        private ScanSettings myScanSettings;

        private System.Drawing.PointF myStepSize = new System.Drawing.PointF(0, 0);
        private System.Drawing.Point myNumbers = new System.Drawing.Point(0, 0);
        private bool myXDirection = true;
        private int myXNumber = 1;
        private PointD myPosition = new PointD(0.0, 0.0);
        private int myCurrent = 1;

        public ScanLocation(CncGraFDoc aDocument)
        {
            myDocument = aDocument;
            myScanSettings = myDocument.Settings.Editor.ScanSettings;
            CalculateStepSize();
            InitXYNumber();
            myPosition = GetStartPosition();
        }
        private void InitXYNumber()
        {
            // A division count gives one more point than divisions, counting both ends: DivX 4
            // means 5 points along X.
            myNumbers.X = myScanSettings.DivX + 1;
            myNumbers.Y = myScanSettings.DivY + 1;
        }
        public int GetScanNumbers()
        {
            return myNumbers.X * myNumbers.Y;
        }
        private void CalculateStepSize()
        {
            ScanSettings _settings = myDocument.Settings.Editor.ScanSettings;
            // The area minus a border on each side is split into equal steps: for example, AreaX
            // 100, BorderX 10 and DivX 4 give a step of 20.
            myStepSize.X = (_settings.AreaX - 2 * _settings.BorderX) / (_settings.DivX);
            myStepSize.Y = (_settings.AreaY - 2 * _settings.BorderY) / (_settings.DivY);
        }
        /// <summary>
        /// Moves along X until the row ends, then steps once in +Y and reverses X. With 3 by 2
        /// points the calls give right, right, up, left, left, and then false after the sixth
        /// point. Current counts from 1 up to the number of points.
        /// </summary>
        public bool Next()
        {
            if (myCurrent < (myNumbers.X * myNumbers.Y))
            {
                myCurrent++;
                if (myXNumber <= (myNumbers.X) && myXDirection)
                {
                    if (myXNumber == myNumbers.X)
                    {
                        myXDirection = false;
                        myPosition.Y += myStepSize.Y;
                    }
                    else
                    {
                        myPosition.X += myStepSize.X;
                        myXNumber++;
                    }
                }
                else
                {
                    if (myXNumber == 1)
                    {
                        myXDirection = true;
                        myPosition.Y += myStepSize.Y;
                    }
                    else
                    {
                        myPosition.X -= myStepSize.X;
                        myXNumber--;
                    }
                }
                return true;
            }
            return false;
        }
        public PointD Position
        {
            get
            {
                return myPosition;
            }
        }
        public int Current
        {
            get
            {
                return myCurrent;
            }
        }
        public bool XDirection
        {
            get
            {
                return myXDirection;
            }
        }
        private PointD GetStartPosition()
        {
            Position _position = myDocument.CncEditor.Edit.Positions.GetZeroMaterial();
            // For example, a material zero at (0,0), borders of 10 and sensor offsets of 5 put the
            // first point at (15,15).
            return new PointD(_position.X + myScanSettings.BorderX + myDocument.Settings.SMC.HeightSensor.SensorOffsetX,
                            _position.Y + myScanSettings.BorderY + myDocument.Settings.SMC.HeightSensor.SensorOffsetY);
        }
    }
}
