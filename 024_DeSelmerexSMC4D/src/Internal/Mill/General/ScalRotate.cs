/*
 * Relates the rotary setup to each linear axis. The rotary steps per millimetre of circumference,
 * StepsTurn divided by Diameter times pi, is divided by the steps per millimetre of X, Y or A
 * taken from the settings.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.SMC4D;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Internal.Mill.Control;

namespace De.Selmerex.SMC4D.Internal.Mill.General
{
    /// <summary>
    /// Summary description for ScalRotate.
    /// </summary>
    public class ScalRotate
    {
        private SMCSettings mySettings;

        public ScalRotate(SMCSettings aSettings)
        {
            mySettings = aSettings;
        }        

        public double GetScalXRotate()
        {
            // Example: 3200 steps per turn on a 50 mm diameter give about 20.37 steps per mm, and
            // against 80 steps per mm on X the ratio is about 0.255.
            double stepsRotatePerMM = mySettings.Rotate.StepsTurn / (mySettings.Rotate.Diameter * Math.PI);
            return stepsRotatePerMM / mySettings.GetStepsMMX();              
        }

        public double GetScalYRotate()
        {
            double stepsRotatePerMM = mySettings.Rotate.StepsTurn / (mySettings.Rotate.Diameter * Math.PI);
            return stepsRotatePerMM / mySettings.GetStepsMMY();  
        }

        public double GetScalARotate()
        {            
            double stepsRotatePerMM = mySettings.Rotate.StepsTurn / (mySettings.Rotate.Diameter * Math.PI);
            return stepsRotatePerMM / mySettings.GetStepsMMA();  
        }        
    }
}
