/*
 * Sends single-step or multiple-step jog moves, and stops, to the USB controller, either for one
 * axis or for X and Y together. A run switches motor power on, writes the direction into the
 * shared DirectionByte, marks that byte as single or multiple step and sends it to the controller.
 * A stop sends the same byte back, so it reuses the mode and direction left by the last run on
 * this instance.
 */
using System;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Internal.Base;

namespace De.Selmerex.SMC4D.Move
{
    public class StepMove
    {
        /// <summary>
        /// Speed byte sent to the controller only for multiple-step moves; single steps do not pass
        /// it.
        /// </summary>
        protected byte myByteSpeed;

        private RampGrade myRampGrade;

        internal USB20 myConnect;                    // SMC Objekt wird von oben übergeben
        protected SMCSettings mySettings;

        /// <summary>
        /// Holds the direction bits and the single or multiple step mode; it is kept between calls
        /// so StepStop and StepStopXY see what the last run set.
        /// </summary>
        private DirectionByte myDirectionByte = new DirectionByte();

        /// <summary>
        /// Settings and the USB object both come from the connector, so every move uses that
        /// connector's controller and its direction invert flags.
        /// </summary>
        public StepMove(Connector aConnector)
        {
            mySettings = aConnector.GetSMCSettings();

            myConnect = aConnector.Get();          // USB Objekt
            myRampGrade = new RampGrade(mySettings);
        }

        internal void RunStep(int aAxis, Boolean aPlus, Boolean aMultipleStep)
        {
            myConnect.SetMotorPower(true);

            // Z1 and A1 set the same direction and invert setting as Z and A; an axis value not
            // listed leaves the previous direction bits in place, and the step is still sent.
            switch (aAxis)
            {
                case Axis.X:
                    myDirectionByte.SetXDirection(aPlus, mySettings.GetXDriveDirectionInvert());
                    break;
                case Axis.Y :
                    myDirectionByte.SetYDirection(aPlus, mySettings.GetYDriveDirectionInvert());
                    break;
                case Axis.Z:
                    myDirectionByte.SetZDirection(aPlus, mySettings.GetZDriveDirectionInvert());
                    break;
                case Axis.Z1:
                    myDirectionByte.SetZDirection(aPlus, mySettings.GetZDriveDirectionInvert());
                    break;
                case Axis.A:
                    myDirectionByte.SetADirection(aPlus, mySettings.GetADriveDirectionInvert());
                    break;
                case Axis.A1:
                    myDirectionByte.SetADirection(aPlus, mySettings.GetADriveDirectionInvert());
                    break;
            }

            try
            {
                StepOut(aMultipleStep,aAxis);
            }
            catch (SMCException e)
            {
                throw e; 
            }
       
        }

        internal void RunStepXY(Boolean aXPlus, Boolean aYPlus , Boolean aMultipleStep)
        {
            myConnect.SetMotorPower(true);
            // X and Y directions go into one byte, each with its own invert flag, so the diagonal
            // move is sent as a single command.
            myDirectionByte.SetXYDirection(aXPlus, aYPlus, mySettings.GetXDriveDirectionInvert(), mySettings.GetYDriveDirectionInvert());

            try
            {
                StepOutXY(aMultipleStep);
            }
            catch (SMCException e)
            {
                throw e; 
            }
        }

        private void StepOutXY(Boolean aMultipleStep)
        {

            try
            { 
                if (aMultipleStep)
                {
                    myDirectionByte.SetMultipleStep();
                    // Schritte mit Geschwindigkeitsrampe starten

                    myConnect.MoveMultiStepXY(myByteSpeed, myDirectionByte.Direction);
                
                }
                else
                {
                    // The mode is set before Reset and the move, so the byte sent already says
                    // single step; the step counter is reset before each single step but not
                    // before a multiple-step move.
                    myDirectionByte.SetSingleStep();
                    // steps bei 0 zurücksetzen
                    myConnect.Reset();

                    // einfachen Schritt starten
                    myConnect.MoveSingleStepXY(myDirectionByte.Direction);
                }
             }   
            catch (SMCException e)
            {
                throw e; 
            }

        }

        private void StepOut(Boolean aMultipleStep,int aAxis)
        {
            try
            {

                if (aMultipleStep)
                {
                    // Multiple-step mode is recorded in the byte before sending, so a later
                    // StepStop finds it set and skips its mode switch.
                    myDirectionByte.SetMultipleStep();
                    // Schritte mit Geschwindigkeitsrampe starten
                 
                    myConnect.MoveMultiStep(myByteSpeed, myDirectionByte.Direction, aAxis);
                }
                else
                {
                    myDirectionByte.SetSingleStep();
                    // steps bei 0 zurücksetzen
                    myConnect.Reset();

                    // einfachen Schritt starten
                    myConnect.MoveSingleStep(myDirectionByte.Direction, aAxis);
                }
            }
            catch (SMCException e)
            {
                throw e; 
            }
        }

        internal void StepStop(int aAxis)
        {

            try
            {
                if (myDirectionByte.IsSingleStep())
                {
                    // Motor läuft immer noch im Kreis, um ordentlich anhalten zu können
                    // muss vorher der letze Schritt simuliert werden, um die aktuelle Step Position zum Stillstand 
                    // zu bringen
                    
                   
                    myDirectionByte.SetMultipleStep();
                }

                // The direction byte still holds the direction from the last RunStep, so stopping
                // sends that direction back together with the axis.
                myConnect.StopMove(myDirectionByte.Direction , aAxis);
            }
            catch (SMCException e)
            {
                throw e; 
            }
        }

        internal void StepStopXY()
        {
            try
            {
                if (myDirectionByte.IsSingleStep())
                {
                    myDirectionByte.SetMultipleStep();
                }

                myConnect.StopMoveXY(myDirectionByte.Direction);
            }
            catch (SMCException e)
            {
                throw e; 
            }
        }
    }
}
