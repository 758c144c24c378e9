/*
 * Turns one tool's polygons into machine steps and writes them to a step file, lifting, lowering
 * and moving the tool and switching the spindle, pump and relay outputs. Create walks the polygon
 * list from a start index and, for each active polygon, calls SetDown or SetUp. Those methods
 * change the one shared Step field and call Save for each move. Save checks the axis limits,
 * updates outputs and spindle state, and writes a clone through the StepWriter. The Z2/embossing
 * helpers write straight to the same writer. Close must be called after Create to finish the file,
 * and Maximal, Value, Index and PolygonList report progress and the polygons processed.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.CncGraF.SMC4D.Steps.General;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
    /// <summary>
    /// Function for 2D milling
    /// </summary>
    public class Step2D : StepBase, I_Steps
    {
        #region Constants
        /// <summary>
        /// Distance for different points a,b X compare
        /// </summary>
        private const float C_Tolerance = 0.01f;
        #endregion
        #region Memebers
        /// <summary>
        /// Position element
        /// </summary>
        private De.Selmerex.Utility.CNC.Position myPosition;
        /// <summary>
        /// The single Step that every method changes. Save writes a clone of it, so any coordinate,
        /// speed, wait or output byte set for one move stays in effect for later moves until it is
        /// overwritten. SetStartStep replaces this object with a clone of the caller's start step.
        /// </summary>
        private Step myStep = new Step();
        /// <summary>
        /// Step writer
        /// </summary>
        private StepWriter myStepWriter;
        /// <summary>
        /// Init 2D
        /// </summary>
        private Initialize myInitialize;
        /// <summary>
        /// Step structure z2
        /// </summary>
        private Z2Step myZ2Step;

        /// <summary>
        ///  Spindle switch
        /// </summary>
        private bool mySpindle;
        /// <summary>
        /// For working without grafik
        /// </summary>
        private bool myDraw = true;
        /// <summary>
        /// Last z2 value
        /// </summary>
        private int myLastZ2 = -1;
        /// <summary>
        /// Object sequencing for 2D struture
        /// </summary>
        private ObjectSequencing2D myObjectSequencing;
        /// <summary>
        /// Line numbering
        /// </summary>
        private LineNumber myLineNumber;
        /// <summary>
        /// For setting depth different
        /// </summary>
        private float myDepth;
        /// <summary>
        /// Abort
        /// </summary>
        private bool myAbort;
        /// <summary>
        /// Saving count polygons
        /// </summary>
        private int myCount;
        /// <summary>
        /// current Index
        /// </summary>
        private int myCurrent;
        /// <summary>
        /// currennt line
        /// </summary>
        private int myIndex;
        /// <summary>
        /// Store polygon
        /// </summary>
        private List<byte[]> myPolygonList = new List<byte[]>();
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aParent">parent</param>
        /// <param name="aZeroZ">zeroZ</param>
        /// <param name="aRepeat">Repeat</param>
        public Step2D(CncGraFApp aParent, double aZeroZ,Mill.Repeat aRepeat)
        {
            // Settings are taken from the parent's document, and line numbering is bound to the
            // parent application.
            myDocument = aParent.Document;
            mySettings = myDocument.Settings;
            myLineNumber = new LineNumber(aParent);

            // init position
            myPosition = myDocument.CncEditor.Edit.Positions.GetZero();
            // The zero Z from the editor is replaced by the caller's aZeroZ unless NotPUafterPause
            // is set. In that case the stored zero Z stays in use.
            if(!myDocument.Settings.NotPUafterPause)
            {
              myPosition.Z = aZeroZ;
            }

            // The tangential pull-up height sits Hill above the working zero. For example, Z 12
            // with Hill 5 gives UpZ 17. This matches the height SetUp lifts to when no Z2 shaft is
            // used.
            mySettings.SMC.Tangential.UpZ = myPosition.Z + mySettings.SMC.HeightSensor.Hill;
            // Every step of this object, including those written by the object sequencing and the
            // Z2 helpers, goes into this one file in the document's current directory. Close must
            // be called to finish it.
            myStepWriter = new StepWriter(myDocument.CurrentDirectory + "\\cnc.$$$");

            // init 2d
            myInitialize = new Initialize(myDocument);

            // init object sequencing
            myObjectSequencing = new ObjectSequencing2D(myDocument,aRepeat,myStepWriter,myPosition);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Depth
        /// </summary>
        public float Depth
        {
            // Extra depth added below the tool's own Depth when SetDown plunges. For example, zero
            // Z 10, tool Depth 1.5 and this value 0.5 give a plunge to Z 8.
            get
            {
                return myDepth;
            }
            set
            {
                myDepth = value;
            }
        }
        /// <summary>
        /// Abort
        /// </summary>
        public bool Abort
        {
            // Create checks this after each polygon. When it is true, Create returns false at the
            // next check and keeps the steps already written.
            get
            {
                return myAbort;
            }
            set
            {
                myAbort = value;
            }
        }
        /// <summary>
        /// True if linenumbers are active
        /// </summary>
        public bool IsLineNumber
        {
            // Reports the state of the line numbering that Create resets at its start and checks
            // for every polygon.
            get
            {
                return myLineNumber.IsLineNumber();
            }
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Create Structure
        /// </summary>
        /// <param name="aStep">Step</param>
        /// <param name="aDraw">Draw</param>
        /// <param name="aTxx">Txx</param>
        /// <param name="aIndex">Index</param>
        /// <param name="aRepeat">Repeat</param>
        /// <returns>Success</returns>
        public bool Create(Step aStep, bool aDraw, int aTxx, int aIndex,int aRepeat)
        {
            // Create needs the constructor's setup and writes into the open step file. It returns
            // false when there is nothing to do for the tool or when it is aborted, and true
            // otherwise.
            Access myAccess = new Access(myDocument);
            // Inside Create this local Polygon hides the List<byte[]> field of the same name. The
            // field is only filled through SavePolygon.
            Polygon myPolygonList;
            // Holds the last active polygon, so the tool can be lifted at its point once the loop
            // ends.
            Polygon myPolygonTmp = null; // last Polygon
            // True only when a start step was given. The first up polygon then gets a plain rapid
            // XY move, because SetUp with true does not lift.
            bool myUp = true;
            // Requests a positioning move (SetUpBefore) before the next down polygon. It is set
            // again whenever a polygon is skipped.
            bool myBefore = true;
            // Tells SetDown whether the tool is currently up and needs the full lowering sequence,
            // or whether it is already down and only moves in XY.
            bool mySetUp = true;
            // Records that at least one polygon of this tool produced steps. The repetition early
            // return depends on it.
            bool myWasActive = false;
            // active on as default value
            myDraw = aDraw;
            // Kept in a field so Index still shows where processing stopped after an abort or an
            // early return.
            myIndex = aIndex;
            try
            {
                // init data
                PolygonList triplePolygonList = myInitialize.InitData(aDraw, aTxx);
                // Set ids
                triplePolygonList.SetID();

                // IsStart comes from the base class. When it returns false, nothing has been
                // written yet and Create reports false.
                if (!IsStart(triplePolygonList, aTxx))
                {
                    // Nothing to do for Tzz
                    return false;
                }

                // Set start data from machine language stepFile
                myUp = SetStartStep(aStep, triplePolygonList, aIndex);
               
                // Starting using PullingUpCoord
                if (myDocument.Settings.NotPUafterPause)
                {
                    // Don't use pull up after abort
                    mySetUp = false;
                    // With NotPUafterPause all three flags are cleared. The first down polygon
                    // then gets no positioning move and no spindle, relay, approach or plunge
                    // steps, only its XY move at working speed. InitParameters must run after
                    // SetStartStep, because that method replaces myStep and would drop the Repeat
                    // value set there.
                    myUp = myBefore = false;
                }
                // Init parameters
                InitParameters(myAccess, triplePolygonList,aRepeat);

                // Set line numbers
                myLineNumber.Reset();

                // Start object sequencing
                myObjectSequencing.Init(myInitialize.ToolProperty, myZ2Step, aDraw);

                // Set properties tool down
                myInitialize.SetProperties(aDraw);

                // Search relevant polygon from start index
                myIndex = myAccess.GetStart(triplePolygonList, myIndex, myInitialize.ToolProperty.T);

                // Runs from the first relevant index that Access returns for the current tool to
                // the end of the list. An abort or a repetition boundary can end it earlier.
                while (myIndex < myAccess.GetSize(triplePolygonList))
                {
                    myPolygonList = myAccess.GetPolygon(triplePolygonList, myIndex);

                    // If exact pause on and start point set
                    if (myDocument.CncEditor.Settings.Pause.ExaktPause
                      && myDocument.CncEditor.Settings.Pause.Position != null)
                    {
                        // An exact pause point is stored in mm. It is converted back to file units
                        // and overrides this polygon's XY, so work resumes from the pause
                        // position.
                        PointD myPoint = myDocument.CncEditor.Calculation.GetPointFromMMToFile(myDocument.CncEditor.Settings.Unit,
                                                                                                myDocument.CncEditor.Settings.Pause.Position.X,
                                                                                                myDocument.CncEditor.Settings.Pause.Position.Y);
                        myPolygonList.X = (float)myPoint.X;
                        myPolygonList.Y = (float)myPoint.Y;
                        // Reset exact pause point
                        myDocument.CncEditor.Settings.Pause.Position = null;
                        // The pause position is cleared so it applies only once. Clearing both
                        // flags means no positioning move is inserted in front of the resumed
                        // polygon.
                        myUp = myBefore = false;
                    }

                    // Line numbering is checked for every polygon, whether or not it belongs to
                    // the active tool.
                    myLineNumber.Check(myPolygonList);

                    // Only polygons of the current tool whose tool entry is active produce steps.
                    // Every other polygon takes the repetition branch.
                    if (myInitialize.ToolProperty.T == myPolygonList.T && IsActive(myPolygonList.T))
                    {   // Line is active
                        // The polygon's list index and ID are placed on the shared step, so every
                        // step written for this polygon carries them.
                        myStep.Index = myIndex;
                        myStep.ID = myPolygonList.ID;

                        myWasActive = true;
                        if (myPolygonList.IsDown())
                        {
                            // A positioning move comes before a down polygon in two cases: on the
                            // first active polygon after a start step, or after any skipped
                            // polygon.
                            if (myUp || myBefore)
                            {
                                // Going before polygon
                                SetUpBefore(myIndex, triplePolygonList.List, myPolygonList);
                                myBefore = false;
                            }
                        }
                        if (myPolygonList.IsDown())
                        {
                            // While mySetUp is true the tool is up, and SetDown writes the whole
                            // lowering sequence. After that it is false, so a run of down
                            // polygons, for example three in a row, gives one plunge followed by
                            // XY moves only.
                            SetDown(myPolygonList, mySetUp);
                            mySetUp = false;
                        }
                        else
                        {
                            // myUp is true here only for the first up polygon after a start step.
                            // It gets a rapid XY move without lifting. Every other up polygon
                            // lifts first and then moves. mySetUp is then set so the next down
                            // polygon is lowered again.
                            SetUp(myPolygonList, myUp);
                            mySetUp = true;
                        }
                        // The processed polygon is stored as bytes and the line counter on the
                        // step is advanced.
                        SavePolygon(myPolygonList);
                        // Once any active polygon is processed, myUp stays false for the rest of
                        // the run.
                        myUp = false;
                        // Save last polygon
                        myPolygonTmp = myPolygonList;
                    }
                    else
                    {   // Repetition
                        // A skipped polygon forces a positioning move before the next down
                        // polygon.
                        myBefore = true;
                        // For repetition jobs, the first skipped polygon after active ones ends
                        // Create with true. The final lift below is not written in that case.
                        if(myWasActive && myDocument.Settings.Job.IsRepetition(myDocument.FileType))
                            return true; // Last polygon was Repetition polygon
                    }
                    // Value reports the index just handled. Abort is checked only after that
                    // update.
                    myCurrent = myIndex;
                    if (myAbort)
                        return false;
                    myIndex++;
                }
                // When at least one polygon was active, the tool is lifted at its last point. myUp
                // is false by then, so SetUp does the full lift. The Z2 shafts are then parked
                // again.
                if (myPolygonTmp != null)
                {
                    SetUp(myPolygonTmp, myUp);
                    SetUpForZ2Embossing();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return true;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Init parameters
        /// </summary>
        /// <param name="aAccess">Access</param>
        /// <param name="aPolygonList">Polygon</param>
        /// <param name="aRepeat">Repeat</param>
        private void InitParameters(Access aAccess,PolygonList aPolygonList,int aRepeat)
        {
            // Init count
            myCount = aAccess.GetSize(aPolygonList);
            // Init repeat
            myStep.Repeat = aRepeat;
            // Init Z2
            myZ2Step = new Z2Step(myDocument,myInitialize.ToolProperty);
            // Also runs SetUpForZ2Embossing once before the polygon loop, so the Z2 shafts are
            // parked before the first move. The Z2Step it creates is used by Save for every
            // written step.
            SetUpForZ2Embossing();
        }
        /// <summary>
        /// Set Z2/Embossing tool
        /// </summary>
        private void SetUpForZ2Embossing()
        {
            // Does nothing unless Z2 is on. It writes directly to the step writer, bypassing
            // Save's limit checks and output handling. myLastZ2 keeps the parked shaft state
            // across calls on this instance: -1 after Both, 2 after Z2, 1 otherwise.
            if(myDocument.Settings.SMC.Z2.On)
            {
                if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                {
                    // For a tool that uses both shafts, Z and A both go to the Z axis length. A
                    // also takes the Z axis length here.
                    myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                    myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
                    // Set step
                    myStepWriter.Write(myStep);
                    myLastZ2 = -1;
                }
                else if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2)
                {
                    // Z is raised at Z maximum speed unless the last state was 2. If it was 2, A
                    // is raised at A maximum speed, but only while the embossing pen is off. The
                    // step is written in either case.
                    if(myLastZ2 != 2)
                    {
                        // Last tool not shaft 2
                        myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                        myStep.Speed = myDocument.Settings.SMC.AxisZ.MaximumSpeed;
                    }
                    else if (!myDocument.Settings.SMC.EmbossingPen.ON)
                    {
                        // Last tool not embossing
                        myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
                        myStep.Speed = myDocument.Settings.SMC.AxisA.MaximumSpeed;
                    }
                    // Set step
                    myStepWriter.Write(myStep);
                    myLastZ2 = 2;
                }
                else
                {
                    // This branch covers the embossing pen and any other tool type. If the last
                    // state was not 1, A is raised when the pen is off. If it was 1, Z is raised.
                    // A step is written even when neither field changed.
                    if (myLastZ2 != 1)
                    {
                        // Last tool not shaft 1
                        if (!myDocument.Settings.SMC.EmbossingPen.ON)
                        {
                            // Last tool not embossing
                            myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
                            myStep.Speed = myDocument.Settings.SMC.AxisA.MaximumSpeed;
                        }
                    }
                    else
                    {
                        // Last tool shaft 1
                        myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                        myStep.Speed = myDocument.Settings.SMC.AxisZ.MaximumSpeed;
                    }
                    // Set step
                    myStepWriter.Write(myStep);
                    myLastZ2 = 1;
                }
            }
        }
        /// <summary>
        /// Set all axis to pull up position
        /// (Z, Z2 and A)
        /// </summary>
        private void SetUpAllZZ2()
        {
            // Used after a start step. With Z2 on, it raises Z, and also A when the embossing pen
            // is off, to the Z axis length. It writes directly, without Save's checks.
            if(myDocument.Settings.SMC.Z2.On)
            {
                myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                if (!myDocument.Settings.SMC.EmbossingPen.ON)
                {
                    myStep.A = myDocument.Settings.SMC.AxisZ.AxisLength;
                }
                // Set step
                myStepWriter.Write(myStep);
            }
        }
        /// <summary>
        /// Set embossing pen offset
        /// </summary>
        private void SetZ2EmbossingPenOffset()
        {
            // Only Z2 tools are shifted. Both offsets apply when both Z2 and the embossing pen are
            // on. For example, a Z2 OffsetX of 20 and a pen OffsetX of 5 reduce X by 25.
            if(myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2)
            {
                if (myDocument.Settings.SMC.Z2.On)
                {
                    myStep.X -= myDocument.Settings.SMC.Z2.OffsetX;
                    myStep.Y -= myDocument.Settings.SMC.Z2.OffsetY;
                }
                if (myDocument.Settings.SMC.EmbossingPen.ON)
                {
                    myStep.X -= myDocument.Settings.SMC.EmbossingPen.OffsetX;
                    myStep.Y -= myDocument.Settings.SMC.EmbossingPen.OffsetY;
                }
            }
        }
        #endregion
        #region  I_Step interface

        /// <summary>
        /// Gets count for actual file
        /// </summary>
        public int Maximal
        {
            get
            {
                // Polygon count set in InitParameters. Together with Value it shows progress, for
                // example Value 49 of Maximal 200.
                return myCount;
            }
        }
        /// <summary>
        /// Returns actual index
        /// </summary>
        public int Value
        {
            get
            {
                // Index of the polygon last handled in Create.
                return myCurrent;
            }
        }
        /// <summary>
        /// Index
        /// </summary>
        public int Index
        {
            get
            {
                // Set from the loop counter. After a repetition return it points at the first
                // skipped polygon.
                return myIndex;
            }
        }
        /// <summary>
        /// sets current spindle state
        /// </summary>
        public bool SpindleOn
        {
            get
            {
                // Set to true in Save when the pins report the spindle on for a written step. No
                // code shown here sets it back to false.
                return mySpindle;
            }
        }

        /// <summary>
        /// Save polygon to file
        /// </summary>
        /// <param name="aDown">Down</param>
        private void Save(bool aDown)
        {
            // The clone taken here is what gets written. Relay changes made further down in Save
            // change myStep after the clone, so they appear in the next written step, not this
            // one.
            Step step = (Step)myStep.Clone();

            // Test for software end switch settings extended
            if (myDocument.Settings.Check.DrawingPosition)
            {
                // Limit checks run only with Check.DrawingPosition. X may go C_Tolerance beyond
                // either end. For example, with AxisLength 300, X 300.005 passes and X 300.02
                // throws error 78 with the rounded value.
                if (step.X < 0.0f - C_Tolerance ||
                    step.X - myDocument.Settings.SMC.AxisX.AxisLength > C_Tolerance)
                {
                    throw new CNCException("cncGraF_", 78,
                                           Math.Round(step.X, 3).ToString());
                }
                if (step.Y < 0.0f - C_Tolerance ||
                    step.Y - myDocument.Settings.SMC.AxisY.AxisLength > C_Tolerance)
                {
                    throw new CNCException("cncGraF_", 78,
                                           Math.Round(step.Y, 3).ToString());
                }
                // Z below -C_Tolerance fails. With area monitoring on, Z below MonitoringMin also
                // fails, and that minimum has no tolerance. Both cases raise error 20.
                if (step.Z < 0.0f - C_Tolerance ||
                    (myDocument.Settings.SMC.AxisZ.AreaMonitoring &&
                    step.Z < myDocument.Settings.SMC.AxisZ.MonitoringMin))
                {
                    throw new CNCException("cncGraF_", 20,
                                            Math.Round(step.Z, 3).ToString());
                }
                if (step.Z - C_Tolerance > myDocument.Settings.SMC.AxisZ.AxisLength)
                {
                    throw new CNCException("cncGraF_", 20,
                                            Math.Round(step.Z, 3).ToString());
                }
            }


            // Relay outputs are handled here only when motor level control is off. The embossing
            // pen takes priority. Otherwise RelaysOnForPU keeps the tool relay on for every move,
            // and without it the relay follows aDown.
            if (!mySettings.MotorLevel.On)
            {
                // Set relay from toolbox
                if (myDocument.Settings.SMC.EmbossingPen.ON)
                {
                    // Is embossing pen on
                    SetRelayFromToolboxEmbossingPen(aDown);
                }
                else if (myDocument.Settings.Toolbox.RelaysOnForPU)
                {
                    // PU with relay number
                    SetRelayFromToolbox(true);
                }
                else
                {
                    // PU without relay
                    SetRelayFromToolbox(aDown);
                }
            }

            // The spindle flag is derived from the clone's output bytes.
            if (myDocument.Settings.Pins.IsSpindleOn(step))
            {
                mySpindle = true;
            }

            // Object sequencing and the Z2 spindle handling both see the clone before it is
            // written, and the down flag is passed on.
            myObjectSequencing.ShallSetObjectSequencing(step, aDown);

            // Set step Z2
            myZ2Step.SetZ2Spindle(step);

            // Write step
            myStepWriter.Write(step);
        }

        /// <summary>
        /// Close step file
        /// </summary>
        public void Close()
        {
            // Ends the step file. Any later Create or Save would write to a closed writer.
            myStepWriter.Close();
        }
        #endregion
        #region  Private methods

        /// <summary>
        /// Copy polygon into List
        /// </summary>
        /// <param name="aPolygon"></param>
        private void SavePolygon(Polygon aPolygon)
        {
            // PolygonList keeps growing with every call, across Create runs, and LineIndex on the
            // shared step counts the stored lines.
            myPolygonList.Add(aPolygon.ToByteArray());
            myStep.LineIndex += 1;
        }
        /// <summary>
        /// SetStructure
        /// </summary>
        /// <param name="aStep">Start step</param>
        /// <param name="aPolygonList">Polygon list</param>
        /// <param name="aIndex">Index</param>
        /// <returns>Returns true if aStep is available</returns>
        private bool SetStartStep(Step aStep, PolygonList aPolygonList, int aIndex)
        {
            // Without a start step nothing is written here and false is returned, so Create keeps
            // myUp false.
            if (aStep != null)
            {
                // The caller's step is cloned, so changes made here do not reach the caller's
                // object.
                myStep = (Step)aStep.Clone();
                // The clone starts at the Z axis maximum speed, and Begin2D works on this same
                // Step object and position.
                myStep.Speed = mySettings.SMC.AxisZ.MaximumSpeed;
                // Adapt structure
                Begin2D myBegin2d = new Begin2D(myDocument, myStep, myPosition);

                // Set spindle time
                myBegin2d.SetSpindleTime(myStepWriter, myInitialize.ToolProperty);

                // The start line is written only when pull-up after a pause is allowed. The
                // spindle time is always written first.
                if(!myDocument.Settings.NotPUafterPause)
                {
                    myBegin2d.SetStartLine(myStepWriter, aPolygonList, myInitialize.ToolProperty, aIndex);
                }

                // Set all axis to pull up position
                SetUpAllZZ2();
                // Both Z and A are parked through SetUpAllZZ2 before the polygon loop starts.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Is needed T in files
        /// </summary>
        public int UsePropertiesFromTxx
        {
          get
          {
            // Passed straight through to Initialize, which chooses the tool data.
            return myInitialize.UsePropertiesFromTxx;
          }
          set
          {
            myInitialize.UsePropertiesFromTxx = value;
          }
        }
        /// <summary>
        /// Get and set tool properties
        /// </summary>
        /// <param name="aT">Tool index</param>
        private bool IsActive(int aT)
        {
            // Get tool properties
            ToolProperty myProperty = myInitialize.Tools.GetTool(aT);
            // The tool's Activ flag decides whether its polygons produce steps. Create also
            // requires the polygon's T to match the current tool.
            if (myProperty.Activ)
            {
                // Is active tool
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set tool up before lowering down
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aLines"></param>
        /// <param name="aPolygon"></param>
        private void SetUpBefore(int aIndex, List<byte[]> aLines, Polygon aPolygon)
        { 
            // Positions the tool before a down polygon. In the general case it goes to the
            // previous polygon's point, which is where the segment starts.
            Polygon myDraggingPolygon = null;
            // checking for end polygon after process break
            if (aIndex > 0)
            {
                myDraggingPolygon = new Polygon(aLines[aIndex -1]);  // Go to last X/Y-Point 
                // LineIndex is decremented before SavePolygon increments it again. The previous
                // point is added to PolygonList while the line count stays unchanged.
                if (myStep.LineIndex > 0)
                { 
                    myStep.LineIndex -= 1;
                    SavePolygon(myDraggingPolygon);
                }
                // SetUp with true moves rapidly in XY without changing Z.
                SetUp(myDraggingPolygon, true);
            }
            else
            {
                // For the very first polygon there is no earlier point. A move is written only
                // when the zero position differs from the polygon's XY. The clone is marked up so
                // it is stored as a travel move.
                if (myPosition.X != aPolygon.X || myPosition.Y != aPolygon.Y)
                {
                    myDraggingPolygon = aPolygon.Clone();
                    // Set up for z2
                    myDraggingPolygon.SetUp();
                    SavePolygon(myDraggingPolygon);
                    SetUp(myDraggingPolygon, true);
                }
            }
        }
        /// <summary>
        /// Polygon list
        /// </summary>
        public List<byte[]> PolygonList
        {
            get
            {
                // Returns the live list, not a copy. It holds byte images of all processed and
                // positioning polygons.
                return myPolygonList;
            }
        }

        /// <summary>
        /// Set tool up
        /// </summary>
        /// <param name="aLine">polygon</param>
        /// <param name="aUp">Set up status</param>
        private void SetUp(Polygon aLine, bool aUp)
        {
            // The down flag is copied from the polygon. With aUp true only a rapid XY move is
            // written. Otherwise the tool is lifted first and then moved.
            myStep.Down = aLine.IsDown();

            // Spindle and pump go to their up state, which writes an extra switch step only when
            // byte 0 changes. The relays are then set for an up move.
            if (aUp)
            {
                // Set spindle and pump up
                SetSpindlePump(GetSpindle());

                // Set relay from toolbox
                if (!mySettings.MotorLevel.On)
                {
                    if (myDocument.Settings.SMC.EmbossingPen.ON)
                    {
                        // Is embossing pen on
                        SetRelayFromToolboxEmbossingPen(false);
                    }
                    else
                    {
                        // Is new task
                        SetRelayFromToolbox(myDocument.Settings.Toolbox.RelaysOnForPU);
                    }
                }

                // File coordinates are converted to mm with the selected XY factors, and the
                // Z2/pen offset is then subtracted.
                myStep.X = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                                  myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().X, aLine.X);
                myStep.Y = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                                  myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, aLine.Y);
                SetZ2EmbossingPenOffset();
                // A rapid XY move at the current height, with no dwell.
                myStep.Wait = 0;
                myStep.Speed = mySettings.SMC.MaximumSpeedXY;
                Save(false);
            }
            else
            {
                // Set spindle and pump up
                SetSpindlePump(GetSpindle());

                // Set relay from toolbox
                if (!mySettings.MotorLevel.On)
                {
                    if (myDocument.Settings.SMC.EmbossingPen.ON)
                    {
                        // Is embossing pen on
                        SetRelayFromToolboxEmbossingPen(false);
                    }
                    else
                    {
                        // Is new task
                        SetRelayFromToolbox(myDocument.Settings.Toolbox.RelaysOnForPU);
                    }
                }
                // Wait time for PU at this gcode command
                if (myDocument.Settings.FileType.HpglProperties.TimePostToolHigher > 0)
                {
                    // An optional dwell before lifting is written as a step with speed 0 and the
                    // configured wait.
                    myStep.Speed = 0;
                    myStep.Wait = myDocument.Settings.FileType.HpglProperties.TimePostToolHigher;
                    Save(false);
                }

                // With Z2 on, each shaft the tool uses lifts to Hill above its zero. A for Z2, Z
                // for the pen, and both for Both. Without Z2 only Z lifts. For example, zero Z 10
                // and Hill 5 give Z 15.
                if(myDocument.Settings.SMC.Z2.On)
                {
                    if(myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2 ||
                        myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                    {
                        myStep.A = myPosition.A + mySettings.SMC.HeightSensor.Hill;
                    }
                    if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen ||
                        myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                    {
                        myStep.Z = myPosition.Z + mySettings.SMC.HeightSensor.Hill;
                    } 
                }
                else
                {
                    myStep.Z = myPosition.Z + mySettings.SMC.HeightSensor.Hill;
                }
                
                myStep.Wait = 0;
                // The lift is written at the tool's pulling-out speed. After that, a separate step
                // moves in XY at maximum speed at the lifted height.
                myStep.Speed = myInitialize.ToolProperty.SpeedOfPullingOutTheTool;
                Save(false);
                myStep.X = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                                      myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().X, aLine.X);
                myStep.Y = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                                      myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, aLine.Y);
                SetZ2EmbossingPenOffset();
                myStep.Speed = mySettings.SMC.MaximumSpeedXY;
                Save(false);
            }
        }
        /// <summary>
        /// Sets spindle pump state
        /// </summary>
        /// <param name="aSwitch"></param>
        private void SetSpindlePump(byte aSwitch)
        {
            // A switch step with the settle wait is written only when byte 0 actually changes. The
            // whole byte is replaced by aSwitch.
            if (myStep.OutBytes[0] != aSwitch)
            {
                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                myStep.OutBytes[0] = aSwitch;
                Save(false);
            }
            // Set motor
            if (mySettings.MotorLevel.On)
            {
                // With motor level control on, the output byte is also set from the tool's number
                // of revolutions, whether or not a switch step was written.
                mySettings.MotorLevel.SetMotorLevelOutByte(myStep, myInitialize.ToolProperty.NumberOfRevolutions);
            }
        }
        /// <summary>
        /// Get spindle 
        /// </summary>
        /// <returns></returns>
        private byte GetSpindle()
        {
            // Pin numbers map to output bits: 1→1, 2→2, 3→8, 4→16, and unknown→1. With
            // PumpAlwaysOn, the up state also keeps the pump bit set.
            if (mySettings.FileType.HpglProperties.PumpAlwaysOn)
            {
                // Returns spindle and pump
                return GetSpindleAndPump();
            }
            switch (myDocument.Settings.Pins.GetSpindle())
            {
                case 1:
                    return (byte)1;
                case 2:
                    return (byte)2;
                case 3:
                    return (byte)8;
                case 4:
                    return (byte)16;
                default:
                    return (byte)1;
            }
        }
        /// <summary>
        /// Get pump 
        /// </summary>
        /// <returns></returns>
        private byte GetPump()
        {
            // Uses the same pin-to-bit mapping as the spindle, but an unknown pin gives 2.
            switch (myDocument.Settings.Pins.GetPump())
            {
                case 1:
                    return (byte)1;
                case 2:
                    return (byte)2;
                case 3:
                    return (byte)8;
                case 4:
                    return (byte)16;
                default:
                    return (byte)2;
            }

        }
        /// <summary>
        /// Get spindle and pump 
        /// </summary>
        /// <returns></returns>
        private byte GetSpindleAndPump()
        {
            // When the pins differ, the pump bit and the spindle bit are added. For example, pump
            // pin 3 (8) and spindle pin 1 (1) give 9. When the pins are the same, only the spindle
            // bit is returned.
            if (myDocument.Settings.Pins.Spindle != myDocument.Settings.Pins.Pump)
            {
                // The spezified spindle and pump pin are different
                // First set spindle part
                byte myBytePump = 2;
                switch(myDocument.Settings.Pins.GetPump())
                {
                    case 1:
                        myBytePump = (byte)1;break;
                    case 3:
                        myBytePump = (byte)8;break;
                    case 4:
                        myBytePump = (byte)16;break;
                }

                switch (myDocument.Settings.Pins.GetSpindle())
                {
                    case 2:
                        return (byte)(myBytePump + 2);
                    case 3:
                        return (byte)(myBytePump + 8);
                    case 4:
                        return (byte)(myBytePump + 16);
                    default:
                        return (byte)(myBytePump + 1);
                }
            }
            switch (myDocument.Settings.Pins.GetSpindle())
            {
                case 1:
                    return (byte)1;
                case 2:
                    return (byte)2;
                case 3:
                    return (byte)8;
                case 4:
                    return (byte)16;
                default:
                    return (byte)1;
            }

        }

        /// <summary>
        /// Sets relay on embossing pen for drill and milling tool
        /// </summary>
        /// <param name="aOn"></param>
        private void SetRelayFromToolboxEmbossingPen(bool aOn)
        {
            // relay on for new tool
            if (aOn && myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2)
            {
                // Switches the embossing pen relay on only for Z2 tools when aOn is true. Each bit
                // is added only if it is not already set, so a repeated call does not change the
                // byte. Relays 3 and 4 use byte 0 bits 8 and 16, and relays 5 to 8 use byte 1 bits
                // 16 to 128.
                switch (myDocument.Settings.SMC.EmbossingPen.RelayEmbossingPen)
                {
                    case 3:
                        if (!ControlByte.IsOne(8, myStep.OutBytes[0]))
                        {
                            myStep.SetRelay3(true);
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 4:
                        if (!ControlByte.IsOne(16, myStep.OutBytes[0]))
                        {
                            myStep.SetRelay4(true);
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 5:
                        if (!ControlByte.IsOne(16, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 16;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 6:
                        if (!ControlByte.IsOne(32, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 32;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 7:
                        if (!ControlByte.IsOne(64, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 64;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 8:
                        if (!ControlByte.IsOne(128, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 128;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                }
            }
            else
            {
                // Every other case switches the relay off, clearing each bit only when it is set.
                // A changed relay also sets the settle wait on the shared step.
                switch (myDocument.Settings.SMC.EmbossingPen.RelayEmbossingPen)
                {
                    case 3:
                        if (ControlByte.IsOne(8, myStep.OutBytes[0]))
                        {
                            myStep.SetRelay3(false);
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 4:
                        if (ControlByte.IsOne(16, myStep.OutBytes[0]))
                        {
                            myStep.SetRelay4(false);
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 5:
                        if (ControlByte.IsOne(16, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 16;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 6:
                        if (ControlByte.IsOne(32, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 32;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 7:
                        if (ControlByte.IsOne(64, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 64;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 8:
                        if (ControlByte.IsOne(128, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 128;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                }                
            }
        }
        /// <summary>
        /// Set relay from toolbox if necessary
        /// </summary>
        /// <param name="aOn">aller is on</param>
        private void SetRelayFromToolbox(bool aOn)
        {
            // Does nothing when toolbox relays are disabled. Otherwise it switches the current
            // tool's relay according to aOn.
            if (!myDocument.Settings.Toolbox.RelaysOn)
            {
                // Relays off
                return;
            }
            // relay on for new tool
            if (myInitialize.ToolProperty.Relay != 0 && aOn)
            {
                // Relays 3 and 4 are set without checking their current state, so the wait is
                // applied on every call. Relays 5 to 8 change and wait only when their bit
                // differs.
                switch (myInitialize.ToolProperty.Relay)
                {
                    case 3:
                        // relay 3
                        myStep.SetRelay3(true);
                        myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        break;
                    case 4:
                        // relay 4
                        myStep.SetRelay4(true);
                        myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        break;
                    case 5:
                        if (!ControlByte.IsOne(16,myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 16;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 6:
                        if (!ControlByte.IsOne(32, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 32;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 7:
                        if (!ControlByte.IsOne(64, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 64;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 8:
                        if (!ControlByte.IsOne(128, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] += 128;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                }
            }
            else
            {
                // A tool without a relay also lands here. Relay number 0 matches no case, so
                // nothing changes.
                switch (myInitialize.ToolProperty.Relay)
                {
                    case 3:
                        // relay 3
                        myStep.SetRelay3(false);
                        myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        break;
                    case 4:
                        // relay 4
                        myStep.SetRelay4(false);
                        myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        break;
                    case 5:
                        if (ControlByte.IsOne(16, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 16;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 6:
                        if (ControlByte.IsOne(32, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 32;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 7:
                        if (ControlByte.IsOne(64, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 64;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }
                        break;
                    case 8:
                        if (ControlByte.IsOne(128, myStep.OutBytes[1]))
                        {
                            myStep.OutBytes[1] -= 128;
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                        }

                        break;
                }
            }
        }
        /// <summary>
        /// Set tool down
        /// </summary>
        /// <param name="aLine">polygon</param>
        /// <param name="aUp">Set up status</param>
        private void SetDown(Polygon aLine, bool aUp)
        {
            // With aUp true the tool is lowered from its lifted height. It approaches above the
            // work, plunges to depth and optionally dwells. Then, while drawing, it moves in XY.
            // With aUp false only that XY move is written.
            myStep.Down = true;
            if (aUp)
            {
                // Unless the pump must start after lowering, spindle and pump switch on before the
                // descent. If the spindle bit is off, the pump state is written first, so the pump
                // runs during the spindle switch delay.
                if (!mySettings.FileType.HpglProperties.PumpOnAfterPD || mySettings.FileType.HpglProperties.PumpAlwaysOn)
                {
                    // Don't switch PU on new tool
                    if (!ControlByte.IsOne(GetSpindle(), myStep.OutBytes[0]))
                    {
                        // sets pump time first cause spindle is off
                        SetSpindlePump(GetPump());
                    }
                    // Set spindle and pump down
                    SetSpindlePump(GetSpindleAndPump());
                }

                // Set relay from toolbox
                if (!mySettings.MotorLevel.On)
                {
                    if(myDocument.Settings.SMC.EmbossingPen.ON)
                    {
                        // Is embossing pen on
                        SetRelayFromToolboxEmbossingPen(true);
                    }
                    else
                    {
                        // An relay can be switched off before
                        SetRelayFromToolbox(false);
                    }
                }
                        
                
                myStep.Wait = 0;
                // When HillDistanceLength is positive and smaller than Hill, the tool first goes
                // fast to that height above zero. For example, zero 10 and a distance of 2 give Z
                // 12. Otherwise it goes fast straight to zero.
                if (mySettings.SMC.HeightSensor.HillDistanceLength > 0.0f
                    && mySettings.SMC.HeightSensor.HillDistanceLength < mySettings.SMC.HeightSensor.Hill)
                {
                    // Is length for slowing distance area is enabled and less as distance area
                    if (myDocument.Settings.SMC.Z2.On)
                    {
                        if(myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2 ||
                            myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                        {
                            myStep.A = myPosition.A + mySettings.SMC.HeightSensor.HillDistanceLength;
                        }
                        if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen ||
                            myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                        {
                            myStep.Z = myPosition.Z + mySettings.SMC.HeightSensor.HillDistanceLength;
                        }
                    }
                    else
                    {
                        myStep.Z = myPosition.Z + mySettings.SMC.HeightSensor.HillDistanceLength;
                    }
                }
                else if (myDocument.Settings.SMC.Z2.On)
                {
                    if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2 ||
                        myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                    {
                        myStep.A = myPosition.A;
                    }
                    if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen ||
                        myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                    {
                        myStep.Z = myPosition.Z;
                    }
                }
                else
                {
                    myStep.Z = myPosition.Z;
                }
                myStep.Speed = mySettings.SMC.AxisZ.MaximumSpeed;

                Save(false);
                // The slower second stage covers only the remaining approach distance, from the
                // approach height down to zero at the working Z speed.
                if (mySettings.SMC.HeightSensor.HillDistanceLength > 0.0f
                    && mySettings.SMC.HeightSensor.HillDistanceLength < mySettings.SMC.HeightSensor.Hill)
                {   // Hill distance in Z bytes
                    if (myDocument.Settings.SMC.Z2.On)
                    {
                        if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2 ||
                            myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                        {
                            myStep.A = myPosition.A;
                        }
                        if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen ||
                            myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                        {
                            myStep.Z = myPosition.Z;
                        }
                    }
                    else
                    {
                        myStep.Z = myPosition.Z;
                    }

                    myStep.Speed = myInitialize.ToolProperty.WorkingSpeedZ;
                    Save(false);
                }
                // In PumpOnAfterPD mode, spindle and pump switch on only after the approach,
                // before the plunge.
                if (mySettings.FileType.HpglProperties.PumpOnAfterPD && !mySettings.FileType.HpglProperties.PumpAlwaysOn)
                {
                    // sets pump time first cause spindle is off
                    if (!ControlByte.IsOne(GetSpindle(), myStep.OutBytes[0]))
                    {
                        SetSpindlePump(GetPump());
                    }
                    // Set spindle and pump down
                    SetSpindlePump(GetSpindleAndPump());
                }
                // The plunge goes below zero by the tool depth plus the extra Depth, on the same
                // shaft selection as the lift, at the working Z speed.
                if (myDocument.Settings.SMC.Z2.On)
                {
                    if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2 ||
                        myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                    {
                        myStep.A = myPosition.A - myInitialize.ToolProperty.Depth - myDepth;
                    }
                    if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.EmbossingPen ||
                        myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both)
                    {
                        myStep.Z = myPosition.Z - myInitialize.ToolProperty.Depth - myDepth;
                    }
                }
                else
                {
                    myStep.Z = myPosition.Z - myInitialize.ToolProperty.Depth - myDepth;
                }

                myStep.Speed = myInitialize.ToolProperty.WorkingSpeedZ;
                myStep.Wait = 0;

                Save(true);
                // An optional dwell after lowering is written as a speed-0 step that is still
                // marked down.
                if (mySettings.FileType.HpglProperties.TimePostToolLowering > 0)
                {
                    myStep.Speed = 0;
                    myStep.Wait = mySettings.FileType.HpglProperties.TimePostToolLowering;
                    Save(true);
                }
            }

            // The XY move to the polygon point at working speed is written only when drawing is
            // enabled.
            if (myDraw)
            {
                myStep.X = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                                    myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().X, aLine.X);
                myStep.Y = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                                  myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, aLine.Y);
                SetZ2EmbossingPenOffset();
                myStep.Speed = myInitialize.ToolProperty.WorkingSpeedXY;
                myStep.Wait = 0;
                Save(true);
            }
        }

        #endregion
    }
}
