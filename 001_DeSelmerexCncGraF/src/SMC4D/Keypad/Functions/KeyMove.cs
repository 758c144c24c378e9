/*
 * Turns keypad button presses into manual jog moves on the controller. Each instance handles a set
 * of button indices. The constructor creates a ManualMove tied to the document's connector and
 * global positions and listens to its status events. A caller selects the button with SetIndex and
 * then calls Execute, which starts one step while the controller is idle and registers this object
 * as the document's current runtime. Terminate or Abort stop a step still in progress. When
 * ManualMove reports a status, the cross is redrawn, the runtime is killed and any status other
 * than Ready is shown to the user.
 */
using System;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Messages;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	public class KeyMove : I_KeyExecute, I_Runtime
	{
        private ManualMove myManualMove;
        private CncGraFApp myParent;

        private int myAxis;
        private bool myPlus;

        private bool myXPlus;
        private bool myYPlus;

        private bool mySlantwise;

        /// <summary>
        /// These are the button indices this instance answers to; SetIndex and IsIndex ignore any
        /// index not listed here.
        /// </summary>
        private int[] myIndex;

        public KeyMove(CncGraFApp aParent, int[] aIndex)
        {
            myIndex = aIndex;
            myParent = aParent;
            InitMove();
        }

        /// <summary>
        /// Sets the axis and direction, or the diagonal XY directions, for the pressed button. An
        /// index not in myIndex, or one in it but not matched by a case, leaves the previous
        /// selection in place. Until the first call the fields keep their defaults: axis 0, minus
        /// direction, not diagonal.
        /// </summary>
        public void SetIndex(int aIndex)
        {
            foreach (int i in myIndex)
            {
                if (i == aIndex)
                {
                    switch (i)
                    {
                        case (int)EButtons.KeyM0Plus:
                            mySlantwise = false;
                            myAxis = 0;
                            myPlus = true;
                            break;
                        case (int)EButtons.KeyM0Minus:
                            mySlantwise = false;
                            myAxis = 0;
                            myPlus = false;
                            break;
                        case (int)EButtons.KeyM1Plus:
                            mySlantwise = false;
                            myAxis = 1;
                            myPlus = true;
                            break;
                        case (int)EButtons.KeyM1Minus:
                            mySlantwise = false;
                            myAxis = 1;
                            myPlus = false;
                            break;
                        case (int)EButtons.KeyM2Plus:
                            mySlantwise = false;
                            myAxis = 2;
                            myPlus = true;
                            break;
                        case (int)EButtons.KeyM2Minus:
                            mySlantwise = false;
                            myAxis = 2;
                            myPlus = false;
                            break;
                        // The M3 keys drive axis number 4, not 3; Execute has a matching case 4
                        // that uses the A speed.
                        case (int)EButtons.KeyM3Plus:
                            mySlantwise = false;
                            myAxis = 4;
                            myPlus = true;
                            break;
                        case (int)EButtons.KeyM3Minus:
                            mySlantwise = false;
                            myAxis = 4;
                            myPlus = false;
                            break;
                        // Diagonal keys set only the two sign flags; myAxis and myPlus keep their
                        // last values and are ignored while mySlantwise is true.
                        case (int)EButtons.KeyM8Plus:
                            mySlantwise = true;
                            myXPlus = true;
                            myYPlus = true;
                            break;
                        case (int)EButtons.KeyM8Minus:
                            mySlantwise = true;
                            myXPlus = false;
                            myYPlus = false;
                            break;
                        // M6 moves along the other diagonal, with X and Y in opposite directions:
                        // M6Plus is X minus and Y plus, and M6Minus is X plus and Y minus.
                        case (int)EButtons.KeyM6Plus:
                            mySlantwise = true;
                            myXPlus = false;
                            myYPlus = true;
                            break;
                        case (int)EButtons.KeyM6Minus:
                            mySlantwise = true;
                            myXPlus = true;
                            myYPlus = false;
                            break;
                    }
                }
            }
        }
        private void InitMove()
        {
            myManualMove = new ManualMove(myParent.Document.Connector,
                myParent.Document.CoordinateAdmin.AbsolutGlobPosition,
                myParent.Document.CoordinateAdmin.RelativGlobPosition);
            myManualMove.OnSMCStatusEventHandler += new ManualMove.SMCStatusEventHandler(OnSMCStatusEventHandler);
        }                
        /// <summary>
        /// Called when the move reports a status. The cross is redrawn and the runtime entry set in
        /// Execute is killed. A status other than Ready shows a message whose resource key is built
        /// from the number, so status 5 uses "stepcontrol_5".
        /// </summary>
        private void OnSMCStatusEventHandler(object source, SMCStatusEventArgs e)
        {
            myParent.Document.CoordinateAdmin.DrawCross();
            myParent.Document.RunTime.Kill();
            if (e.Status != (int)EMessage.Ready)
            {
                myParent.ShowOK(
                    "stepcontrol_" + e.Status.ToString(), 
                    e.Status,
                    e.Text,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        public ManualMove ManualMove
        {
            get
            {
                return myManualMove;
            }
        }

        public bool IsIndex(int aIndex)
        {
            foreach (int i in myIndex)
            {
                if (i == aIndex)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The lock is static, so Execute calls from all KeyMove instances are serialized, not just
        /// calls on this one.
        /// </summary>
        private static object myThisLock = new Object();
        public void Execute()
        {
            lock (myThisLock)
            {
                // A new step starts only when the move is idle (Ready) or has just finished one
                // (StepEnd). Otherwise the call does nothing, so key events that arrive while a
                // step runs are dropped.
                if (myManualMove.Status == (int)EMessage.Ready ||
                    myManualMove.Status == (int)EMessage.StepEnd)
                {
                    if (!mySlantwise)
                    {
                        // Axes 0 and 1 use the XY speed, 2 the Z speed and 4 the A speed; any
                        // other axis value starts nothing and registers nothing.
                        switch (myAxis)
                        {
                            case 0:
                                // Registering before Step makes this object the document's current
                                // runtime, so its Status, Check and Abort apply to the move being
                                // started.
                                myParent.Document.RunTime.Set(this);
                                myManualMove.Step(myAxis, myPlus, GetSpeedXY(), 0);
                                break;
                            case 1:
                                myParent.Document.RunTime.Set(this);
                                myManualMove.Step(myAxis, myPlus, GetSpeedXY(), 0);
                                break;
                            case 2:
                                myParent.Document.RunTime.Set(this);
                                myManualMove.Step(myAxis, myPlus, GetSpeedZ(), 0);
                                break;
                            case 4:
                                myParent.Document.RunTime.Set(this);
                                myManualMove.Step(myAxis, myPlus, GetSpeedA(), 0);
                                break;
                        }
                    }
                    else
                    {
                        myParent.Document.RunTime.Set(this);
                        myManualMove.StepXY(myXPlus, myYPlus, GetSpeedXY(), 0);
                    }
                }
            }
        }
        /// <summary>
        /// Stops only a step that is waiting for its end; in any other status the call has no
        /// effect. Abort goes through this method too.
        /// </summary>
        public void Terminate()
        {
            if (myManualMove.Status == (int)EMessage.WaitOfStepEnd)
            {
                myManualMove.Stop();
            }
        }

        /// <summary>
        /// Returns the speed for the first enabled flag in Speeds: index 0 gives Speed1 and index 1
        /// gives Speed2, and if neither is set Speed3 is used. GetSpeedZ and GetSpeedA follow the
        /// same order for their own component.
        /// </summary>
        private float GetSpeedXY()
        {
            if (myParent.Document.Settings.ManualMove.Speeds[0])
            {
                return (float)myParent.Document.Settings.ManualMove.Speed1.XY;
            }
            if (myParent.Document.Settings.ManualMove.Speeds[1])
            {
                return (float)myParent.Document.Settings.ManualMove.Speed2.XY;
            }
            return (float)myParent.Document.Settings.ManualMove.Speed3.XY;
        }
        private float GetSpeedZ()
        {
            if (myParent.Document.Settings.ManualMove.Speeds[0])
            {
                return (float)myParent.Document.Settings.ManualMove.Speed1.Z;
            }
            if (myParent.Document.Settings.ManualMove.Speeds[1])
            {
                return (float)myParent.Document.Settings.ManualMove.Speed2.Z;
            }
            return (float)myParent.Document.Settings.ManualMove.Speed3.Z;
        }
        private float GetSpeedA()
        {
            if (myParent.Document.Settings.ManualMove.Speeds[0])
            {
                return (float)myParent.Document.Settings.ManualMove.Speed1.A;
            }
            if (myParent.Document.Settings.ManualMove.Speeds[1])
            {
                return (float)myParent.Document.Settings.ManualMove.Speed2.A;
            }
            return (float)myParent.Document.Settings.ManualMove.Speed3.A;
        }

        #region I_KeyExecute Members

        public void Abort()
        {
            Terminate();
        }

        public void Pause()
        {
        }

        #endregion
        #region I_Runtime Members

        /// <summary>
        /// Passes through the ManualMove status, which is the same value Execute and Terminate
        /// test.
        /// </summary>
        public int Status
        {
            get { return myManualMove.Status; }
        }

        public string RunName
        {
            get { return "KeyMove"; }
        }

        /// <summary>
        /// Refreshes the displayed coordinates.
        /// </summary>
        public void Check()
        {
            myParent.Document.CoordinateAdmin.UpdateCoordinates();
        }

        public bool LockDialog
        {
            get { return false; }
        }

        #endregion
        #region I_KeyExecute Members


        public void TactPlus()
        {
            
        }

        public void TactMinus()
        {
            
        }

        #endregion
    }
}
