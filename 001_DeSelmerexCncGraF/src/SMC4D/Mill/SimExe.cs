/*
 * Runs a simulation of a job. Start stores the tool list, index and group, then CreateData from
 * the base Creator builds the data. A Simulation then reads "cnc.$$$" in the current directory,
 * starting from the current absolute position, and this object registers itself as the current
 * runtime. Absolute and relative positions are saved first and put back by SetDefault, which also
 * clears progress, redraws and kills the runtime. Check, called through I_Info, updates the info
 * display and ends the run once the simulation status leaves 1002. Abort and Pause both stop and
 * clean up, and Pause also restarts external start polling.
 */
namespace De.Selmerex.CncGraF.SMC4D.Mill {
    #region using
    using System;
    using System.Collections;
    using De.Selmerex.CncGraF.Document;
    using De.Selmerex.CncGraF.Entries;
    using De.Selmerex.CncGraF.Events;
    using De.Selmerex.CncGraF.SMC4D.Positions;
    using De.Selmerex.CncGraF.Settings;
    using De.Selmerex.Editor.View;
    using De.Selmerex.SMC4D.Basics;
    using De.Selmerex.SMC4D.Mill;
    #endregion

    #region public class SimExe : Creator, I_Simulation
    public class SimExe : Creator, I_Simulation, I_Runtime, I_Info {

        #region private member
        private De.Selmerex.SMC4D.Mill.Simulation mySimulation;
        private Infos mySimInfo;
        private int myTxxIndex;
        /// <summary>
        /// 1002 is the value Check treats as still running; after the end, Status reports the
        /// simulation's last status.
        /// </summary>
        private int myStatus = 1002;
        private GlobPosition mySaveRelGlobPosition;
        private GlobPosition mySaveAbsGlobPosition;
        private int myStepSize;
        #endregion

        #region ctro/dtor
        public SimExe(CncGraFApp aParent)
            : base(aParent) {
            mySimInfo = new Infos(myParent, false, false); 
        }
        #endregion

        #region public functions
        public void Start(ArrayList aTxxList, int aTxxIndex, Group aGroup) {
            myGroup = aGroup;
            myTxxList = aTxxList;
            myTxxIndex = aTxxIndex;
            ResetPauseAfterStart = false;
            Create();
        }

        private void Create() {
            try {
                if (Prepare()) {
                    // Saved before the simulation starts, so SetDefault can put both positions
                    // back.
                    mySaveAbsGlobPosition = (GlobPosition)myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Clone();
                    mySaveRelGlobPosition = (GlobPosition)myParent.Document.CoordinateAdmin.RelativGlobPosition.Clone();
                    mySimulation = new De.Selmerex.SMC4D.Mill.Simulation(myParent.Document.Connector, myParent.Document.CurrentDirectory + "\\cnc.$$$", myParent.Document.CoordinateAdmin.AbsolutGlobPosition);
                    // Set before Start; the StepSize setter also passes later changes to a running
                    // simulation.
                    mySimulation.StepSize = myStepSize;
                    mySimulation.Start();
                    myParent.Document.RunTime.Set(this);
                }
            }
            catch (CNCException e) {
                // On a CNCException the view is reset, the message with its ID is shown, Abort
                // cleans up if a simulation exists, and polling for external signals starts again.
                SetDefault();
                myParent.ShowOK(e.Message + e.ID, e.ID, e.AddMessage, System.Windows.Forms.MessageBoxIcon.Asterisk);
                Abort();
                myParent.Document.ExtStartSignal.Start();
            }
        }
        #endregion

        #region private functions
        private bool Prepare() {
            try {
                // Prepare either returns true or throws, so the if in Create only guards the throw
                // path.
                CreateData(myTxxIndex, true, false);
            }
            catch (CNCException e) {
                throw e;
            }
            return true;
        }

        private void Save(ArrayList aStepList) {
            StepWriter myWriter = new StepWriter(myParent.Document.CurrentDirectory + "\\cnc.$$$");

            myWriter.Write(aStepList);
            myWriter.Close();
        }

        private void Dispose() {
            if (mySimulation != null) {
                mySimulation.Abort();
                mySimulation.Dispose();
            }
            myParent.SelectEntityinSyntaxEditor(-1);
            // File.Delete does not throw when the file is already gone.
            System.IO.File.Delete(myParent.Document.CurrentDirectory + "\\cnc.$$$");
        }
        #endregion

        #region Simulation
        public int StepSize {
            get { return myStepSize; }
            set {
                myStepSize = value;
                if (mySimulation != null) {
                    mySimulation.StepSize = myStepSize;
                }
            }
        }

        private void SetDefault() {
            myParent.Document.CncEditor.View.Progress.Clear();
            myParent.Document.CncEditor.View.SetToolColor();
            // Null checks cover a failure in Create before the positions were saved.
            if (mySaveAbsGlobPosition != null) {
                myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Set(mySaveAbsGlobPosition);
            }
            if (mySaveRelGlobPosition != null) {
                myParent.Document.CoordinateAdmin.RelativGlobPosition.Set(mySaveRelGlobPosition);
            }
            myParent.Document.CoordinateAdmin.DrawCross();
            myParent.Document.CncEditor.View.Draw(Drawing.Redraw);
            myParent.Document.RunTime.Kill();
        }
        #endregion

        #region I_Simulation Members
        public De.Selmerex.SMC4D.Basics.GlobPosition Position {
            get {
                return mySimulation.GetPosition();
            }
        }

        public int LastLineIndex {
            get {
                return mySimulation.LastLineIndex;
            }
        }

        public int GCodeCounter {
            get {
                // The simulation reports no G-code count, so this is always 0.
                return 0;
            }
        }
        #endregion

        #region I_Runtime Members
        public void Abort() {
            // Only acts once a simulation has been created.
            if (mySimulation != null) {
                Dispose();
                SetDefault();
            }
        }

        public void Pause() {
            Abort();
            myParent.Document.ExtStartSignal.Start();
        }

        public int Status {
            get {
                return myStatus;
            }
        }
        #endregion

        #region I_Info Members
        public string RunName {
            get {
                return "SimExe";
            }
        }

        public void Check() {
            mySimInfo.Set(this, myGroup);
            // Any status other than 1002 is kept for Status, then the simulation is disposed and
            // the view reset.
            if (mySimulation.Status != 1002) {
                myStatus = mySimulation.Status;
                Dispose();
                SetDefault();
            }
        }

        public bool LockDialog {
            get {
                return true;
            }
        }
        #endregion

        #region I_KeypadResponse
        public float GetSpeed() {
            // -1 is returned as the speed; TactPlus and TactMinus have no effect here.
            return -1;
        }

        public void TactPlus() {
        }

        public void TactMinus() {
        }
        #endregion
    }
    #endregion
}
