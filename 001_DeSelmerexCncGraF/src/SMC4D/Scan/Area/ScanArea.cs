/*
 * Scans surface heights over an area as a chain of completion events. Start shows the scan cross
 * and moves to the first point. When that Location move finishes, OnLocationEventHandler starts a
 * Z depth probe through AxisMove. When the probe finishes, OnSMCAxisEventHandler stores the point
 * and either moves to the next one or lifts Z. The handlers decide the next step from myStatus,
 * myLift and the two movers' statuses, and any other state ends the run with a status event.
 * GetResult then hands out the stored points.
 */
using De.Selmerex.SMC4D.Basics;

using De.Selmerex.CncGraF.Events;
using De.Selmerex.Editor.Settings;

using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;

using De.Selmerex.CncGraF.SMC4D.Positions;


namespace De.Selmerex.CncGraF.SMC4D.Scan.Area
{
    /// <summary>
    /// Class ScanArea
    /// Scan im Bereich ermöglichen
    /// </summary>
    public class ScanArea : I_Runtime
    {
        public const int C_MinScanPoints = 4; // Mindestanzahl von Punkten
        public delegate void StatusEventHandler(object source, StatusEventArgs e);

        private CncGraFApp myParent;
        private ScanSettings myScanSettings;
        private SMCSettings mySMCSettings;

        /// <summary>
        /// Collects every probed point; MoveLocation checks its count and GetResult hands its list
        /// out.
        /// </summary>
        private ScanSaver myScanSaver = new ScanSaver();
        private ScanLocation myScanLocation;

        private De.Selmerex.CncGraF.SMC4D.Positions.Location myLocation;
        private AxisMove myAxisMove;

        /// <summary>
        /// Set by Lift; from then on both handlers take their else branches, so the end of the lift
        /// finishes the run instead of starting another probe.
        /// </summary>
        private bool myLift;

        /// <summary>
        /// READY at first, RUNNING after Start, C_PAUSE or C_ABORT from Pause and Abort; SendEvent
        /// overwrites it with every status it sends.
        /// </summary>
        private int myStatus = StatusEventArgs.C_READY;


        /// <summary>
        /// Event OnStatusEventHandler
        /// </summary>
        public event StatusEventHandler OnStatusEventHandler;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aParent"></param>
        public ScanArea(CncGraFApp aParent)
        {
            myParent = aParent;
            myScanSettings = myParent.Document.Settings.Editor.ScanSettings;
            mySMCSettings = myParent.Document.Settings.SMC;

            myLocation = new De.Selmerex.CncGraF.SMC4D.Positions.Location(aParent, false, false);
            // Progress is shown instead by Check, which writes a percentage from the scan point
            // counters.
            myLocation.ViewPercent = false;

            myAxisMove = new AxisMove(myParent.Document.Connector);

            myScanLocation = new ScanLocation(myParent.Document);

            // Must run after myAxisMove and myLocation exist, because it subscribes to events on
            // both.
            InitEvents();
        }


        /// <summary>
        /// Start
        /// </summary>
        public void Start()
        {
            myParent.Document.CoordinateAdmin.ShowScanCross = true;
            myStatus = StatusEventArgs.RUNNING;

            MoveLocation();
        }


        /// <summary>
        /// Lift
        /// Werkzeug anheben
        /// </summary>
        private void Lift()
        {
            StepList aStepList = new StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.SMC);
            // Absolute Z target is the editor's Z axis length, at the Z axis maximum speed.
            aStepList.AddZ((double)myParent.Document.Settings.Editor.AxisLength.Z, (double)(float)mySMCSettings.AxisZ.MaximumSpeed);
            // Set before Move so the completion handler already sees the lift flag.
            myLift = true;
            myLocation.Move(aStepList);
        }


        /// <summary>
        /// MoveLocation
        /// </summary>
        private void MoveLocation()
        {
            StepList aStepList = new StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.SMC);

            // No Z lift before the first point, because no point is stored yet; every later point
            // first rises ScanLift above the current Z, e.g. Z 5 mm with ScanLift 2 gives a target
            // of 7 mm, then moves in XY.
            if (myScanSaver.ScanList.Count > 0)
            {
                float aMMZ = (float)myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMZ(mySMCSettings);
                aStepList.AddZ((double)(aMMZ + myParent.Document.Settings.ScanLift), (double)(float)mySMCSettings.AxisZ.MaximumSpeed);
            }

            // XY target is the scan location's current point, at the maximum XY speed.
            aStepList.AddXY((double)(float)myScanLocation.Position.X, (double)(float)myScanLocation.Position.Y, (double)(float)mySMCSettings.MaximumSpeedXY);

            myLocation.Move(aStepList);
        }


        /// <summary>
        /// ScanHeight
        /// </summary>
        private void ScanHeight()
        {
            myAxisMove.ResetCoordinate();
            myAxisMove.RunScanHeightZDepth();

            // Registers this scan as the document's active runtime during probing.
            myParent.Document.RunTime.Set(this);
        }


        /// <summary>
        /// OnLocationEventHandler
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnLocationEventHandler(object source, StatusEventArgs e)
        {
            // Probe only when both movers are ready, the scan is running and no lift has started;
            // otherwise hide the cross and report.
            if ((myLocation.Status == StatusEventArgs.C_READY) && (myAxisMove.Status == StatusEventArgs.C_READY) && (myStatus == StatusEventArgs.RUNNING) && (myLift == false))
            {
                ScanHeight();
            }
            else
            {
                myParent.Document.CoordinateAdmin.ShowScanCross = false;
                if (myLocation.Status == StatusEventArgs.C_READY)
                {
                    // A pause or abort status set earlier is passed on; a running scan ends with
                    // the location's READY status, as after the final lift.
                    if (myStatus != StatusEventArgs.RUNNING)
                        SendEvent(myStatus);
                    else
                        SendEvent(myLocation.Status);
                }
                else
                {
                    // The location move ended in a state other than READY.
                    SendEvent(-1);
                }
            }
        }


        /// <summary>
        /// OnSMCAxisEventHandler
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnSMCAxisEventHandler(object source, SMCStatusEventArgs e)
        {
            if ((myAxisMove.Status == StatusEventArgs.C_READY) && (myLocation.Status == StatusEventArgs.C_READY) && (myStatus == StatusEventArgs.RUNNING) && (myLift == false))
            {
                // The probe's global Z is added negated to the coordinate admin before the
                // absolute Z is read for the saved point.
                myParent.Document.CoordinateAdmin.AddCoordinateZ(-myAxisMove.GlobPosition.Z);
                // X and Y are stored minus the height sensor offsets, e.g. position X 10 with
                // SensorOffsetX 3 is saved as X 7.
                myScanSaver.Save(myScanLocation.Position.X - myParent.Document.Settings.SMC.HeightSensor.SensorOffsetX, myScanLocation.Position.Y - myParent.Document.Settings.SMC.HeightSensor.SensorOffsetY, (float)myParent.Document.CoordinateAdmin.GetAbsolutZ(), myScanLocation.XDirection);

                // When Next reports no further point, the scan ends by lifting Z.
                if (myScanLocation.Next())
                    MoveLocation();
                else
                    Lift();
            }
            else
            {
                myParent.Document.CoordinateAdmin.ShowScanCross = false;
                // Any other state stops the scan: motor power off and location defaults restored
                // before the status is sent.
                myLocation.SetMotorPowerOff();
                myLocation.SetDefault();
                if (myStatus != StatusEventArgs.RUNNING)
                    SendEvent(myStatus);
                else
                    SendEvent(myAxisMove.Status);
            }
        }


        /// <summary>
        /// SendEvent
        /// </summary>
        /// <param name="aStatus"></param>
        private void SendEvent(int aStatus)
        {
            // The event is raised only when a handler is attached, but myStatus is updated either
            // way.
            if (OnStatusEventHandler != null)
            {
                StatusEventArgs aArgs = new StatusEventArgs(aStatus);
                OnStatusEventHandler(this, aArgs);
            }

            myStatus = aStatus;
        }


        /// <summary>
        /// GetResult
        /// </summary>
        /// <returns>ScanData</returns>
        public ScanData GetResult()
        {
            // Takes a Clone of the scan settings at call time together with the saver's scan list.
            return new ScanData((ScanSettings)myScanSettings.Clone(), myScanSaver.ScanList);
        }


        /// <summary>
        /// Abort
        /// </summary>
        public void Abort()
        {
            myParent.Document.CoordinateAdmin.ShowScanCross = false;

            if (myLocation != null)
            {
                // Each mover that exists is aborted and followed by a start of the external start
                // signal.
                myLocation.Abort();
                myParent.Document.ExtStartSignal.Start();
            }

            if (myAxisMove != null)
            {
                myAxisMove.Abort();
                myParent.Document.ExtStartSignal.Start();
            }

            // Marks the reference run as not executed; no event is sent here, so a later
            // completion event reports C_ABORT.
            myParent.Document.Settings.Reference.ReferenceExecuted = false;
            myStatus = StatusEventArgs.C_ABORT;
        }


        /// <summary>
        /// Pause
        /// </summary>
        public void Pause()
        {
            // The axis probe is checked first; only a running mover is paused, and the next
            // completion event reports C_PAUSE instead of continuing.
            if (myAxisMove.Status == StatusEventArgs.RUNNING)
                myAxisMove.Pause();
            else if (myLocation.Status == StatusEventArgs.RUNNING)
                myLocation.Pause();

            myStatus = StatusEventArgs.C_PAUSE;
        }


        /// <summary>
        /// InitEvents
        /// </summary>
        private void InitEvents()
        {
            myAxisMove.OnSMCStatusEventHandler += new AxisMove.SMCStatusEventHandler(OnSMCAxisEventHandler);
            myLocation.OnStatusEventHandler += new De.Selmerex.CncGraF.SMC4D.Positions.Location.StatusEventHandler(OnLocationEventHandler);
        }


        /// <summary>
        /// Gibt den aktuellen Status wieder
        /// </summary>
        public int Status
        {
            get { return myStatus; }
        }

        #region I_Runtime Members

        /// <summary>
        /// Name der Runtime
        /// </summary>
        public string RunName
        {
            get
            {
                // Fixed name for this runtime.
                return "ScanArea";
            }
        }


        /// <summary>
        /// Ausgewählte Daten ändern
        /// </summary>
        public void Check()
        {
            // Passes the total number of scan points and the current point to MathEx.GetPercent
            // and writes the result with a percent sign to the status bar.
            myParent.StatusBarPanelPercent = De.Selmerex.Utility.Formulary.MathEx.GetPercent((double)myScanLocation.GetScanNumbers(), (double)myScanLocation.Current).ToString() + "%";
        }


        /// <summary>
        /// LockDialog
        /// </summary>
        public bool LockDialog
        {
            get
            {
                // Always true while this runtime is active.
                return true;
            }
        }


        /// <summary>
        /// TactPlus
        /// </summary>
        public void TactPlus()
        {
        }


        /// <summary>
        /// TactMinus
        /// </summary>
        public void TactMinus()
        {
        }

        #endregion
    }
}
