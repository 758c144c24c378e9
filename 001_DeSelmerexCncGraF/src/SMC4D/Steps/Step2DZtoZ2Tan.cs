/*
 * Turns the polygons of one tool into machine steps written to cnc.$$$ in the document's current
 * directory, for 2D jobs that can use a second Z axis. The constructor fixes the zero position and
 * opens the writer. Create then walks the polygon list and, for each pen-down or pen-up polygon of
 * the selected active tool, calls SetDown or SetUp. These emit moves, switch changes and waits
 * through Save, which checks axis limits, merges live output bits and writes a copy of the step.
 * myStep is the shared running state: every helper edits its fields and Save writes them, so each
 * step inherits the speed, outputs and coordinates left by earlier ones. Close closes the writer
 * when the caller is done.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.CncGraF.SMC4D.Steps.General;
using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.CncGraF.SMC4D.Steps {
    public class Step2DZtoZ2Tan : StepBase, I_Steps {
        /// <summary>
        /// Slack allowed below zero in Save's limit checks; X = -0.005 passes, while X = -0.02
        /// throws error 78.
        /// </summary>
        const float C_Tolerance = 0.01f;
        Position myPosition;
        StepWriter myStepWriter;
        Initialize myInitialize;
        /// <summary>
        /// The running step that all helpers edit; Save writes a clone of it, and the clone is what
        /// later adjustments touch.
        /// </summary>
        Step myStep = new Step();
        Z2Step myZ2Step;
        bool mySpindle;
        ObjectSequencing2D myObjectSequencing;
        /// <summary>
        /// Which Z axis the last SetUpForZ2Embossing call wrote for (1 or 2). It starts at -1, so
        /// the first call always takes the branch for an axis change.
        /// </summary>
        int myLastZ2 = -1;
        /// <summary>
        /// Byte images of the polygons this run processed, in order, filled by SavePolygon and
        /// handed out through PolygonList.
        /// </summary>
        List<byte[]> myPolygonList = new List<byte[]>();
        LineNumber myLineNumber;
        /// <summary>
        /// Extra depth added below the tool's own depth on every plunge in SetDown.
        /// </summary>
        float myDepth = 0;
        bool myAbort = false;
        int myCount = 0;
        /// <summary>
        /// Index of the last polygon visited, reported as progress through Value against Maximal.
        /// </summary>
        int myCurrent = 0;
        int myIndex = 0;
        public Step2DZtoZ2Tan(
            CncGraFApp aParent,
            double aZeroZ,
            De.Selmerex.CncGraF.SMC4D.Mill.Repeat aRepeat) {
            myDocument = aParent.Document;
            mySettings = myDocument.Settings;
            myLineNumber = new LineNumber(aParent);
            // Work zero from the editor. Its Z is replaced by the caller's zero Z unless
            // NotPUafterPause is set, in which case the stored zero Z stays.
            myPosition = myDocument.CncEditor.Edit.Positions.GetZero();
            if (!myDocument.Settings.NotPUafterPause) {
                myPosition.Z = aZeroZ;
            }

            // Lift height for tangential moves: zero Z plus the hill height, the same height SetUp
            // raises to between cuts. Example: zero Z 10 and hill 3 give 13.
            mySettings.SMC.Tangential.UpZ =
                myPosition.Z + mySettings.SMC.HeightSensor.Hill;

            myStepWriter = new StepWriter(myDocument.CurrentDirectory + "\\cnc.$$$");
            myInitialize = new Initialize(myDocument);
            myObjectSequencing = new ObjectSequencing2D(myDocument, aRepeat, myStepWriter, myPosition);
        }
        public float Depth {
            get {
                return myDepth;
            }
            set {
                myDepth = value;
            }
        }
        public bool Abort {
            get {
                return myAbort;
            }
            set {
                myAbort = value;
            }
        }
        public bool IsLineNumber {
            get {
                return myLineNumber.IsLineNumber();
            }
        }
        /// <summary>
        /// Returns false when IsStart rejects the list or when Abort is set. Otherwise it returns
        /// true. With a repetition file type it also returns true early, without the final lift, at
        /// the first polygon of another or inactive tool after this tool's polygons have begun.
        /// </summary>
        public bool Create(Step aStep, bool aDraw, int aTxx, int aIndex, int aRepeat) {
            Access myAccess = new Access(myDocument);
            Polygon myOldPolygon = null;
            // myUp is true only until the first handled polygon. myFirstUp is armed again by each
            // foreign polygon, so the next own down polygon first travels there through
            // SetUpBefore.
            bool myUp = true;
            bool myFirstUp = true;
            // Passed to SetDown as its plunge flag: true after an up polygon, so the next down
            // lowers Z first; false after a down, so consecutive downs only move in XY.
            bool myNoSave = true;
            bool myFindJob = false;

            myIndex = aIndex;
            try {
                PolygonList myPolygonList = myInitialize.InitData(aDraw, aTxx);
                myPolygonList.SetID();
                if (!IsStart(myPolygonList, aTxx)) {
                    return false;
                }
                SetStartStep(aStep, myPolygonList, aIndex);

                // Resuming without a pen-up after a pause: there is no initial travel and no
                // plunge, so the first down polygon cuts on at the current height.
                if (myDocument.Settings.NotPUafterPause) {
                    myNoSave = false;
                    myUp = myFirstUp = false;
                }
                // Must run before myObjectSequencing.Init, which receives the Z2Step created here.
                InitParameters(myAccess, myPolygonList, aRepeat);
                myLineNumber.Reset();
                myObjectSequencing.Init(myInitialize.ToolProperty, myZ2Step, aDraw);
                myInitialize.SetProperties(aDraw);
                // Access turns the requested index and the tool number into the first index the
                // loop visits.
                myIndex = myAccess.GetStart(myPolygonList, myIndex, myInitialize.ToolProperty.T);
                while (myIndex < myAccess.GetSize(myPolygonList)) {
                    Polygon myPolygon = myAccess.GetPolygon(myPolygonList, myIndex);
                    myLineNumber.Check(myPolygon);
                    // Only polygons whose tool matches the selected tool and is marked active
                    // produce steps. All others just advance the index.
                    if (myInitialize.ToolProperty.T == myPolygon.T && IsActive(myPolygon.T)) {
                        myStep.Index = myIndex;
                        myStep.ID = myPolygon.ID;
                        myFindJob = true;
                        // MOT7 is set for every handled polygon: 9 for a Z2 tool, 0 otherwise.
                        if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2)
                            myStep.MOT7 = (byte)9;
                        else
                            myStep.MOT7 = (byte)0;
                        if (myPolygon.IsDown()) {
                            // A travel to the cut start is needed on the first down polygon of a
                            // run, or right after another tool's polygons.
                            if (myUp || myFirstUp) {
                                SetUpBefore(myIndex, myPolygonList.List, myPolygon);
                                myFirstUp = false;
                            }
                        }
                        if (myPolygon.IsDown()) {
                            SetDown(myPolygon, myNoSave);
                            myNoSave = false;
                        } else {
                            SetUp(myPolygon, myUp);
                            myNoSave = true;
                        }
                        SavePolygon(myPolygon);
                        myUp = false;
                        myOldPolygon = myPolygon;
                    } else {
                        myFirstUp = true;
                        if (myFindJob && myDocument.Settings.Job.IsRepetition(myDocument.FileType)) {
                            return true;
                        }
                    }
                    myCurrent = myIndex;
                    if (myAbort)
                        return false;
                    ++myIndex;
                }
                // Final lift from the last written polygon plus the Z/Z2 reset. This happens only
                // if at least one polygon of this tool was handled.
                if (myOldPolygon != null) {
                    SetUp(myOldPolygon, myUp);
                    SetUpAllZZ2();
                }
            }
            catch (CNCException myException) {
                // Rethrows CNC errors, such as the limit errors from Save, to the caller; other
                // exceptions are not caught here.
                throw myException;
            }
            return true;
        }
        /// <summary>
        /// Fixes the polygon count for progress and the repeat number, builds the Z2Step for the
        /// current tool, then writes the opening lift step.
        /// </summary>
        private void InitParameters(Access aAccess, PolygonList aPolygonList, int aRepeat) {
            myCount = aAccess.GetSize(aPolygonList);
            myStep.Repeat = aRepeat;
            myZ2Step = new Z2Step(myDocument, myInitialize.ToolProperty);
            SetUpForZ2Embossing();
        }
        /// <summary>
        /// Writes one step at full Z axis length. The MOT7 value depends on the tool type and on
        /// whether the previous call used the same axis. For a Z2 tool it is 0 after a change and 9
        /// otherwise; for other tools it is 9 after a change and 0 otherwise. myLastZ2 then records
        /// the axis used.
        /// </summary>
        private void SetUpForZ2Embossing() {
            if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2) {
                if (myLastZ2 != 2) {
                    myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                    myStep.MOT7 = (byte)0;
                }
                else {
                    myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                    myStep.MOT7 = (byte)9;
                }

                myStepWriter.Write(myStep);
                myLastZ2 = 2;
            }
            else {
                if (myLastZ2 != 1) {
                    myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                    myStep.MOT7 = (byte)9;
                }
                else {
                    myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                    myStep.MOT7 = (byte)0;
                }

                myStepWriter.Write(myStep);
                myLastZ2 = 1;
            }
        }
        /// <summary>
        /// Writes two steps at full Z axis length, with MOT7 9 then 0 for a Z2 tool and 0 then 9
        /// otherwise, so both MOT7 settings get a lifted step.
        /// </summary>
        private void SetUpAllZZ2() {
            if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2) {
                myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                myStep.MOT7 = (byte)9;
                myStepWriter.Write(myStep);
                myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                myStep.MOT7 = (byte)0;
                myStepWriter.Write(myStep);
            }
            else {
                myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                myStep.MOT7 = (byte)0;
                myStepWriter.Write(myStep);
                myStep.Z = myDocument.Settings.SMC.AxisZ.AxisLength;
                myStep.MOT7 = (byte)9;
                myStepWriter.Write(myStep);
            }
        }
        public int Maximal {
            get {
                return myCount;
            }
        }
        public int Value {
            get {
                return myCurrent;
            }
        }
        public int Index {
            get {
                return myIndex;
            }
        }
        public bool SpindleOn {
            get {
                return mySpindle;
            }
        }
        /// <summary>
        /// Every written step passes through here, so limit checks and output-bit merging apply to
        /// all moves, switch steps and waits alike.
        /// </summary>
        void Save(bool aDown) {
            Step myLocalStep = (Step)myStep.Clone();
            // Limit checks run only when DrawingPosition checking is on. X and Y must lie within
            // -0.01 and axis length + 0.01, otherwise error 78 is raised with the value rounded to
            // 3 places.
            if (myDocument.Settings.Check.DrawingPosition) {
                if (myLocalStep.X < -C_Tolerance || myLocalStep.X - myDocument.Settings.SMC.AxisX.AxisLength > 0.01f)
                    throw new CNCException(
                        "cncGraF_",
                        78,
                        Math.Round(myLocalStep.X, 3).ToString());
                if (myLocalStep.Y < -C_Tolerance || myLocalStep.Y - myDocument.Settings.SMC.AxisY.AxisLength > 0.01f)
                    throw new CNCException(
                        "cncGraF_",
                        78,
                        Math.Round(myLocalStep.Y, 3).ToString());
                // Z uses error 20 both below -0.01 and, when area monitoring is on, below
                // MonitoringMin. Above axis length + 0.01 it also raises 20.
                if (myLocalStep.Z < -C_Tolerance ||
                    (myDocument.Settings.SMC.AxisZ.AreaMonitoring &&
                    (myLocalStep.Z < myDocument.Settings.SMC.AxisZ.MonitoringMin)))
                    throw new CNCException(
                        "cncGraF_",
                        20,
                        Math.Round(myLocalStep.Z, 3).ToString());
                if (myLocalStep.Z - C_Tolerance > myDocument.Settings.SMC.AxisZ.AxisLength)
                    throw new CNCException(
                        "cncGraF_",
                        20,
                        Math.Round(myLocalStep.Z, 3).ToString());
            }
            // Motorlevel neu laden, falls Mot 5-8 gesetzt ist.
            if (ControlByte.IsOne(1 << 3, myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte) &&
                    !ControlByte.IsOne(1 << 3, myLocalStep.OutBytes[0]))
            {
                // The bit is added only when it is clear, so the addition acts as a bitwise OR;
                // adding a bit already set would carry into the next bit.
                myLocalStep.OutBytes[0] += 1 << 3;
            }
            if (ControlByte.IsOne(1 << 4, myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte) &&
                    !ControlByte.IsOne(1 << 4, myLocalStep.OutBytes[0]))
            {
                myLocalStep.OutBytes[0] += 1 << 4;
            }
            // SpindleOn merkt sich nur einmalig, dass die Spindel angeschaltet wurde.
            // Hier wird es nicht benötigt, da immer ein Signal ausgeschickt wird.
            if (ControlByte.IsOne(myLocalStep.OutBytes[0], myDocument.Settings.Pins.Spindle))
            {
                mySpindle = true;
            }
            // Object sequencing and then Z2Step may still change the step before it is written, so
            // the spindle flag above reflects the byte before these changes.
            myObjectSequencing.ShallSetObjectSequencing(myLocalStep, aDown);
            myZ2Step.SetZ2Spindle(myLocalStep);
            myStepWriter.Write(myLocalStep);
        }
        public void Close() {
            myStepWriter.Close();
        }
        /// <summary>
        /// LineIndex counts saved polygons, so it tracks how many entries myPolygonList has gained.
        /// </summary>
        void SavePolygon(Polygon aPolygon) {
            myPolygonList.Add(aPolygon.ToByteArray());
            ++myStep.LineIndex;
        }
        /// <summary>
        /// Only when a start step is given: it copies that step, sets Z speed and spindle time,
        /// writes a start line unless resuming without a pen-up, and ends with the two-step Z/Z2
        /// lift.
        /// </summary>
        void SetStartStep(Step aStep, PolygonList aPolygonList, int aIndex) {
            if (aStep != null) {
                myStep = (Step)aStep.Clone();
                myStep.Speed = mySettings.SMC.AxisZ.MaximumSpeed;
                Begin2D myBegin2D = new Begin2D(myDocument, myStep, myPosition);
                if (!myDocument.Settings.NotPUafterPause) {
                    myBegin2D.SetStartLine(myStepWriter, aPolygonList, myInitialize.ToolProperty, aIndex);
                }
                myBegin2D.SetSpindleTime(myStepWriter, myInitialize.ToolProperty);
                SetUpAllZZ2();
            }
        }
        public int UsePropertiesFromTxx {
            get {
                return myInitialize.UsePropertiesFromTxx;
            }
            set {
                myInitialize.UsePropertiesFromTxx = value;
            }
        }
        /// <summary>
        /// Looks the tool up in the tool table; inactive tools are skipped by Create.
        /// </summary>
        bool IsActive(int aT) {
            ToolProperty myToolProperty = myInitialize.Tools.GetTool(aT);
            if (myToolProperty.Activ) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Travel to the start of a cut. When the polygon is not the first in the list, it lifts
        /// and moves to the previous line's end point. LineIndex is lowered first when positive, so
        /// re-adding that line through SavePolygon leaves the count unchanged. At index 0 an up
        /// copy of the polygon is added only if its XY differs from the zero XY.
        /// </summary>
        void SetUpBefore(int aIndex, List<byte[]> aLines, Polygon aPolygon) {
            Polygon myPolygon = null;
            if (aIndex > 0) {
                myPolygon = new Polygon(aLines[aIndex - 1]);
                if (myStep.LineIndex > 0) {
                    --myStep.LineIndex;
                    SavePolygon(myPolygon);
                }
                SetUp(myPolygon, true);
                return;
            }
            if (myPosition.X != aPolygon.X || myPosition.Y != aPolygon.Y) {
                myPolygon = aPolygon.Clone();
                myPolygon.SetUp();
                SavePolygon(myPolygon);
                SetUp(myPolygon, true);
            }
        }
        public List<byte[]> PolygonList {
            get {
                return myPolygonList;
            }
        }
        /// <summary>
        /// Also sets Down from the line. With aUp true it travels straight to the point at maximum
        /// XY speed without changing Z. Otherwise it waits the optional post-lift time, raises Z to
        /// zero Z plus hill at the tool's pull-out speed, then travels. Example: zero Z 5 and hill
        /// 3 lift to 8 before the XY move.
        /// </summary>
        void SetUp(Polygon aLine, bool aUp) {
            myStep.Down = aLine.IsDown();
            if (aUp) {
                // Setting the switch byte to the spindle pin alone drops other pins such as the
                // pump, unless SetSwitch keeps the pump on for PumpAlwaysOn.
                SetSwitch(this.myDocument.Settings.Pins.Spindle);
                if (!mySettings.MotorLevel.On)
                    SetRelayFromToolbox(false);
                myStep.X = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                    myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().X, aLine.X);
                myStep.Y = myDocument.CncEditor.Calculation.GetNumberFromFileToMM(myDocument.CncEditor.Settings.Unit,
                    myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, aLine.Y);
                SetZ2EmbossingPenOffset();
                myStep.Wait = 0;
                myStep.Speed = mySettings.SMC.MaximumSpeedXY;
                Save(false);
            }
            else {
                SetSwitch(this.myDocument.Settings.Pins.Spindle);
                if (!mySettings.MotorLevel.On)
                    SetRelayFromToolbox(false);

                // Time Post tool higher
                if (myDocument.Settings.FileType.HpglProperties.TimePostToolHigher > 0) {
                    myStep.Speed = 0;
                    myStep.Wait = myDocument.Settings.FileType.HpglProperties.TimePostToolHigher;
                    Save(false);
                }

                myStep.Z = myPosition.Z + mySettings.SMC.HeightSensor.Hill;
                myStep.Wait = 0;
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
        /// For a Z2 tool the Z2 head's offset is subtracted, so that head rather than the main one
        /// lands on the drawn point. Example: X 100 with OffsetX 20 becomes 80.
        /// </summary>
        void SetZ2EmbossingPenOffset() {
            if (myInitialize.ToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2) {
                myStep.X = myStep.X - myDocument.Settings.SMC.Z2.OffsetX;
                myStep.Y = myStep.Y - myDocument.Settings.SMC.Z2.OffsetY;
            }
        }
        /// <summary>
        /// Acts only when the byte differs from the current out byte. With PumpAlwaysOn, a change
        /// that would clear a set pump bit keeps the pump if the spindle also changes. If only the
        /// pump would change, no step is written and only the motor level is refreshed. Otherwise
        /// it writes a switch step with the after-switch wait.
        /// </summary>
        void SetSwitch(byte aSwitch) {
            if (myStep.OutBytes[0] != aSwitch) {
                if ((myDocument.Settings.FileType.HpglProperties.PumpAlwaysOn) &&
                        (!ControlByte.IsOne(myDocument.Settings.Pins.Pump, aSwitch)) &&
                        (ControlByte.IsOne(myDocument.Settings.Pins.Pump, aSwitch) !=
                        ControlByte.IsOne(myDocument.Settings.Pins.Pump, myStep.OutBytes[0]))) {
                    if (ControlByte.IsOne(myDocument.Settings.Pins.Spindle, aSwitch) !=
                            ControlByte.IsOne(myDocument.Settings.Pins.Spindle, myStep.OutBytes[0]))
                        aSwitch += myDocument.Settings.Pins.Pump;
                    else {
                        if (mySettings.MotorLevel.On) {
                            mySettings.MotorLevel.SetMotorLevelOutByte(myStep, myInitialize.ToolProperty.NumberOfRevolutions);
                        }
                        return;
                    }
                }
                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                myStep.OutBytes[0] = aSwitch;
                if (mySettings.MotorLevel.On) {
                    mySettings.MotorLevel.SetMotorLevelOutByte(myStep, myInitialize.ToolProperty.NumberOfRevolutions);
                }
                Save(false);
            }
        }
        /// <summary>
        /// For aOn with relay 3 to 8 it only sets fields and does not save, so the change goes out
        /// with the next saved step. Relays 5 to 8 map to bits 4 to 7 of out byte 1. With aOn
        /// false, or relay 0 even when aOn is true, it clears bits 3 and 4 of byte 0 and the upper
        /// four bits of byte 1. It then saves a step with the switch wait, but only if any of those
        /// bits was set.
        /// </summary>
        void SetRelayFromToolbox(bool aOn) {
            if (myInitialize.ToolProperty.Relay != 0) {
                if (aOn) {
                    switch (myInitialize.ToolProperty.Relay) {
                        case 3:
                            myStep.SetRelay3(true);
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                            break;
                        case 4:
                            myStep.SetRelay4(true);
                            myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                            break;
                        case 5:
                            if (!ControlByte.IsOne(1 << 4, myStep.OutBytes[1])) {
                                myStep.OutBytes[1] += 1 << 4;
                                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                            }
                            break;
                        case 6:
                            if (!ControlByte.IsOne(1 << 5, myStep.OutBytes[1])) {
                                myStep.OutBytes[1] += 1 << 5;
                                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                            }
                            break;
                        case 7:
                            if (!ControlByte.IsOne(1 << 6, myStep.OutBytes[1])) {
                                myStep.OutBytes[1] += 1 << 6;
                                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                            }
                            break;
                        case 8:
                            if (!ControlByte.IsOne(1 << 7, myStep.OutBytes[1])) {
                                myStep.OutBytes[1] += 1 << 7;
                                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                            }
                            break;
                        default:
                            break;
                    }
                    return;
                }
            }
            if (ControlByte.IsOne(1 << 3, myStep.OutBytes[0]) ||
                    ControlByte.IsOne(1 << 4, myStep.OutBytes[0]) ||
                    myStep.OutBytes[1] != 0) {
                myStep.OutBytes[0] = ControlByte.Reset(1 << 3, myStep.OutBytes[0]);
                myStep.OutBytes[0] = ControlByte.Reset(1 << 4, myStep.OutBytes[0]);
                myStep.OutBytes[1] = ControlByte.Reset(0XF0, myStep.OutBytes[1]);
                myStep.Wait = myDocument.Settings.SMC.WaitAfterSwitch;
                Save(false);
            }
        }
        /// <summary>
        /// With aUp true it switches the outputs, lowers to zero Z at maximum Z speed, then plunges
        /// to zero Z minus tool depth minus Depth at working Z speed. Example: zero Z 10, tool
        /// depth 2 and Depth 0.5 plunge to 7.5. With PumpOnAfterPD and no PumpAlwaysOn, the pump
        /// and spindle come on after the lowering instead of before it.
        /// </summary>
        void SetDown(Polygon aLine, bool aUp) {
            myStep.Down = true;
            if (aUp) {
                if ((!mySettings.FileType.HpglProperties.PumpOnAfterPD) ||
                        mySettings.FileType.HpglProperties.PumpAlwaysOn) {
                    if (!ControlByte.IsOne(1, myStep.OutBytes[0]))
                        SetSwitch(myDocument.Settings.Pins.Pump);
                    SetSwitch((byte)(myDocument.Settings.Pins.Spindle + myDocument.Settings.Pins.Pump));
                }
                if (!mySettings.MotorLevel.On)
                    SetRelayFromToolbox(true);
                myStep.Z = myPosition.Z;
                myStep.Speed = mySettings.SMC.AxisZ.MaximumSpeed;
                myStep.Wait = 0;
                Save(false);

                if (mySettings.FileType.HpglProperties.PumpOnAfterPD &&
                        !mySettings.FileType.HpglProperties.PumpAlwaysOn) {
                    if (!ControlByte.IsOne((int)myDocument.Settings.Pins.Spindle, myStep.OutBytes[0]))
                        SetSwitch(myDocument.Settings.Pins.Pump);
                    SetSwitch((byte)(myDocument.Settings.Pins.Spindle + myDocument.Settings.Pins.Pump));
                }
                myStep.Z = myPosition.Z - myInitialize.ToolProperty.Depth - myDepth;
                myStep.Speed = myInitialize.ToolProperty.WorkingSpeedZ;
                myStep.Wait = 0;
                Save(true);
                // Time Post tool lowering
                if (mySettings.FileType.HpglProperties.TimePostToolLowering > 0) {
                    myStep.Speed = 0;
                    myStep.Wait = mySettings.FileType.HpglProperties.TimePostToolLowering;
                    Save(true);
                }
            }
            // Every down polygon ends with the XY cut to its point at the tool's working XY speed,
            // saved as a down step.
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
}
