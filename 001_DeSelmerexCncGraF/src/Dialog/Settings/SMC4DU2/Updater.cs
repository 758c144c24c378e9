/*
 * Copies CNC machine settings between one GeneralSettings instance and the pages of a
 * DlgSMCSettingsU2 dialog, in both directions. UpdateToDlgSMCSettings fills the dialog's pages
 * from the settings and turns most numbers into text. UpdateFromDlgSMCSettings reads the same
 * pages back, parses that text and writes the results into the same instance the constructor
 * received. Some values change form on the way: reference pin numbers move between zero-based
 * storage and one-based display, and three invert flags are packed into bits of SwitchByte. Auto
 * tool offsets travel as ListView rows built by CreateItem. Reading back expects every text field
 * to hold a parsable number; a parse failure throws and leaves the settings partly updated.
 */
using System;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2
{
    /// <summary>
    /// Holds a GeneralSettings reference and maps its values onto the dialog's pages and back. Both
    /// public methods read and write through that reference.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// Class for accessing GeneralSettings and are updating the DlgSMCSettingsU2
        /// </summary>
        public Updater(De.Selmerex.CncGraF.Settings.GeneralSettings aGeneralSettings)
        {
            // Both update methods read from and write into this instance. There is no null check
            // here, so a null argument only fails later, at the first property access inside
            // either method.
            myGeneralSettings = aGeneralSettings;
        }

        /// <summary>
        /// Updates DlgSMCSettings from GeneralSettings
        /// </summary>
        public void UpdateToDlgSMCSettings(DlgSMCSettingsU2 aDlgSMCSettings)
        {
            // Machine sizes come from the editor's AxisLength and are shown as text. On the way
            // back the same text is parsed as int and written to both the editor and the SMC axis
            // lengths.
            aDlgSMCSettings.Axis.AxisLengthX = myGeneralSettings.Editor.AxisLength.X.ToString();   // machine size X
            aDlgSMCSettings.Axis.AxisLengthY = myGeneralSettings.Editor.AxisLength.Y.ToString();   // machine size Y
            aDlgSMCSettings.Axis.AxisLengthZ = myGeneralSettings.Editor.AxisLength.Z.ToString();   // machine size Z
            aDlgSMCSettings.Axis.AxisLengthA = myGeneralSettings.Editor.AxisLength.A.ToString();   // machine size A

            // Steps and way per turn go into the Text of the dialog's controls, while most other
            // values are plain properties. UpdateFromDlgSMCSettings reads these same Text
            // properties back with int.Parse and double.Parse.
            aDlgSMCSettings.Axis.StepsTurnX.Text = myGeneralSettings.SMC.AxisX.StepsTurn.ToString();
            aDlgSMCSettings.Axis.StepsTurnY.Text = myGeneralSettings.SMC.AxisY.StepsTurn.ToString();
            aDlgSMCSettings.Axis.StepsTurnZ.Text = myGeneralSettings.SMC.AxisZ.StepsTurn.ToString();
            aDlgSMCSettings.Axis.StepsTurnA.Text = myGeneralSettings.SMC.AxisA.StepsTurn.ToString();

            aDlgSMCSettings.Axis.WayTurnX.Text = myGeneralSettings.SMC.AxisX.WayTurn.ToString();
            aDlgSMCSettings.Axis.WayTurnY.Text = myGeneralSettings.SMC.AxisY.WayTurn.ToString();
            aDlgSMCSettings.Axis.WayTurnZ.Text = myGeneralSettings.SMC.AxisZ.WayTurn.ToString();
            aDlgSMCSettings.Axis.WayTurnA.Text = myGeneralSettings.SMC.AxisA.WayTurn.ToString();

            // Booleans pass through unchanged: each axis's Double flag maps to the X2, Y2, Z2 and
            // A2 options.
            aDlgSMCSettings.Axis.X2 = myGeneralSettings.SMC.AxisX.Double;
            aDlgSMCSettings.Axis.Y2 = myGeneralSettings.SMC.AxisY.Double;
            aDlgSMCSettings.Axis.Z2 = myGeneralSettings.SMC.AxisZ.Double;
            aDlgSMCSettings.Axis.A2 = myGeneralSettings.SMC.AxisA.Double;

            // Each axis's On flag maps to that axis's enable option; the A axis uses the property
            // named AUsed.
            aDlgSMCSettings.Axis.X = myGeneralSettings.SMC.AxisX.On;
            aDlgSMCSettings.Axis.Y = myGeneralSettings.SMC.AxisY.On;
            aDlgSMCSettings.Axis.Z = myGeneralSettings.SMC.AxisZ.On;
            aDlgSMCSettings.Axis.AUsed = myGeneralSettings.SMC.AxisA.On;

            // The reference corners map by name: LU to XMin/YMin, LO to XMin/YMax, RO to XMax/YMax
            // and RU to XMax/YMin. The reverse method uses the same pairs, so a round trip keeps
            // the chosen corner.
            aDlgSMCSettings.Axis.XMinYMin = myGeneralSettings.SMC.ReferencePosition.ReferenceLU;
            aDlgSMCSettings.Axis.XMinYMax = myGeneralSettings.SMC.ReferencePosition.ReferenceLO;
            aDlgSMCSettings.Axis.XMaxYMax = myGeneralSettings.SMC.ReferencePosition.ReferenceRO;
            aDlgSMCSettings.Axis.XMaxYMin = myGeneralSettings.SMC.ReferencePosition.ReferenceRU;

            // Area monitoring has a flag for every axis, but a minimum value only for Z and A.
            aDlgSMCSettings.Axis.MonitoringX = myGeneralSettings.SMC.AxisX.AreaMonitoring;
            aDlgSMCSettings.Axis.MonitoringY = myGeneralSettings.SMC.AxisY.AreaMonitoring;
            aDlgSMCSettings.Axis.MonitoringZ = myGeneralSettings.SMC.AxisZ.AreaMonitoring;
            aDlgSMCSettings.Axis.MonitoringA = myGeneralSettings.SMC.AxisA.AreaMonitoring;
            // The minimum values are shown as text and parsed back with double.Parse.
            aDlgSMCSettings.Axis.MonitoringZMin = myGeneralSettings.SMC.AxisZ.MonitoringMin.ToString();
            aDlgSMCSettings.Axis.MonitoringAMin = myGeneralSettings.SMC.AxisA.MonitoringMin.ToString();

            // Reference speed-up has entries only for X, Y and Z; the A axis has none on this
            // page.
            aDlgSMCSettings.Axis.SpeedUpTheReferenceX = myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceX;
            aDlgSMCSettings.Axis.SpeedUpTheReferenceY = myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceY;
            aDlgSMCSettings.Axis.SpeedUpTheReferenceZ = myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceZ;

            // The moves after leaving the reference switch are shown as text and come back through
            // double.Parse, so the user must enter numbers valid in the current culture.
            aDlgSMCSettings.Axis.MoveAfterReferenceX = myGeneralSettings.MoveFromReferenceSwitch.X.ToString();
            aDlgSMCSettings.Axis.MoveAfterReferenceY = myGeneralSettings.MoveFromReferenceSwitch.Y.ToString();
            aDlgSMCSettings.Axis.MoveAfterReferenceZ = myGeneralSettings.MoveFromReferenceSwitch.Z.ToString();
            aDlgSMCSettings.Axis.MoveAfterReferenceA = myGeneralSettings.MoveFromReferenceSwitch.A.ToString();
            // Adjust belongs to the DoubleX2Y2 settings, not to a single axis, and is handled like
            // the move values above.
            aDlgSMCSettings.Axis.Adjust = myGeneralSettings.DoubleX2Y2.Adjust.ToString();

            // update Drehmodul
            aDlgSMCSettings.RotateAxis.RotateStepsTurn = myGeneralSettings.SMC.Rotate.StepsTurn.ToString();
            // The rotate axis takes steps per turn and diameter as text, plus the X or Y axis
            // choice and the on flag as booleans. UpdateFromDlgSMCSettings derives the editor's
            // rotate axis number from these flags.
            aDlgSMCSettings.RotateAxis.RotateAxisDiameter = myGeneralSettings.SMC.Rotate.Diameter.ToString();
            aDlgSMCSettings.RotateAxis.XRotateAxis = myGeneralSettings.SMC.Rotate.XAxis;
            aDlgSMCSettings.RotateAxis.YRotateAxis = myGeneralSettings.SMC.Rotate.YAxis;
            aDlgSMCSettings.RotateAxis.RotateOn = myGeneralSettings.SMC.Rotate.On;
            // Tangential
            aDlgSMCSettings.TangentialAxis.TGKnifeOn = myGeneralSettings.SMC.Tangential.On;
            // Tangential knife angles, steps per turn and Z speeds go out as text; the reverse
            // method reads the angles and speeds with float.Parse.
            aDlgSMCSettings.TangentialAxis.TGKnifeCorrectionAngle = myGeneralSettings.SMC.Tangential.RotateAngle.ToString();
            aDlgSMCSettings.TangentialAxis.TGKnifeStepsTurn = myGeneralSettings.SMC.Tangential.StepsTurn.ToString();
            aDlgSMCSettings.TangentialAxis.TGSpeedAngleTo = myGeneralSettings.SMC.Tangential.RotateAngleTo.ToString();
            aDlgSMCSettings.TangentialAxis.DoubleEdged = myGeneralSettings.SMC.Tangential.DoubleEdged;
            aDlgSMCSettings.TangentialAxis.SpeedFromTable = myGeneralSettings.SMC.Tangential.UseSpeed;
            aDlgSMCSettings.TangentialAxis.SpeedZ = myGeneralSettings.SMC.Tangential.SpeedZ.ToString();
            aDlgSMCSettings.TangentialAxis.SpeedOfZ = myGeneralSettings.SMC.Tangential.SpeedOfZ.ToString();
            aDlgSMCSettings.TangentialAxis.AlignAfterReference = myGeneralSettings.SMC.Tangential.AlignAfterReference.ToString();
            // The embossing pen shares the tangential page. Its relay value goes to the tangential
            // page's RelayForSpindleZ2 control, a different object from the second tool page's
            // control of the same name.
            aDlgSMCSettings.TangentialAxis.EmbossingPen = myGeneralSettings.SMC.EmbossingPen.ON;
            aDlgSMCSettings.TangentialAxis.OffsetX = myGeneralSettings.SMC.EmbossingPen.OffsetX.ToString();
            aDlgSMCSettings.TangentialAxis.OffsetY = myGeneralSettings.SMC.EmbossingPen.OffsetY.ToString();
            aDlgSMCSettings.TangentialAxis.RelayForSpindleZ2 = myGeneralSettings.SMC.EmbossingPen.RelayEmbossingPen;
            //2.Tool
            aDlgSMCSettings.Z2.OnAtoZ2 = myGeneralSettings.SMC.Z2.On;
            // On the second tool page, the enable flag goes to OnAtoZ2 and the relay and invert
            // flags pass through unchanged. The X and Y offsets are shown as text.
            aDlgSMCSettings.Z2.OffsetX = myGeneralSettings.SMC.Z2.OffsetX.ToString();
            aDlgSMCSettings.Z2.OffsetY = myGeneralSettings.SMC.Z2.OffsetY.ToString();
            aDlgSMCSettings.Z2.RelayForSpindleZ2 = myGeneralSettings.SMC.Z2.RelayForSpindleZ2;
            aDlgSMCSettings.Z2.OnZ2toZ = myGeneralSettings.SMC.Z2.OnZ2toZ;
            aDlgSMCSettings.Z2.RelayOnForSpindleZ2 = myGeneralSettings.SMC.Z2.RelayOnForSpindleZ2;
            aDlgSMCSettings.Z2.SpindleZ2Invert = myGeneralSettings.SMC.Z2.RelayForSpindleZ2Invert;

            // update Pins
            aDlgSMCSettings.Pins.LimitingMotorCurrent = myGeneralSettings.SMC.LimitingMotorCurrent;
            // The drive direction inversions are copied one to one for each of the four axes.
            aDlgSMCSettings.Pins.XDriveDirectionInvert = myGeneralSettings.SMC.AxisX.DriveDirectionInvert;
            aDlgSMCSettings.Pins.YDriveDirectionInvert = myGeneralSettings.SMC.AxisY.DriveDirectionInvert;
            aDlgSMCSettings.Pins.ZDriveDirectionInvert = myGeneralSettings.SMC.AxisZ.DriveDirectionInvert;
            aDlgSMCSettings.Pins.ADriveDirectionInvert = myGeneralSettings.SMC.AxisA.DriveDirectionInvert;

            // The reference drive direction inversions follow the same one-to-one pattern per
            // axis.
            aDlgSMCSettings.Pins.XReferenceDriveDirectionInvert = myGeneralSettings.SMC.AxisX.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.YReferenceDriveDirectionInvert = myGeneralSettings.SMC.AxisY.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.ZReferenceDriveDirectionInvert = myGeneralSettings.SMC.AxisZ.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.AReferenceDriveDirectionInvert = myGeneralSettings.SMC.AxisA.ReferenceDriveDirectionInvert;

            // Each axis's reference switch inversion is copied to its own Pins checkbox.
            aDlgSMCSettings.Pins.XReferenceSwitchInvert = myGeneralSettings.SMC.AxisX.ReferenceSwitchInvert;
            aDlgSMCSettings.Pins.YReferenceSwitchInvert = myGeneralSettings.SMC.AxisY.ReferenceSwitchInvert;
            aDlgSMCSettings.Pins.ZReferenceSwitchInvert = myGeneralSettings.SMC.AxisZ.ReferenceSwitchInvert;
            aDlgSMCSettings.Pins.AReferenceSwitchInvert = myGeneralSettings.SMC.AxisA.ReferenceSwitchInvert;

            // The reference sequence enum is shown as its integer value. The reverse method casts
            // that integer straight back to the enum, so the dialog's integers must line up with
            // the enum's underlying values.
            aDlgSMCSettings.Pins.ReferenceMoveSequenceXY =
                (int)myGeneralSettings.SMC.ReferenceSequence;

            // The height sensor pins are shown exactly as stored, unlike the axis reference pins
            // further down, which are shifted by one.
            aDlgSMCSettings.Pins.ScanAreaInvert = myGeneralSettings.SMC.HeightSensor.ScanAreaPinInvert;
            aDlgSMCSettings.Pins.ScanAreaPinNumber = myGeneralSettings.SMC.HeightSensor.ScanAreaPin.ToString();
            aDlgSMCSettings.Pins.MeasureToolPinInvert = myGeneralSettings.SMC.HeightSensor.MeasureToolPinInvert;
            aDlgSMCSettings.Pins.MeasureToolPinNumber = myGeneralSettings.SMC.HeightSensor.MeasureToolPin.ToString();

            // The invert flags for the double-axis reference pins map one to one.
            aDlgSMCSettings.Pins.X2Invert = myGeneralSettings.SMC.AxisX.DoubleRefPinInvert;
            aDlgSMCSettings.Pins.Y2Invert = myGeneralSettings.SMC.AxisY.DoubleRefPinInvert;
            aDlgSMCSettings.Pins.Z2Invert = myGeneralSettings.SMC.AxisZ.DoubleRefPinInvert;
            aDlgSMCSettings.Pins.A2Invert = myGeneralSettings.SMC.AxisA.DoubleRefPinInvert;
         
            // Reference pin numbers are stored zero-based and shown one-based: a stored 0 appears
            // as "1" and a stored 3 as "4". The byte cast keeps the sum within a byte before
            // ToString. UpdateFromDlgSMCSettings subtracts 1 again.
            aDlgSMCSettings.Pins.PinNumberX = ((byte)(myGeneralSettings.SMC.AxisX.ReferencePinNumber + 1)).ToString();
            aDlgSMCSettings.Pins.PinNumberY = ((byte)(myGeneralSettings.SMC.AxisY.ReferencePinNumber + 1)).ToString();
            aDlgSMCSettings.Pins.PinNumberZ = ((byte)(myGeneralSettings.SMC.AxisZ.ReferencePinNumber + 1)).ToString();
            aDlgSMCSettings.Pins.PinNumberA = ((byte)(myGeneralSettings.SMC.AxisA.ReferencePinNumber + 1)).ToString();

            // Update Output Spindle, Pump
            if ((myGeneralSettings.SMC.SwitchByte ^ 1) < myGeneralSettings.SMC.SwitchByte)
                aDlgSMCSettings.Pins.SpindleInvert = true;
            else
                aDlgSMCSettings.Pins.SpindleInvert = false;
            // The spindle invert state was decoded just above from bit 0 of SwitchByte. For a
            // non-negative value b, (b ^ 1) < b holds exactly when bit 0 is set, because clearing
            // a set bit lowers the value and setting a clear bit raises it. For SwitchByte 5
            // (binary 101), 5 ^ 1 = 4 and 4 < 5, so SpindleInvert is true. The pin number itself
            // comes from GetSpindle.
            aDlgSMCSettings.Pins.SpindlePinNumber = myGeneralSettings.Pins.GetSpindle().ToString();

            // The same test on bit 1 (value 2) yields the pump invert. With SwitchByte 5, 5 ^ 2 =
            // 7, which is not less than 5, so PumpInvert is false.
            if ((myGeneralSettings.SMC.SwitchByte ^ 2) < myGeneralSettings.SMC.SwitchByte)
                aDlgSMCSettings.Pins.PumpInvert = true;
            else
                aDlgSMCSettings.Pins.PumpInvert = false;
            // The pump pin is read through GetPump, the counterpart of the SetPump call used when
            // reading the dialog back.
            aDlgSMCSettings.Pins.PumpPinNumber = myGeneralSettings.Pins.GetPump().ToString();

            // Bit 2 (value 4) holds the electric invert: 5 ^ 4 = 1 and 1 < 5, so ElectricInvert is
            // true for SwitchByte 5. No pin number is shown for this output.
            if ((myGeneralSettings.SMC.SwitchByte ^ 4) < myGeneralSettings.SMC.SwitchByte)
                aDlgSMCSettings.Pins.ElectricInvert = true;
            else
                aDlgSMCSettings.Pins.ElectricInvert = false;

            // The rotate axis invert flags sit on the Pins page, not on the rotate axis page.
            aDlgSMCSettings.Pins.RotateDriveDirectionInvert = myGeneralSettings.SMC.Rotate.DriveDirectionInvert;
            aDlgSMCSettings.Pins.RotateReferenceDriveDirectionInvert = myGeneralSettings.SMC.Rotate.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.RotateReferenceSwitchInvert = myGeneralSettings.SMC.Rotate.ReferenceSwitchInvert;
            // The clamping device pin and the automatic Z measure pin are shown as text next to
            // their invert flags. On the way back they are read with byte.Parse, so only 0 to 255
            // is accepted.
            aDlgSMCSettings.Pins.ClampingDevice = myGeneralSettings.AutoToolChange.ClampingDevicePin.ToString();
            aDlgSMCSettings.Pins.ClampingDeviceInvert = myGeneralSettings.AutoToolChange.ClampingDevicePinInvert;
            aDlgSMCSettings.Pins.MeasureZAutomaticallyPin = myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPin.ToString();
            aDlgSMCSettings.Pins.MeasureZAutomaticallyPinInvert = myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPinInvert;
            aDlgSMCSettings.Pins.Permanently = myGeneralSettings.Measure.FreePuffPermanently;
            // InputSignale
            aDlgSMCSettings.PinsPortB.DisableMessageBoxes = myGeneralSettings.ExternStartSignals.DisableMessageBoxes;
            // Each external input signal has an enable flag, an invert flag and a pin number shown
            // as text. Job start, job continue and reference come from ExternStartSignals.
            aDlgSMCSettings.PinsPortB.InputSignalJobStart = myGeneralSettings.ExternStartSignals.JobStart;
            aDlgSMCSettings.PinsPortB.InputSignalJobInvert = myGeneralSettings.ExternStartSignals.JobInvert;
            aDlgSMCSettings.PinsPortB.InputSignalJobPin = myGeneralSettings.ExternStartSignals.JobPin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignalJobContinue = myGeneralSettings.ExternStartSignals.JobContinue;
            aDlgSMCSettings.PinsPortB.InputSignalJobContinueInvert = myGeneralSettings.ExternStartSignals.JobContinueInvert;
            aDlgSMCSettings.PinsPortB.InputSignalJobContinuePin = myGeneralSettings.ExternStartSignals.JobContinuePin.ToString();
            // Pause, hood and the two free signals come from the SMC settings instead of
            // ExternStartSignals.
            aDlgSMCSettings.PinsPortB.InputSignalPauseStart = myGeneralSettings.SMC.Pause.ON;
            aDlgSMCSettings.PinsPortB.InputSignalPauseInvert = myGeneralSettings.SMC.Pause.Invert;
            aDlgSMCSettings.PinsPortB.InputSignalPausePin = myGeneralSettings.SMC.Pause.Pin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignalReference = myGeneralSettings.ExternStartSignals.Reference;
            aDlgSMCSettings.PinsPortB.InputSignalReferenceInvert = myGeneralSettings.ExternStartSignals.ReferenceInvert;
            aDlgSMCSettings.PinsPortB.InputSignalReferencePin = myGeneralSettings.ExternStartSignals.ReferencePin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignalHood = myGeneralSettings.SMC.Hood.ON;
            aDlgSMCSettings.PinsPortB.InputSignalHoodInvert = myGeneralSettings.SMC.Hood.Invert;
            aDlgSMCSettings.PinsPortB.InputSignalHoodPin = myGeneralSettings.SMC.Hood.Pin.ToString();
            // The hood interlock for the spindle is a single flag on this page; it has no pin of
            // its own.
            aDlgSMCSettings.PinsPortB.SpindleNotOnifHoodOpen = myGeneralSettings.SMC.SpindleNotOnifHoodOpen;
            aDlgSMCSettings.PinsPortB.InputSignal1 = myGeneralSettings.SMC.FreeSignal1.ON;
            aDlgSMCSettings.PinsPortB.InputSignal1Invert = myGeneralSettings.SMC.FreeSignal1.Invert;
            aDlgSMCSettings.PinsPortB.InputSignal1Pin = myGeneralSettings.SMC.FreeSignal1.Pin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignal2 = myGeneralSettings.SMC.FreeSignal2.ON;
            aDlgSMCSettings.PinsPortB.InputSignal2Invert = myGeneralSettings.SMC.FreeSignal2.Invert;
            aDlgSMCSettings.PinsPortB.InputSignal2Pin = myGeneralSettings.SMC.FreeSignal2.Pin.ToString();


            // update Speeds
            aDlgSMCSettings.Speeds.MaximalSpeedXY =
                myGeneralSettings.SMC.MaximumSpeedXY;
            // Speeds are assigned directly without text conversion, so the Speeds page exposes
            // typed properties. One maximum speed covers both X and Y, while Z and A each have
            // their own.
            aDlgSMCSettings.Speeds.MaximalSpeedZ =
                myGeneralSettings.SMC.AxisZ.MaximumSpeed;
            aDlgSMCSettings.Speeds.MaximalSpeedA =
                myGeneralSettings.SMC.AxisA.MaximumSpeed;

            // The XY reference speed shown here is taken from the X axis only.
            // UpdateFromDlgSMCSettings writes it back to both X and Y, so after a round trip Y
            // holds X's value.
            aDlgSMCSettings.Speeds.ReferenceSpeedXY =
                myGeneralSettings.SMC.AxisX.ReferenceSpeed;
            aDlgSMCSettings.Speeds.ReferenceSpeedZ =
                myGeneralSettings.SMC.AxisZ.ReferenceSpeed;
            aDlgSMCSettings.Speeds.ReferenceSpeedA =
                myGeneralSettings.SMC.AxisA.ReferenceSpeed;


            // Manual, reference and job accelerations map one to one, in both directions.
            aDlgSMCSettings.Speeds.ManualAcceleration =
                myGeneralSettings.SMC.ManualAdvanceAcceleration;
            aDlgSMCSettings.Speeds.ReferenceAcceleration =
                myGeneralSettings.SMC.ReferenceAcceleration;
            aDlgSMCSettings.Speeds.JobAcceleration =
                myGeneralSettings.SMC.JobAcceleration;

            // StartStopSpeed is assigned directly here but cast to float when read back.
            aDlgSMCSettings.Speeds.StartStopSpeed = myGeneralSettings.SMC.StartStopSpeed;
            aDlgSMCSettings.Speeds.ConstantWorkingSpeed = myGeneralSettings.SMC.ConstantWorkingSpeed;
            aDlgSMCSettings.Speeds.AngleDiff = myGeneralSettings.SMC.AngleDiff;

            // The tool measure speed and the scan speed are shown with plain ToString and read
            // back with double.Parse.
            aDlgSMCSettings.MeasureSpeeds.MeasureSpeed = myGeneralSettings.SMC.MeasureToolSpeed.ToString();
            // The automatic Z scan speed is rounded to three decimals and converted to decimal
            // before formatting, so 12.34567 shows as 12.346. Decimal formatting never uses
            // exponent notation.
            aDlgSMCSettings.MeasureSpeeds.MeasureZAutomaticallySpeed = ((decimal)System.Math.Round(myGeneralSettings.AutomaticallyMeasureZforZeroPoint.AutomaticallyZScanSpeed,3)).ToString();
            aDlgSMCSettings.MeasureSpeeds.MeasureScanSpeed = myGeneralSettings.SMC.MeasureScanSpeed.ToString();

            // update AutoTool AutoToolOffsetting
            aDlgSMCSettings.AutoTool.AutoChangeON = myGeneralSettings.Editor.AutoTool.On;
            // The auto tool change position comes from the editor settings, while the speeds,
            // travel ways and wait time come from AutoToolChange.
            aDlgSMCSettings.AutoTool.AutoChangePositionX = myGeneralSettings.Editor.AutoTool.Position.X.ToString();
            aDlgSMCSettings.AutoTool.AutoChangePositionY = myGeneralSettings.Editor.AutoTool.Position.Y.ToString();
            aDlgSMCSettings.AutoTool.AutoChangePositionZ = myGeneralSettings.Editor.AutoTool.Position.Z.ToString();
            aDlgSMCSettings.AutoTool.AutoChangeSpeed = myGeneralSettings.AutoToolChange.Speed.ToString();
            aDlgSMCSettings.AutoTool.AutoChangePUSpeed = myGeneralSettings.AutoToolChange.PUSpeed.ToString();
            // WaitTime is assigned as a number here; the reverse method casts the dialog value
            // back to int.
            aDlgSMCSettings.AutoTool.AutoChangeWaitTime = myGeneralSettings.AutoToolChange.WaitTime;
            aDlgSMCSettings.AutoTool.AutoChangeWay = myGeneralSettings.AutoToolChange.Way.ToString();
            aDlgSMCSettings.AutoTool.AutoChangeWayXY = myGeneralSettings.AutoToolChange.WayXY.ToString();
            // AutoChangeTO must be set before the offset loop below. That loop passes it to
            // CreateItem, which uses it to decide whether row numbers start at 0 or at 1.
            aDlgSMCSettings.AutoTool.AutoChangeTO = myGeneralSettings.Editor.AutoTool.UseT0;
            // The selected and regular tool colours pass through as ARGB values unchanged.
            aDlgSMCSettings.AutoTool.SelectedTxxArgb = myGeneralSettings.Editor.AutoTool.SelectedTxxArgb;
            aDlgSMCSettings.AutoTool.TxxArgb = myGeneralSettings.Editor.AutoTool.TxxArgb;
            // The free puff duration and output pin are shown as text; the reverse method parses
            // them as int and byte.
            aDlgSMCSettings.AutoTool.FreePuff = myGeneralSettings.AutoToolChange.FreePuffSec.ToString();
            aDlgSMCSettings.AutoTool.FreePuffPermanently = myGeneralSettings.AutoToolChange.FreePuffPermanently;
            // The WayIn flags and the Reference flag of AutoToolChange map one to one.
            aDlgSMCSettings.AutoTool.AutoChangeWayInX = myGeneralSettings.AutoToolChange.WayInX;
            aDlgSMCSettings.AutoTool.AutoChangeWayInY = myGeneralSettings.AutoToolChange.WayInY;
            aDlgSMCSettings.AutoTool.AutoChangeWayInZ = myGeneralSettings.AutoToolChange.WayInZ;
            aDlgSMCSettings.AutoTool.Reference = myGeneralSettings.AutoToolChange.Reference;
            aDlgSMCSettings.AutoTool.FreePuffOutput = myGeneralSettings.AutoToolChange.FreePuffPin.ToString();
           

            // Adds one ListView row per stored offset, in stored order. Rows are appended to
            // whatever Items already holds. An empty offset list adds no rows.
            for (int i = 0; i < myGeneralSettings.Editor.AutoTool.AutoToolOffset.Count; i++)
            {
                // Each entry is cast to AutoToolOffset; an entry of any other type would throw
                // InvalidCastException here.
                De.Selmerex.Editor.Settings.AutoToolOffset _myAutoToolOffset = (De.Selmerex.Editor.Settings.AutoToolOffset)
                    myGeneralSettings.Editor.AutoTool.AutoToolOffset[i];

                // The loop index is passed so CreateItem can number the row. That number column is
                // display only and is ignored when the list is read back.
                aDlgSMCSettings.AutoTool.AutoToolOffset.Items.Add(
                    CreateItem(_myAutoToolOffset,i,aDlgSMCSettings.AutoTool.AutoChangeTO));
            }

            // The U2 security page receives the spindle relay check, with its pin number as text
            // and its invert flag.
            aDlgSMCSettings.AutoToolU2Secury.RelaySpindleCheckOn = myGeneralSettings.AutoToolChange.RelaySpindleCheckOn;
            aDlgSMCSettings.AutoToolU2Secury.RelaySpindelCheck = myGeneralSettings.AutoToolChange.RelaySpindelCheck.ToString();
            aDlgSMCSettings.AutoToolU2Secury.RelaySpindelCheckInvert = myGeneralSettings.AutoToolChange.RelaySpindelCheckInvert;
            // The moves after auto tool up come from the editor settings, while the moves after
            // scan come from AutoToolChange. All four are shown as text.
            aDlgSMCSettings.AutoToolU2Secury.MoveAfterAutoToolX = myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.X.ToString();
            aDlgSMCSettings.AutoToolU2Secury.MoveAfterAutoToolY = myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.Y.ToString();
            aDlgSMCSettings.AutoToolU2Secury.MoveAfterScanX = myGeneralSettings.AutoToolChange.MoveAfterScanUP.X.ToString();
            aDlgSMCSettings.AutoToolU2Secury.MoveAfterScanY = myGeneralSettings.AutoToolChange.MoveAfterScanUP.Y.ToString();
            // The security page is enabled or disabled from the auto tool change flag, read from
            // the settings; it holds the same value as AutoChangeON, which was set above.
            aDlgSMCSettings.AutoToolU2Secury.SetEnabled(myGeneralSettings.Editor.AutoTool.On);
            aDlgSMCSettings.AutoToolU2Secury.ReferenceOnlyWithoutTool = myGeneralSettings.AutoToolChange.ReferenceOnlyWithoutTool;

            // update HightSensor
            aDlgSMCSettings.HightSensor.ScanOffsetX = System.Math.Round(myGeneralSettings.SMC.HeightSensor.SensorOffsetX, 3).ToString();
            // Both sensor offsets are rounded to three decimals for display, so 1.23456 shows as
            // 1.235. UpdateFromDlgSMCSettings parses the shown text, so a round trip stores the
            // rounded value.
            aDlgSMCSettings.HightSensor.ScanOffsetY = System.Math.Round(myGeneralSettings.SMC.HeightSensor.SensorOffsetY, 3).ToString();

            // update Backlash
            aDlgSMCSettings.Backlash.On = myGeneralSettings.SMC.Backlash.On;
            // The backlash enable and millimetre-unit flags pass through unchanged. The per-axis
            // distances are text, parsed back with float.Parse.
            aDlgSMCSettings.Backlash.UnitMM = myGeneralSettings.SMC.Backlash.MM;
            aDlgSMCSettings.Backlash.X = myGeneralSettings.SMC.Backlash.X.ToString();
            aDlgSMCSettings.Backlash.Y = myGeneralSettings.SMC.Backlash.Y.ToString();
            aDlgSMCSettings.Backlash.Z = myGeneralSettings.SMC.Backlash.Z.ToString();
            aDlgSMCSettings.Backlash.A = myGeneralSettings.SMC.Backlash.A.ToString();

            // Password and Functionality
            aDlgSMCSettings.Password.ReduceFunctions = myGeneralSettings.Functionality.ReduceFunctions;
            // Only the reduced-functions values are filled in here; no password value is placed
            // into the dialog.
            aDlgSMCSettings.Password.ReduceUserName = myGeneralSettings.Functionality.User;
            aDlgSMCSettings.Password.ReduceCode = myGeneralSettings.Functionality.Code;
        }

        /// <summary>
        /// Builds one ListView row for an auto tool offset: the tool number first, then the X and Y
        /// offsets as text, with the check mark taken from View. With aT0 true the number equals
        /// the index, so three offsets are numbered 0, 1 and 2. With aT0 false they are numbered 1,
        /// 2 and 3.
        /// </summary>
        private System.Windows.Forms.ListViewItem CreateItem(
            De.Selmerex.Editor.Settings.AutoToolOffset aAutoOffset, int aIndex, bool aT0)
        {
            System.Windows.Forms.ListViewItem _item = null;
            if (aT0)
            {
                _item = new System.Windows.Forms.ListViewItem(
                      aIndex.ToString());
            }
            else
            {
                _item = new System.Windows.Forms.ListViewItem(
                (aIndex + 1).ToString());
            }

            // The ListViewItem constructor puts the number into SubItems[0], so X lands at
            // SubItems[1] and Y at SubItems[2]. Those are the positions UpdateFromDlgSMCSettings
            // reads back.
            _item.SubItems.Add(aAutoOffset.Offset.X.ToString());
            _item.SubItems.Add(aAutoOffset.Offset.Y.ToString());
            // The check box carries the View flag in both directions.
            _item.Checked = aAutoOffset.View;

            return _item;
        }


        /// <summary>
        /// Updates Settings from Dialog
        /// </summary>
        public void UpdateFromDlgSMCSettings(DlgSMCSettingsU2 aDlgSMCSettings)
        {
            // Reads every page back into the settings. Each Parse uses the current culture and
            // throws FormatException on empty or non-numeric text, or OverflowException when a
            // value does not fit the target type. The assignments run in order, so a throw leaves
            // earlier settings already changed and later ones untouched.
            myGeneralSettings.SMC.AxisX.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnX.Text);
            myGeneralSettings.SMC.AxisY.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnY.Text);
            myGeneralSettings.SMC.AxisZ.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnZ.Text);
            myGeneralSettings.SMC.AxisA.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnA.Text);

            // Way per turn accepts fractions, unlike steps per turn above, which must be a whole
            // number.
            myGeneralSettings.SMC.AxisX.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnX.Text);
            myGeneralSettings.SMC.AxisY.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnY.Text);
            myGeneralSettings.SMC.AxisZ.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnZ.Text);
            myGeneralSettings.SMC.AxisA.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnA.Text);

            // The editor's axis lengths are parsed as int, so a fractional entry such as "1000.5"
            // throws here.
            myGeneralSettings.Editor.AxisLength.X = int.Parse(aDlgSMCSettings.Axis.AxisLengthX);
            myGeneralSettings.Editor.AxisLength.Y = int.Parse(aDlgSMCSettings.Axis.AxisLengthY);
            myGeneralSettings.Editor.AxisLength.Z = int.Parse(aDlgSMCSettings.Axis.AxisLengthZ);
            myGeneralSettings.Editor.AxisLength.A = int.Parse(aDlgSMCSettings.Axis.AxisLengthA);

            // The same length text is parsed a second time for the SMC axis, so the editor and SMC
            // copies end up equal.
            myGeneralSettings.SMC.AxisX.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthX);
            myGeneralSettings.SMC.AxisY.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthY);
            myGeneralSettings.SMC.AxisZ.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthZ);
            myGeneralSettings.SMC.AxisA.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthA);

            // The axis enable flags return one to one, with AUsed feeding the A axis.
            myGeneralSettings.SMC.AxisX.On = aDlgSMCSettings.Axis.X;
            myGeneralSettings.SMC.AxisY.On = aDlgSMCSettings.Axis.Y;
            myGeneralSettings.SMC.AxisZ.On = aDlgSMCSettings.Axis.Z;
            myGeneralSettings.SMC.AxisA.On = aDlgSMCSettings.Axis.AUsed;

            // The double-axis flags return one to one.
            myGeneralSettings.SMC.AxisX.Double = aDlgSMCSettings.Axis.X2;
            myGeneralSettings.SMC.AxisY.Double = aDlgSMCSettings.Axis.Y2;
            myGeneralSettings.SMC.AxisZ.Double = aDlgSMCSettings.Axis.Z2;
            myGeneralSettings.SMC.AxisA.Double = aDlgSMCSettings.Axis.A2;

            myGeneralSettings.SMC.ReferencePosition.ReferenceLU = aDlgSMCSettings.Axis.XMinYMin;
            myGeneralSettings.SMC.ReferencePosition.ReferenceLO = aDlgSMCSettings.Axis.XMinYMax;
            myGeneralSettings.SMC.ReferencePosition.ReferenceRO = aDlgSMCSettings.Axis.XMaxYMax;
            myGeneralSettings.SMC.ReferencePosition.ReferenceRU = aDlgSMCSettings.Axis.XMaxYMin;

            // The monitoring flags return per axis; the minimum values exist only for Z and A.
            myGeneralSettings.SMC.AxisX.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringX;
            myGeneralSettings.SMC.AxisY.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringY;
            myGeneralSettings.SMC.AxisZ.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringZ;
            myGeneralSettings.SMC.AxisA.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringA;
            myGeneralSettings.SMC.AxisZ.MonitoringMin = double.Parse(aDlgSMCSettings.Axis.MonitoringZMin);
            myGeneralSettings.SMC.AxisA.MonitoringMin = double.Parse(aDlgSMCSettings.Axis.MonitoringAMin);

            // The explicit int cast drops any fractional part the speed-up values may carry.
            myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceX = (int)aDlgSMCSettings.Axis.SpeedUpTheReferenceX;
            myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceY = (int)aDlgSMCSettings.Axis.SpeedUpTheReferenceY;
            myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceZ = (int)aDlgSMCSettings.Axis.SpeedUpTheReferenceZ;

            // The moves after the reference switch and the Adjust value are parsed as double.
            myGeneralSettings.MoveFromReferenceSwitch.X = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceX);
            myGeneralSettings.MoveFromReferenceSwitch.Y = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceY);
            myGeneralSettings.MoveFromReferenceSwitch.Z = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceZ);
            myGeneralSettings.MoveFromReferenceSwitch.A = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceA);
            myGeneralSettings.DoubleX2Y2.Adjust = double.Parse(aDlgSMCSettings.Axis.Adjust);
            
            // Rotate axle
            myGeneralSettings.SMC.Rotate.On= aDlgSMCSettings.RotateAxis.RotateOn;
            // The diameter is parsed as float. Steps per turn is parsed as float and then
            // truncated toward zero, so "200.7" becomes 200 and "-1.5" becomes -1.
            myGeneralSettings.SMC.Rotate.Diameter = float.Parse(aDlgSMCSettings.RotateAxis.RotateAxisDiameter);
            myGeneralSettings.SMC.Rotate.XAxis = aDlgSMCSettings.RotateAxis.XRotateAxis;
            myGeneralSettings.SMC.Rotate.YAxis = aDlgSMCSettings.RotateAxis.YRotateAxis;
            myGeneralSettings.SMC.Rotate.StepsTurn = (int)float.Parse(aDlgSMCSettings.RotateAxis.RotateStepsTurn);

            // The editor keeps its own rotate settings, derived from the SMC values just stored,
            // so these lines must come after the parsing above.
            myGeneralSettings.Editor.Rotate.Diameter = (float)myGeneralSettings.SMC.Rotate.Diameter;
            // Axis starts at 0, meaning no rotate axis. It becomes 1 for X or 2 for Y only when
            // Rotate.On is true. If both X and Y flags are true, the Y check runs last and wins,
            // giving 2. With On false the result stays 0, whatever the flags.
            myGeneralSettings.Editor.Rotate.Axis = 0;
            if ((myGeneralSettings.SMC.Rotate.On == true) && (myGeneralSettings.SMC.Rotate.XAxis == true))
                myGeneralSettings.Editor.Rotate.Axis = 1;
            if ((myGeneralSettings.SMC.Rotate.On == true) && (myGeneralSettings.SMC.Rotate.YAxis == true))
                myGeneralSettings.Editor.Rotate.Axis = 2;

            // Tangential
            myGeneralSettings.SMC.Tangential.On= aDlgSMCSettings.TangentialAxis.TGKnifeOn;
            // The correction angle, target angle and Z speeds are parsed as float.
            myGeneralSettings.SMC.Tangential.RotateAngle = float.Parse(aDlgSMCSettings.TangentialAxis.TGKnifeCorrectionAngle);
            // Tangential steps per turn is truncated like the rotate axis steps.
            myGeneralSettings.SMC.Tangential.StepsTurn = (int)float.Parse(aDlgSMCSettings.TangentialAxis.TGKnifeStepsTurn);
            myGeneralSettings.SMC.Tangential.RotateAngleTo = float.Parse(aDlgSMCSettings.TangentialAxis.TGSpeedAngleTo);
            myGeneralSettings.SMC.Tangential.DoubleEdged = aDlgSMCSettings.TangentialAxis.DoubleEdged;
            myGeneralSettings.SMC.Tangential.UseSpeed= aDlgSMCSettings.TangentialAxis.SpeedFromTable;
            myGeneralSettings.SMC.Tangential.SpeedZ = float.Parse(aDlgSMCSettings.TangentialAxis.SpeedZ);
            myGeneralSettings.SMC.Tangential.SpeedOfZ = float.Parse(aDlgSMCSettings.TangentialAxis.SpeedOfZ);
            // AlignAfterReference is parsed as double, unlike the float fields around it.
            myGeneralSettings.SMC.Tangential.AlignAfterReference = double.Parse(aDlgSMCSettings.TangentialAxis.AlignAfterReference);
            // The embossing pen values come from the tangential page, including its relay choice
            // from that page's RelayForSpindleZ2 control.
            myGeneralSettings.SMC.EmbossingPen.ON = aDlgSMCSettings.TangentialAxis.EmbossingPen;
            myGeneralSettings.SMC.EmbossingPen.OffsetX = double.Parse(aDlgSMCSettings.TangentialAxis.OffsetX);
            myGeneralSettings.SMC.EmbossingPen.OffsetY = double.Parse(aDlgSMCSettings.TangentialAxis.OffsetY);
            myGeneralSettings.SMC.EmbossingPen.RelayEmbossingPen = aDlgSMCSettings.TangentialAxis.RelayForSpindleZ2;
            // 2.Tool
            myGeneralSettings.SMC.Z2.On = aDlgSMCSettings.Z2.OnAtoZ2;
            // The second tool offsets are parsed as double; its relay and invert flags follow
            // unchanged.
            myGeneralSettings.SMC.Z2.OffsetX = double.Parse(aDlgSMCSettings.Z2.OffsetX);
            myGeneralSettings.SMC.Z2.OffsetY = double.Parse(aDlgSMCSettings.Z2.OffsetY);
            myGeneralSettings.SMC.Z2.RelayForSpindleZ2 = aDlgSMCSettings.Z2.RelayForSpindleZ2;
            myGeneralSettings.SMC.Z2.OnZ2toZ = aDlgSMCSettings.Z2.OnZ2toZ;
            myGeneralSettings.SMC.Z2.RelayOnForSpindleZ2 = aDlgSMCSettings.Z2.RelayOnForSpindleZ2;
            myGeneralSettings.SMC.Z2.RelayForSpindleZ2Invert = aDlgSMCSettings.Z2.SpindleZ2Invert;

            // Update SMC Values
            myGeneralSettings.SMC.LimitingMotorCurrent = aDlgSMCSettings.Pins.LimitingMotorCurrent;
            // The direction, reference direction and reference switch inversions mirror the
            // filling method one to one.
            myGeneralSettings.SMC.AxisX.DriveDirectionInvert = aDlgSMCSettings.Pins.XDriveDirectionInvert;
            myGeneralSettings.SMC.AxisY.DriveDirectionInvert = aDlgSMCSettings.Pins.YDriveDirectionInvert;
            myGeneralSettings.SMC.AxisZ.DriveDirectionInvert = aDlgSMCSettings.Pins.ZDriveDirectionInvert;
            myGeneralSettings.SMC.AxisA.DriveDirectionInvert = aDlgSMCSettings.Pins.ADriveDirectionInvert;

            myGeneralSettings.SMC.AxisX.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.XReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.AxisY.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.YReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.AxisZ.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.ZReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.AxisA.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.AReferenceDriveDirectionInvert;

            myGeneralSettings.SMC.AxisX.ReferenceSwitchInvert = aDlgSMCSettings.Pins.XReferenceSwitchInvert;
            myGeneralSettings.SMC.AxisY.ReferenceSwitchInvert = aDlgSMCSettings.Pins.YReferenceSwitchInvert;
            myGeneralSettings.SMC.AxisZ.ReferenceSwitchInvert = aDlgSMCSettings.Pins.ZReferenceSwitchInvert;
            myGeneralSettings.SMC.AxisA.ReferenceSwitchInvert = aDlgSMCSettings.Pins.AReferenceSwitchInvert;

            // The dialog's integer is cast straight to ReferenceSequence, mirroring the int cast
            // used when filling the dialog.
            myGeneralSettings.SMC.ReferenceSequence =
                (De.Selmerex.SMC4D.Settings.ReferenceSequence)aDlgSMCSettings.Pins.ReferenceMoveSequenceXY;

            myGeneralSettings.SMC.HeightSensor.ScanAreaPinInvert = aDlgSMCSettings.Pins.ScanAreaInvert;
            // (byte)int.Parse keeps only the low 8 bits unless overflow checking is enabled, so
            // "300" would be stored as 44. The byte.Parse calls further down throw instead for
            // values above 255.
            myGeneralSettings.SMC.HeightSensor.ScanAreaPin = (byte)int.Parse(aDlgSMCSettings.Pins.ScanAreaPinNumber);
            myGeneralSettings.SMC.HeightSensor.MeasureToolPinInvert = aDlgSMCSettings.Pins.MeasureToolPinInvert;
            myGeneralSettings.SMC.HeightSensor.MeasureToolPin = (byte)int.Parse(aDlgSMCSettings.Pins.MeasureToolPinNumber);

            // The double-axis reference pin invert flags return one to one.
            myGeneralSettings.SMC.AxisX.DoubleRefPinInvert = aDlgSMCSettings.Pins.X2Invert;
            myGeneralSettings.SMC.AxisY.DoubleRefPinInvert = aDlgSMCSettings.Pins.Y2Invert;
            myGeneralSettings.SMC.AxisZ.DoubleRefPinInvert = aDlgSMCSettings.Pins.Z2Invert;
            myGeneralSettings.SMC.AxisA.DoubleRefPinInvert = aDlgSMCSettings.Pins.A2Invert;
            

            // The shown pin numbers are one-based, so 1 is subtracted before the byte cast: "1" is
            // stored as 0 and "4" as 3.
            myGeneralSettings.SMC.AxisX.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberX) - 1);
            myGeneralSettings.SMC.AxisY.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberY) - 1);
            myGeneralSettings.SMC.AxisZ.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberZ) - 1);
            myGeneralSettings.SMC.AxisA.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberA) - 1);

            // SwitchByte is rebuilt from zero, which clears any other bits it held. The spindle
            // case sets it to 1 directly, the same as adding 1, because it is the first flag after
            // the reset. Pump adds 2 and electric adds 4, each at most once, so the sum equals the
            // bitwise OR. Spindle and pump inverted gives 1 + 2 = 3.
            myGeneralSettings.SMC.SwitchByte= 0;
            if (aDlgSMCSettings.Pins.SpindleInvert)
                myGeneralSettings.SMC.SwitchByte = 1;                       // Spindle
            // The spindle and pump pin numbers go through SetSpindle and SetPump, the counterparts
            // of GetSpindle and GetPump used when filling the dialog.
            myGeneralSettings.Pins.SetSpindle(int.Parse(
                aDlgSMCSettings.Pins.SpindlePinNumber));
            if (aDlgSMCSettings.Pins.PumpInvert)
                myGeneralSettings.SMC.SwitchByte += 2 ;   // pump
            myGeneralSettings.Pins.SetPump(int.Parse(
                 aDlgSMCSettings.Pins.PumpPinNumber));
            if (aDlgSMCSettings.Pins.ElectricInvert)
                myGeneralSettings.SMC.SwitchByte += 4;    // electric, vacuum

            // The rotate axis inversions come from the Pins page, matching where they were shown.
            myGeneralSettings.SMC.Rotate.DriveDirectionInvert = aDlgSMCSettings.Pins.RotateDriveDirectionInvert;
            myGeneralSettings.SMC.Rotate.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.RotateReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.Rotate.ReferenceSwitchInvert = aDlgSMCSettings.Pins.RotateReferenceSwitchInvert;
            // byte.Parse rejects any value outside 0 to 255 with OverflowException.
            myGeneralSettings.AutoToolChange.ClampingDevicePin = byte.Parse(aDlgSMCSettings.Pins.ClampingDevice);
            myGeneralSettings.AutoToolChange.ClampingDevicePinInvert = aDlgSMCSettings.Pins.ClampingDeviceInvert;
            
            // The automatic Z measure pin uses byte.Parse as well; its invert flag and the
            // permanent free puff flag pass through unchanged.
            myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPin = byte.Parse(aDlgSMCSettings.Pins.MeasureZAutomaticallyPin);
            myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPinInvert = aDlgSMCSettings.Pins.MeasureZAutomaticallyPinInvert;
            myGeneralSettings.Measure.FreePuffPermanently = aDlgSMCSettings.Pins.Permanently;
            // InputSignale
            myGeneralSettings.ExternStartSignals.DisableMessageBoxes = aDlgSMCSettings.PinsPortB.DisableMessageBoxes;
            // Job, job continue, pause, reference, hood and free signal pins are all parsed with
            // (byte)int.Parse; their flags pass through unchanged.
            myGeneralSettings.ExternStartSignals.JobStart = aDlgSMCSettings.PinsPortB.InputSignalJobStart;
            myGeneralSettings.ExternStartSignals.JobInvert = aDlgSMCSettings.PinsPortB.InputSignalJobInvert;
            myGeneralSettings.ExternStartSignals.JobPin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignalJobPin);
            myGeneralSettings.ExternStartSignals.JobContinue = aDlgSMCSettings.PinsPortB.InputSignalJobContinue;
            myGeneralSettings.ExternStartSignals.JobContinueInvert = aDlgSMCSettings.PinsPortB.InputSignalJobContinueInvert;
            myGeneralSettings.ExternStartSignals.JobContinuePin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignalJobContinuePin);
            myGeneralSettings.SMC.Pause.ON = aDlgSMCSettings.PinsPortB.InputSignalPauseStart;
            myGeneralSettings.SMC.Pause.Invert = aDlgSMCSettings.PinsPortB.InputSignalPauseInvert;
            myGeneralSettings.SMC.Pause.Pin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignalPausePin);
            myGeneralSettings.ExternStartSignals.Reference = aDlgSMCSettings.PinsPortB.InputSignalReference;
            myGeneralSettings.ExternStartSignals.ReferenceInvert = aDlgSMCSettings.PinsPortB.InputSignalReferenceInvert;
            myGeneralSettings.ExternStartSignals.ReferencePin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignalReferencePin);
            myGeneralSettings.SMC.Hood.ON = aDlgSMCSettings.PinsPortB.InputSignalHood;
            myGeneralSettings.SMC.Hood.Invert = aDlgSMCSettings.PinsPortB.InputSignalHoodInvert;
            myGeneralSettings.SMC.Hood.Pin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignalHoodPin);
            myGeneralSettings.SMC.SpindleNotOnifHoodOpen = aDlgSMCSettings.PinsPortB.SpindleNotOnifHoodOpen;
            myGeneralSettings.SMC.FreeSignal1.ON = aDlgSMCSettings.PinsPortB.InputSignal1;
            myGeneralSettings.SMC.FreeSignal1.Invert = aDlgSMCSettings.PinsPortB.InputSignal1Invert;
            myGeneralSettings.SMC.FreeSignal1.Pin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignal1Pin);
            // The free signals' names are read from the dialog as plain text.
            myGeneralSettings.SMC.FreeSignal1.Name = aDlgSMCSettings.PinsPortB.InputSignal1Name;
            myGeneralSettings.SMC.FreeSignal2.ON = aDlgSMCSettings.PinsPortB.InputSignal2;
            myGeneralSettings.SMC.FreeSignal2.Invert = aDlgSMCSettings.PinsPortB.InputSignal2Invert;
            myGeneralSettings.SMC.FreeSignal2.Pin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignal2Pin);
            myGeneralSettings.SMC.FreeSignal2.Name = aDlgSMCSettings.PinsPortB.InputSignal2Name;
            // After the input signals, the output signals page applies its own values through
            // UpdateOutputs. This happens before the speeds and auto tool values below are read,
            // so a parse error later on does not undo it.
            aDlgSMCSettings.OutputSignals.UpdateOutputs();

            // Update SMC Speed
            myGeneralSettings.SMC.MaximumSpeedXY= aDlgSMCSettings.Speeds.MaximalSpeedXY;
            // The values from the Speeds page are assigned directly, without parsing.
            myGeneralSettings.SMC.AxisZ.MaximumSpeed = aDlgSMCSettings.Speeds.MaximalSpeedZ;
            myGeneralSettings.SMC.AxisA.MaximumSpeed = aDlgSMCSettings.Speeds.MaximalSpeedA;

            // The single XY reference speed is written to both X and Y.
            myGeneralSettings.SMC.AxisX.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedXY;
            myGeneralSettings.SMC.AxisY.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedXY;
            myGeneralSettings.SMC.AxisZ.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedZ;
            myGeneralSettings.SMC.AxisA.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedA;

            myGeneralSettings.SMC.ManualAdvanceAcceleration = aDlgSMCSettings.Speeds.ManualAcceleration;
            myGeneralSettings.SMC.ReferenceAcceleration = aDlgSMCSettings.Speeds.ReferenceAcceleration;
            myGeneralSettings.SMC.JobAcceleration = aDlgSMCSettings.Speeds.JobAcceleration;

            // ConstantWorkingSpeed and AngleDiff are assigned unchanged.
            myGeneralSettings.SMC.ConstantWorkingSpeed = aDlgSMCSettings.Speeds.ConstantWorkingSpeed;
            // StartStopSpeed is cast to float for the setting.
            myGeneralSettings.SMC.StartStopSpeed = (float)aDlgSMCSettings.Speeds.StartStopSpeed;
            myGeneralSettings.SMC.AngleDiff = aDlgSMCSettings.Speeds.AngleDiff;

            // The measure speeds are parsed as double. The automatic Z speed text was rounded to
            // three decimals when the dialog was filled.
            myGeneralSettings.SMC.MeasureToolSpeed = double.Parse(aDlgSMCSettings.MeasureSpeeds.MeasureSpeed);
            myGeneralSettings.AutomaticallyMeasureZforZeroPoint.AutomaticallyZScanSpeed = double.Parse(aDlgSMCSettings.MeasureSpeeds.MeasureZAutomaticallySpeed);
            myGeneralSettings.SMC.MeasureScanSpeed = double.Parse(aDlgSMCSettings.MeasureSpeeds.MeasureScanSpeed);


            // Update AutoTool Automatically toolchange and AutoToolOffset
            myGeneralSettings.Editor.AutoTool.On = aDlgSMCSettings.AutoTool.AutoChangeON;
            // The tool change position and travel distances are parsed as float.
            myGeneralSettings.Editor.AutoTool.Position.X = float.Parse(aDlgSMCSettings.AutoTool.AutoChangePositionX);
            myGeneralSettings.Editor.AutoTool.Position.Y = float.Parse(aDlgSMCSettings.AutoTool.AutoChangePositionY);
            myGeneralSettings.Editor.AutoTool.Position.Z = float.Parse(aDlgSMCSettings.AutoTool.AutoChangePositionZ);
            myGeneralSettings.AutoToolChange.Speed = float.Parse(aDlgSMCSettings.AutoTool.AutoChangeSpeed);
            myGeneralSettings.AutoToolChange.PUSpeed = float.Parse(aDlgSMCSettings.AutoTool.AutoChangePUSpeed);
            // WaitTime is cast to int, which drops any fraction.
            myGeneralSettings.AutoToolChange.WaitTime = (int)aDlgSMCSettings.AutoTool.AutoChangeWaitTime;
            myGeneralSettings.AutoToolChange.Way = float.Parse(aDlgSMCSettings.AutoTool.AutoChangeWay);
            myGeneralSettings.AutoToolChange.WayXY = float.Parse(aDlgSMCSettings.AutoTool.AutoChangeWayXY);
            // The T0 flag and both ARGB colours return unchanged.
            myGeneralSettings.Editor.AutoTool.UseT0 = aDlgSMCSettings.AutoTool.AutoChangeTO;
            myGeneralSettings.Editor.AutoTool.SelectedTxxArgb = aDlgSMCSettings.AutoTool.SelectedTxxArgb;
            myGeneralSettings.Editor.AutoTool.TxxArgb = aDlgSMCSettings.AutoTool.TxxArgb;
            // FreePuffSec is parsed as int and FreePuffPin with byte.Parse.
            myGeneralSettings.AutoToolChange.FreePuffSec = int.Parse(aDlgSMCSettings.AutoTool.FreePuff);
            myGeneralSettings.AutoToolChange.FreePuffPin = byte.Parse(aDlgSMCSettings.AutoTool.FreePuffOutput);
            myGeneralSettings.AutoToolChange.FreePuffPermanently = aDlgSMCSettings.AutoTool.FreePuffPermanently;
            // The WayIn flags and the Reference flag return one to one.
            myGeneralSettings.AutoToolChange.WayInX = aDlgSMCSettings.AutoTool.AutoChangeWayInX;
            myGeneralSettings.AutoToolChange.WayInY = aDlgSMCSettings.AutoTool.AutoChangeWayInY;
            myGeneralSettings.AutoToolChange.WayInZ = aDlgSMCSettings.AutoTool.AutoChangeWayInZ;
            myGeneralSettings.AutoToolChange.Reference = aDlgSMCSettings.AutoTool.Reference;

            // Rebuilds the offset list from the ListView: it is cleared first, then one
            // AutoToolOffset is added per row in row order. Deleted rows disappear and reordered
            // rows keep their new order; an empty ListView leaves the list empty.
            myGeneralSettings.Editor.AutoTool.AutoToolOffset.Clear();
            foreach (System.Windows.Forms.ListViewItem _item in aDlgSMCSettings.AutoTool.AutoToolOffset.Items)
            {
                De.Selmerex.Editor.Settings.AutoToolOffset _myAutoOffset = new De.Selmerex.Editor.Settings.AutoToolOffset();
                _myAutoOffset.View = _item.Checked;
                // X and Y come from SubItems[1] and SubItems[2]. The number column in SubItems[0]
                // is ignored, so numbering with or without T0 does not affect the stored offsets.
                _myAutoOffset.Offset = new System.Drawing.PointF (float.Parse(_item.SubItems[1].Text), float.Parse(_item.SubItems[2].Text));

                myGeneralSettings.Editor.AutoTool.AutoToolOffset.Add(_myAutoOffset);
            }

            // update U2 Additional
            myGeneralSettings.AutoToolChange.RelaySpindleCheckOn = aDlgSMCSettings.AutoToolU2Secury.RelaySpindleCheckOn;
            // The relay check pin uses byte.Parse, so values above 255 throw.
            myGeneralSettings.AutoToolChange.RelaySpindelCheck = byte.Parse(aDlgSMCSettings.AutoToolU2Secury.RelaySpindelCheck);
            myGeneralSettings.AutoToolChange.RelaySpindelCheckInvert = aDlgSMCSettings.AutoToolU2Secury.RelaySpindelCheckInvert;
            // The moves after tool up and after scan are parsed as double, each into the object it
            // was read from.
            myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.X = double.Parse(aDlgSMCSettings.AutoToolU2Secury.MoveAfterAutoToolX);
            myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.Y = double.Parse(aDlgSMCSettings.AutoToolU2Secury.MoveAfterAutoToolY);
            myGeneralSettings.AutoToolChange.MoveAfterScanUP.X = double.Parse(aDlgSMCSettings.AutoToolU2Secury.MoveAfterScanX);
            myGeneralSettings.AutoToolChange.MoveAfterScanUP.Y = double.Parse(aDlgSMCSettings.AutoToolU2Secury.MoveAfterScanY);
            // ReferenceOnlyWithoutTool returns unchanged.
            myGeneralSettings.AutoToolChange.ReferenceOnlyWithoutTool = aDlgSMCSettings.AutoToolU2Secury.ReferenceOnlyWithoutTool;

            // Update HightSensor
            myGeneralSettings.SMC.HeightSensor.SensorOffsetX = double.Parse(aDlgSMCSettings.HightSensor.ScanOffsetX);
            // The sensor offsets are parsed from their shown text, which was rounded to three
            // decimals when the dialog was filled.
            myGeneralSettings.SMC.HeightSensor.SensorOffsetY = double.Parse(aDlgSMCSettings.HightSensor.ScanOffsetY);

            // Update Password and Functionality
            if ( (aDlgSMCSettings.Password.NewPassword.Length >= 5) && 
                    (aDlgSMCSettings.Password.NewPassword.Equals(aDlgSMCSettings.Password.RepeatNewPassword)) &&
                    (myGeneralSettings.Password.Name.Equals (aDlgSMCSettings.Password.OldPassword)))
            {   // Password Accepted
                // Reached only when the new password has at least 5 characters, equals the
                // repeated entry, and the old entry equals the stored Name. Otherwise Name and
                // Clause stay unchanged and no error is raised. String.Equals is ordinal and
                // case-sensitive, so "Abcde" and "abcde" differ.
                myGeneralSettings.Password.Name = aDlgSMCSettings.Password.NewPassword;
                myGeneralSettings.Password.Clause = aDlgSMCSettings.Password.Cause;
            }
            // The reduced-functions values are written whether or not the password changed.
            myGeneralSettings.Functionality.ReduceFunctions = aDlgSMCSettings.Password.ReduceFunctions;
            myGeneralSettings.Functionality.User = aDlgSMCSettings.Password.ReduceUserName;
            myGeneralSettings.Functionality.Code = aDlgSMCSettings.Password.ReduceCode;
            // Update Backlash
            myGeneralSettings.SMC.Backlash.On = aDlgSMCSettings.Backlash.On;
            // The backlash flags return unchanged.
            myGeneralSettings.SMC.Backlash.MM = aDlgSMCSettings.Backlash.UnitMM;
            // The backlash distances are parsed as float; any text that is not a number throws
            // here.
            myGeneralSettings.SMC.Backlash.X = float.Parse(aDlgSMCSettings.Backlash.X);
            myGeneralSettings.SMC.Backlash.Y = float.Parse(aDlgSMCSettings.Backlash.Y);
            myGeneralSettings.SMC.Backlash.Z = float.Parse(aDlgSMCSettings.Backlash.Z);
            myGeneralSettings.SMC.Backlash.A = float.Parse(aDlgSMCSettings.Backlash.A);
        }
        #region private fields
        /// <summary>
        /// The settings object that both update methods read and write; it is set once, by the
        /// constructor.
        /// </summary>
        private De.Selmerex.CncGraF.Settings.GeneralSettings myGeneralSettings;
        #endregion

    }
}
