/*
 * Converts the move between two Steps into integer deltas for X, Y, Z and A. CreateDeltaXYZA runs
 * each axis through its corrections: rotation then backlash for X and Y, and backlash only for Z.
 * A gets backlash, then rotation, then the tangential correction. The results are exposed through
 * the plain and Abs properties, while SaveOldDelta or ResetOldDelta set the Old values separately.
 * The Backlash instance is passed in, so its direction state can be shared; DeltaRotate and
 * TangentialDelta are created here from the same settings.
 */
using System;

using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.SMC4D.Internal.Mill.General
{
    public class Delta
    {
        private SMCSettings mySettings;
        private DeltaRotate myDeltaRotate;
        private Backlash myBacklash;

        private Tangential.TangentialDelta myTangentialDelta;

        private long myDeltaX;
        private long myDeltaY;
        private long myDeltaZ;
        private long myDeltaA;

        private long myDeltaXAbs;
        private long myDeltaYAbs;
        private long myDeltaZAbs;
        private long myDeltaAAbs;

        private long myDeltaXOld;
        private long myDeltaYOld;
        private long myDeltaZOld;
        private long myDeltaAOld;

        public Delta(SMCSettings aSettings, Backlash aBacklash)
        {
            mySettings = aSettings;
            myDeltaRotate = new DeltaRotate(mySettings);
            myBacklash = aBacklash;

            myTangentialDelta = new Tangential.TangentialDelta(mySettings);
        }

        public long X
        {
            get { return myDeltaX; }
        }

        public long Y
        {
            get { return myDeltaY; }
        }

        public long Z
        {
            get { return myDeltaZ; }
        }

        public long A
        {
            get { return myDeltaA; }
        }

        public long XAbs
        {
            get { return myDeltaXAbs; }
        }

        public long YAbs
        {
            get { return myDeltaYAbs; }
        }

        public long ZAbs
        {
            get { return myDeltaZAbs; }
        }

        public long AAbs
        {
            get { return myDeltaAAbs; }
        }

        public long XOld
        {
            get { return myDeltaXOld; }
        }

        public long YOld
        {
            get { return myDeltaYOld; }
        }

        public long ZOld
        {
            get { return myDeltaZOld; }
        }

        public long AOld
        {
            get { return myDeltaAOld; }
        }

        public bool CreateDeltaXYZA(Step aLast, Step aNew)
        {
            double myDelta;
            myDelta = aNew.X - aLast.X;
            // X and Y are rotation-corrected only when rotation is on, the axis is selected and
            // the A axis is off; with A on, the correction goes to A further down instead.
            if (mySettings.Rotate.On)
            {
                if (mySettings.Rotate.XAxis && !mySettings.AxisA.On)
                {
                    myDelta = myDeltaRotate.GetDeltaXRotate(myDelta);
                }
            }
            myDelta = myBacklash.GetDeltaX(myDelta);
            // The cast drops the fraction toward zero and nothing carries over to the next call:
            // 4.9 becomes 4 and -4.9 becomes -4.
            myDeltaX = (long)myDelta;

            myDelta = aNew.Y - aLast.Y;
            if (mySettings.Rotate.On)
            {
                if (mySettings.Rotate.YAxis && !mySettings.AxisA.On)
                {
                    myDelta = myDeltaRotate.GetDeltaYRotate(myDelta);
                }
            }
            myDelta = myBacklash.GetDeltaY(myDelta);
            myDeltaY = (long)myDelta;

            myDelta = aNew.Z - aLast.Z;
            myDelta = myBacklash.GetDeltaZ(myDelta);
            myDeltaZ = (long)myDelta;

            myDelta = aNew.A - aLast.A;
            myDelta = myBacklash.GetDeltaA(myDelta);
            if (mySettings.Rotate.On)
            {
                if (mySettings.Rotate.XAxis || mySettings.Rotate.YAxis)
                {
                    if (mySettings.AxisA.On)
                    {
                        myDelta = myDeltaRotate.GetDeltaARotate(myDelta);
                    }
                }
            }

            // GetDelta is applied to A on every call, whatever the rotation settings.
            myDelta = myTangentialDelta.GetDelta(myDelta);
            myDeltaA = (long)myDelta;

            // When all four deltas are zero the method returns false, and the Abs values from the
            // last successful call stay in place.
            if (myDeltaX == 0 && myDeltaY == 0 && myDeltaZ == 0 && myDeltaA == 0)
            {
                return false;
            }

			myDeltaXAbs = Math.Abs(myDeltaX);
            myDeltaYAbs = Math.Abs(myDeltaY);
            myDeltaZAbs = Math.Abs(myDeltaZ);
            myDeltaAAbs = Math.Abs(myDeltaA);

            return true;
        }

        /// <summary>
        /// Stores the negated current deltas, so a move of +12 in X gives XOld -12; ResetOldDelta
        /// sets all four to 0 instead.
        /// </summary>
        public void SaveOldDelta()
        {
            myDeltaXOld = -myDeltaX;
            myDeltaYOld = -myDeltaY;
            myDeltaZOld = -myDeltaZ;
            myDeltaAOld = -myDeltaA;
        }
        public void ResetOldDelta()
        {
            myDeltaXOld = 0;
            myDeltaYOld = 0;
            myDeltaZOld = 0;
            myDeltaAOld = 0;
        }
    }
}
