/*
 * Adds mechanical backlash compensation to per-axis move deltas. Each axis keeps two flags:
 * whether it has moved yet, and whether its last compensated move was positive. When Backlash.On
 * is set, a nonzero delta that is the first move on that axis or reverses its direction gets extra
 * travel in the direction of travel. That extra is the matching GetXMM, GetYMM, GetZMM or GetAMM
 * result times the axis steps-per-mm. The flags persist between calls, so one instance has to see
 * every move of a job in order.
 */
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Internal.Mill.General
{
    public class Backlash
    {
        private SMCSettings mySettings;

        /// <summary>
        /// Becomes true with the axis's first nonzero delta while backlash is on; until then either
        /// direction counts as a change.
        /// </summary>
        private bool myStartedX = false;
        private bool myStartedY = false;
        private bool myStartedZ = false;
        private bool myStartedA = false;

        /// <summary>
        /// Direction of the last compensated move; it only means something once the matching
        /// Started flag is true.
        /// </summary>
        private bool myPlusX = false;
        private bool myPlusY = false;
        private bool myPlusZ = false;
        private bool myPlusA = false;

        public Backlash(SMCSettings aSettings)
        {
            mySettings = aSettings;
        }

        /// <summary>
        /// Example: if GetXMM returns 0.05 and GetStepsMMX 100 the extra is 5, so deltas +10, +10,
        /// -10 come back as 15, 10, -15, because only the first move and the reversal are padded.
        /// </summary>
        public double GetDeltaX(double aDeltaX)
        {
            if (mySettings.Backlash.On)
            {
                // A zero delta matches neither branch, so it is returned unchanged and leaves the
                // direction flags as they were.
                if (aDeltaX < 0)
                {
                    if (myPlusX || !myStartedX)
                    {
                        myStartedX = true;
                        myPlusX = false;

                        aDeltaX -= mySettings.Backlash.GetXMM(mySettings.AxisX.StepsTurn, (float)mySettings.AxisX.WayTurn) * mySettings.GetStepsMMX();
                        return aDeltaX;
                    }
                }
                if (aDeltaX > 0)
                {
                    if (!myPlusX || !myStartedX)
                    {
                        myStartedX = true;
                        myPlusX = true;

                        aDeltaX += mySettings.Backlash.GetXMM(mySettings.AxisX.StepsTurn, (float)mySettings.AxisX.WayTurn) * mySettings.GetStepsMMX();
                        return aDeltaX;
                    }
                }
            }
            return aDeltaX;
        }
        /// <summary>
        /// Same rule as GetDeltaX, using the Y backlash and GetStepsMMY.
        /// </summary>
        public double GetDeltaY(double aDeltaY)
        {
            if (mySettings.Backlash.On)
            {
                if (aDeltaY < 0)
                {
                    if (myPlusY || !myStartedY)
                    {
                        myStartedY = true;
                        myPlusY = false;

                        aDeltaY -= mySettings.Backlash.GetYMM(mySettings.AxisY.StepsTurn, mySettings.AxisY.WayTurn) * mySettings.GetStepsMMY();
                        return aDeltaY;
                    }
                }
                if (aDeltaY > 0)
                {
                    if (!myPlusY || !myStartedY)
                    {
                        myStartedY = true;
                        myPlusY = true;

                        aDeltaY += mySettings.Backlash.GetYMM(mySettings.AxisY.StepsTurn, mySettings.AxisY.WayTurn) * mySettings.GetStepsMMY();
                        return aDeltaY;
                    }
                }
            }
            return aDeltaY;
        }
        /// <summary>
        /// Same rule for Z, with GetZMM and GetStepsMMZ.
        /// </summary>
        public double GetDeltaZ(double aDeltaZ)
        {
            if (mySettings.Backlash.On)
            {
                if (aDeltaZ < 0)
                {
                    if (myPlusZ || !myStartedZ)
                    {
                        myStartedZ = true;
                        myPlusZ = false;

                        aDeltaZ -= mySettings.Backlash.GetZMM(mySettings.AxisZ.StepsTurn, mySettings.AxisZ.WayTurn) * mySettings.GetStepsMMZ();
                        return aDeltaZ;
                    }
                }
                if (aDeltaZ > 0)
                {
                    if (!myPlusZ || !myStartedZ)
                    {
                        myStartedZ = true;
                        myPlusZ = true;

                        aDeltaZ += mySettings.Backlash.GetZMM(mySettings.AxisZ.StepsTurn, mySettings.AxisZ.WayTurn) * mySettings.GetStepsMMZ();
                        return aDeltaZ;
                    }
                }
            }
            return aDeltaZ;
        }
        /// <summary>
        /// Same rule for A, with GetAMM and GetStepsMMA.
        /// </summary>
        public double GetDeltaA(double aDeltaA)
        {
            if (mySettings.Backlash.On)
            {
                if (aDeltaA < 0)
                {
                    if (myPlusA || !myStartedA)
                    {
                        myStartedA = true;
                        myPlusA = false;

                        aDeltaA -= mySettings.Backlash.GetAMM(mySettings.AxisA.StepsTurn, mySettings.AxisA.WayTurn) * mySettings.GetStepsMMA();
                        return aDeltaA;
                    }
                }
                if (aDeltaA > 0)
                {
                    if (!myPlusA || !myStartedA)
                    {
                        myStartedA = true;
                        myPlusA = true;

                        aDeltaA += mySettings.Backlash.GetAMM(mySettings.AxisA.StepsTurn, mySettings.AxisA.WayTurn) * mySettings.GetStepsMMA();
                        return aDeltaA;
                    }
                }
            }
            return aDeltaA;
        }
    }
}
