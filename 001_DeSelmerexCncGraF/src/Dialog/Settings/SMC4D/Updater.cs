/*
 * Moves machine and controller settings between a shared GeneralSettings object and the pages of a
 * DlgSMCSettings dialog, in both directions. UpdateToDlgSMCSettings reads the settings and fills
 * the dialog, turning most numbers into text. UpdateFromDlgSMCSettings parses that text back and
 * writes it into the same settings object in place. The settings reference given to the
 * constructor is the only state, so the expected order is: fill the dialog, let the user edit,
 * then read it back. A few values are translated on the way: reference pin numbers shift by one,
 * three invert flags share one bit field, and the tool offset table is rebuilt from list rows.
 */
using System;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
    /// <summary>
    /// Apart from the password rule in the save method, input is checked only by the Parse calls,
    /// which throw on text they cannot read.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// The settings object that both methods read and change; it is set once in the constructor
        /// and never replaced.
        /// </summary>
        private GeneralSettings myGeneralSettings;

        /// <summary>
        /// No null check is made; a null argument fails only later, when either update method
        /// dereferences it.
        /// </summary>
        public Updater(GeneralSettings aGeneralSettings)
        {
            myGeneralSettings = aGeneralSettings;
        }
        /// <summary>
        /// Fills every page of the dialog from the settings. Numbers are formatted with
        /// parameterless ToString, which uses the current culture, the same culture the Parse calls
        /// in the save method use. Text written here is therefore in the format the save method
        /// expects.
        /// </summary>
        public void UpdateToDlgSMCSettings(DlgSMCSettings aDlgSMCSettings)
        {
            // axis
            aDlgSMCSettings.Axis.AxisLengthX = myGeneralSettings.Editor.AxisLength.X.ToString();
            // Axis lengths go into plain string properties, while the steps and way per turn below
            // go into the Text of controls that the Axis page exposes directly.
            aDlgSMCSettings.Axis.AxisLengthY = myGeneralSettings.Editor.AxisLength.Y.ToString();
            aDlgSMCSettings.Axis.AxisLengthZ = myGeneralSettings.Editor.AxisLength.Z.ToString();
            aDlgSMCSettings.Axis.AxisLengthA = myGeneralSettings.Editor.AxisLength.A.ToString();
            aDlgSMCSettings.Axis.StepsTurnX.Text = myGeneralSettings.SMC.AxisX.StepsTurn.ToString();
            aDlgSMCSettings.Axis.StepsTurnY.Text = myGeneralSettings.SMC.AxisY.StepsTurn.ToString();
            aDlgSMCSettings.Axis.StepsTurnZ.Text = myGeneralSettings.SMC.AxisZ.StepsTurn.ToString();
            aDlgSMCSettings.Axis.StepsTurnA.Text = myGeneralSettings.SMC.AxisA.StepsTurn.ToString();
            aDlgSMCSettings.Axis.WayTurnX.Text = myGeneralSettings.SMC.AxisX.WayTurn.ToString();
            aDlgSMCSettings.Axis.WayTurnY.Text = myGeneralSettings.SMC.AxisY.WayTurn.ToString();
            aDlgSMCSettings.Axis.WayTurnZ.Text = myGeneralSettings.SMC.AxisZ.WayTurn.ToString();
            aDlgSMCSettings.Axis.WayTurnA.Text = myGeneralSettings.SMC.AxisA.WayTurn.ToString();

            // Only X and Y carry a Double flag; the on flags and the area monitoring flags are
            // booleans copied as they are.
            aDlgSMCSettings.Axis.X2 = myGeneralSettings.SMC.AxisX.Double;
            aDlgSMCSettings.Axis.Y2 = myGeneralSettings.SMC.AxisY.Double;
            aDlgSMCSettings.Axis.X = myGeneralSettings.SMC.AxisX.On;
            aDlgSMCSettings.Axis.Y = myGeneralSettings.SMC.AxisY.On;
            aDlgSMCSettings.Axis.Z = myGeneralSettings.SMC.AxisZ.On;
            aDlgSMCSettings.Axis.AUsed = myGeneralSettings.SMC.AxisA.On;
            aDlgSMCSettings.Axis.MonitoringX = myGeneralSettings.SMC.AxisX.AreaMonitoring;
            aDlgSMCSettings.Axis.MonitoringY = myGeneralSettings.SMC.AxisY.AreaMonitoring;
            aDlgSMCSettings.Axis.MonitoringZ = myGeneralSettings.SMC.AxisZ.AreaMonitoring;
            aDlgSMCSettings.Axis.MonitoringA = myGeneralSettings.SMC.AxisA.AreaMonitoring;
            // Monitoring minimums exist for Z and A only; X and Y have just the on/off monitoring
            // flag.
            aDlgSMCSettings.Axis.MonitoringZMin = myGeneralSettings.SMC.AxisZ.MonitoringMin.ToString();
            aDlgSMCSettings.Axis.MonitoringAMin = myGeneralSettings.SMC.AxisA.MonitoringMin.ToString();

            // Each dialog corner flag takes the reference flag beside it. The save method writes
            // the same four pairs back, so a change to the pairing has to be made in both methods
            // together.
            aDlgSMCSettings.Axis.XMinYMin = myGeneralSettings.SMC.ReferencePosition.ReferenceLU;
            aDlgSMCSettings.Axis.XMinYMax = myGeneralSettings.SMC.ReferencePosition.ReferenceLO;
            aDlgSMCSettings.Axis.XMaxYMax = myGeneralSettings.SMC.ReferencePosition.ReferenceRO;
            aDlgSMCSettings.Axis.XMaxYMin = myGeneralSettings.SMC.ReferencePosition.ReferenceRU;
            // Only X, Y and Z have a speed-up value; the save method casts these back to int.
            aDlgSMCSettings.Axis.SpeedUpTheReferenceX = myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceX;
            aDlgSMCSettings.Axis.SpeedUpTheReferenceY = myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceY;
            aDlgSMCSettings.Axis.SpeedUpTheReferenceZ = myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceZ;
            // These are distances to move off the reference switch, one per axis including A. They
            // are shown as text and parsed as double on save.
            aDlgSMCSettings.Axis.MoveAfterReferenceX = myGeneralSettings.MoveFromReferenceSwitch.X.ToString();
            aDlgSMCSettings.Axis.MoveAfterReferenceY = myGeneralSettings.MoveFromReferenceSwitch.Y.ToString();
            aDlgSMCSettings.Axis.MoveAfterReferenceZ = myGeneralSettings.MoveFromReferenceSwitch.Z.ToString();
            aDlgSMCSettings.Axis.MoveAfterReferenceA = myGeneralSettings.MoveFromReferenceSwitch.A.ToString();

            //rotate
            aDlgSMCSettings.RotateAxis.RotateStepsTurn = myGeneralSettings.SMC.Rotate.StepsTurn.ToString();
            // The rotate steps per turn is stored as an int here, but the save method parses it as
            // float and truncates it, so a typed 200.7 is kept as 200.
            aDlgSMCSettings.RotateAxis.RotateAxisDiameter = myGeneralSettings.SMC.Rotate.Diameter.ToString();
            // XRotateAxis and YRotateAxis are independent flags in the dialog; the save method
            // folds them, together with RotateOn, into one editor axis number.
            aDlgSMCSettings.RotateAxis.XRotateAxis = myGeneralSettings.SMC.Rotate.XAxis;
            aDlgSMCSettings.RotateAxis.YRotateAxis = myGeneralSettings.SMC.Rotate.YAxis;
            aDlgSMCSettings.RotateAxis.RotateOn = myGeneralSettings.SMC.Rotate.On;

            //tangential
            aDlgSMCSettings.TangentialAxis.TGKnifeOn = myGeneralSettings.SMC.Tangential.On;
            // The angle, steps and speed fields are shown as text. On save they pass through
            // float.Parse, so a value of 0.1 comes back as about 0.100000001490116.
            aDlgSMCSettings.TangentialAxis.TGKnifeCorrectionAngle = myGeneralSettings.SMC.Tangential.RotateAngle.ToString();
            aDlgSMCSettings.TangentialAxis.TGKnifeStepsTurn = myGeneralSettings.SMC.Tangential.StepsTurn.ToString();
            aDlgSMCSettings.TangentialAxis.TGSpeedAngleTo = myGeneralSettings.SMC.Tangential.RotateAngleTo.ToString();
            aDlgSMCSettings.TangentialAxis.DoubleEdged = myGeneralSettings.SMC.Tangential.DoubleEdged;
            aDlgSMCSettings.TangentialAxis.SpeedFromTable = myGeneralSettings.SMC.Tangential.UseSpeed;
            aDlgSMCSettings.TangentialAxis.SpeedZ = myGeneralSettings.SMC.Tangential.SpeedZ.ToString();
            aDlgSMCSettings.TangentialAxis.SpeedOfZ = myGeneralSettings.SMC.Tangential.SpeedOfZ.ToString();

            // embossingpen
            aDlgSMCSettings.TangentialAxis.EmbossingPen = myGeneralSettings.SMC.EmbossingPen.ON;
            // The embossing pen settings live on the TangentialAxis page. Its relay flag goes into
            // that page's RelayForSpindleZ2, which is separate from the control of the same name
            // on the Z2 page.
            aDlgSMCSettings.TangentialAxis.OffsetX = myGeneralSettings.SMC.EmbossingPen.OffsetX.ToString();
            aDlgSMCSettings.TangentialAxis.OffsetY = myGeneralSettings.SMC.EmbossingPen.OffsetY.ToString();
            aDlgSMCSettings.TangentialAxis.RelayForSpindleZ2 = myGeneralSettings.SMC.EmbossingPen.RelayEmbossingPen;

            // z2
            aDlgSMCSettings.Z2.On = myGeneralSettings.SMC.Z2.On;
            // The Z2 offsets round-trip through double.Parse, unlike the tangential fields, so
            // they get no float rounding.
            aDlgSMCSettings.Z2.OffsetX = myGeneralSettings.SMC.Z2.OffsetX.ToString();
            aDlgSMCSettings.Z2.OffsetY = myGeneralSettings.SMC.Z2.OffsetY.ToString();
            aDlgSMCSettings.Z2.RelayForSpindleZ2 = myGeneralSettings.SMC.Z2.RelayForSpindleZ2;

            // pins
            aDlgSMCSettings.Pins.LimitingMotorCurrent = myGeneralSettings.SMC.LimitingMotorCurrent;

            // The drive, reference drive and reference switch inversions for X, Y and Z are plain
            // bool properties of the Pins page.
            aDlgSMCSettings.Pins.XDriveDirectionInvert = myGeneralSettings.SMC.AxisX.DriveDirectionInvert;
            aDlgSMCSettings.Pins.YDriveDirectionInvert = myGeneralSettings.SMC.AxisY.DriveDirectionInvert;
            aDlgSMCSettings.Pins.ZDriveDirectionInvert = myGeneralSettings.SMC.AxisZ.DriveDirectionInvert;
            // The A-axis flags are exposed as check box controls, so their Checked property is set
            // here; the save method reads Checked back.
            aDlgSMCSettings.Pins.ADriveDirectionInvert.Checked = myGeneralSettings.SMC.AxisA.DriveDirectionInvert;

            aDlgSMCSettings.Pins.XReferenceDriveDirectionInvert = myGeneralSettings.SMC.AxisX.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.YReferenceDriveDirectionInvert = myGeneralSettings.SMC.AxisY.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.ZReferenceDriveDirectionInvert = myGeneralSettings.SMC.AxisZ.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.AReferenceDriveDirectionInvert.Checked = myGeneralSettings.SMC.AxisA.ReferenceDriveDirectionInvert;

            aDlgSMCSettings.Pins.XReferenceSwitchInvert = myGeneralSettings.SMC.AxisX.ReferenceSwitchInvert;
            aDlgSMCSettings.Pins.YReferenceSwitchInvert = myGeneralSettings.SMC.AxisY.ReferenceSwitchInvert;
            aDlgSMCSettings.Pins.ZReferenceSwitchInvert = myGeneralSettings.SMC.AxisZ.ReferenceSwitchInvert;
            aDlgSMCSettings.Pins.AReferenceSwitchInvert.Checked = myGeneralSettings.SMC.AxisA.ReferenceSwitchInvert;
            // The enum is converted to its integer value for the dialog and cast back on save, so
            // the dialog's numbering must follow the enum's member values.
            aDlgSMCSettings.Pins.ReferenceMoveSequenceXY = (int)myGeneralSettings.SMC.ReferenceSequence;

            aDlgSMCSettings.Pins.ScanAreaInvert = myGeneralSettings.SMC.HeightSensor.ScanAreaPinInvert;
            // Height sensor pins are shown as stored, without the one-based shift used for the
            // reference pins below.
            aDlgSMCSettings.Pins.ScanAreaPinNumber = myGeneralSettings.SMC.HeightSensor.ScanAreaPin.ToString();
            aDlgSMCSettings.Pins.MeasureToolPinInvert = myGeneralSettings.SMC.HeightSensor.MeasureToolPinInvert;
            aDlgSMCSettings.Pins.MeasureToolPinNumber = myGeneralSettings.SMC.HeightSensor.MeasureToolPin.ToString();

            aDlgSMCSettings.Pins.X2Invert = myGeneralSettings.SMC.AxisX.DoubleRefPinInvert;
            aDlgSMCSettings.Pins.Y2Invert = myGeneralSettings.SMC.AxisY.DoubleRefPinInvert;
            // Stored reference pin numbers start at zero and are shown starting at one. A stored 0
            // appears as "1" and a stored 3 as "4"; the save method subtracts one again.
            aDlgSMCSettings.Pins.PinNumberX = ((byte)(myGeneralSettings.SMC.AxisX.ReferencePinNumber + 1)).ToString();
            aDlgSMCSettings.Pins.PinNumberY = ((byte)(myGeneralSettings.SMC.AxisY.ReferencePinNumber + 1)).ToString();
            aDlgSMCSettings.Pins.PinNumberZ = ((byte)(myGeneralSettings.SMC.AxisZ.ReferencePinNumber + 1)).ToString();
            aDlgSMCSettings.Pins.PinNumberA = ((byte)(myGeneralSettings.SMC.AxisA.ReferencePinNumber + 1)).ToString();

            // This tests bit 0 of SwitchByte. XOR with 1 clears that bit when it is set, and only
            // then is the result smaller than the original. For SwitchByte 5, 5 ^ 1 = 4 < 5, so
            // spindle invert is checked.
            if(((myGeneralSettings.SMC.SwitchByte ^ (1)) < myGeneralSettings.SMC.SwitchByte))
                aDlgSMCSettings.Pins.SpindleInvert = true;
            else
                aDlgSMCSettings.Pins.SpindleInvert = false;
            // The spindle pin comes from the Pins object, not from SMC, and is shown without any
            // shift.
            aDlgSMCSettings.Pins.SpindlePinNumber = myGeneralSettings.Pins.GetSpindle().ToString();

            // The same test on bit 1. For SwitchByte 5, 5 ^ 2 = 7, which is not smaller than 5, so
            // pump invert is cleared.
            if (((myGeneralSettings.SMC.SwitchByte ^ (2)) < myGeneralSettings.SMC.SwitchByte))
                aDlgSMCSettings.Pins.PumpInvert = true;
            else
                aDlgSMCSettings.Pins.PumpInvert = false;
            aDlgSMCSettings.Pins.PumpPinNumber = myGeneralSettings.Pins.GetPump().ToString();

            // The same test on bit 2. For SwitchByte 5, 5 ^ 4 = 1 < 5, so electric invert is
            // checked. No pin number is shown for this flag.
            if (((myGeneralSettings.SMC.SwitchByte ^ (4)) < myGeneralSettings.SMC.SwitchByte))
                aDlgSMCSettings.Pins.ElectricInvert = true;
            else
                aDlgSMCSettings.Pins.ElectricInvert = false;
            // The rotate-axis inversion flags sit on the Pins page, although the rest of the
            // rotate settings are on the RotateAxis page.
            aDlgSMCSettings.Pins.RotateDriveDirectionInvert = myGeneralSettings.SMC.Rotate.DriveDirectionInvert;
            aDlgSMCSettings.Pins.RotateReferenceDriveDirectionInvert = myGeneralSettings.SMC.Rotate.ReferenceDriveDirectionInvert;
            aDlgSMCSettings.Pins.RotateReferenceSwitchInvert = myGeneralSettings.SMC.Rotate.ReferenceSwitchInvert;
            // The clamping device and automatic Z measuring pins are shown unshifted. The save
            // method parses them with byte.Parse, which rejects text outside 0 to 255.
            aDlgSMCSettings.Pins.ClampingDevice = myGeneralSettings.AutoToolChange.ClampingDevicePin.ToString();
            aDlgSMCSettings.Pins.ClampingDeviceInvert = myGeneralSettings.AutoToolChange.ClampingDevicePinInvert;
            aDlgSMCSettings.Pins.MeasureZAutomaticallyPin = myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPin.ToString();
            aDlgSMCSettings.Pins.MeasureZAutomaticallyPinInvert = myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPinInvert;

            // pins Portb
            aDlgSMCSettings.PinsPortB.DisableMessageBoxes = myGeneralSettings.ExternStartSignals.DisableMessageBoxes;
            // The port B page mixes flags from ExternStartSignals with the pause, hood and free
            // signal settings held under SMC. Each signal has an on flag, an invert flag and a pin
            // number shown as text.
            aDlgSMCSettings.PinsPortB.InputSignalJobStart = myGeneralSettings.ExternStartSignals.JobStart;
            aDlgSMCSettings.PinsPortB.InputSignalJobInvert = myGeneralSettings.ExternStartSignals.JobInvert;
            aDlgSMCSettings.PinsPortB.InputSignalJobPin = myGeneralSettings.ExternStartSignals.JobPin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignalJobContinue = myGeneralSettings.ExternStartSignals.JobContinue;
            aDlgSMCSettings.PinsPortB.InputSignalJobContinueInvert = myGeneralSettings.ExternStartSignals.JobContinueInvert;
            aDlgSMCSettings.PinsPortB.InputSignalJobContinuePin = myGeneralSettings.ExternStartSignals.JobContinuePin.ToString();
            // Pause, hood and the two free signals are read from SMC rather than
            // ExternStartSignals, and the save method writes them back to the same places.
            aDlgSMCSettings.PinsPortB.InputSignalPauseStart = myGeneralSettings.SMC.Pause.ON;
            aDlgSMCSettings.PinsPortB.InputSignalPauseInvert = myGeneralSettings.SMC.Pause.Invert;
            aDlgSMCSettings.PinsPortB.InputSignalPausePin = myGeneralSettings.SMC.Pause.Pin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignalReference = myGeneralSettings.ExternStartSignals.Reference;
            aDlgSMCSettings.PinsPortB.InputSignalReferenceInvert = myGeneralSettings.ExternStartSignals.ReferenceInvert;
            aDlgSMCSettings.PinsPortB.InputSignalReferencePin = myGeneralSettings.ExternStartSignals.ReferencePin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignalHood = myGeneralSettings.SMC.Hood.ON;
            aDlgSMCSettings.PinsPortB.InputSignalHoodInvert = myGeneralSettings.SMC.Hood.Invert;
            aDlgSMCSettings.PinsPortB.InputSignalHoodPin = myGeneralSettings.SMC.Hood.Pin.ToString();
            aDlgSMCSettings.PinsPortB.SpindleNotOnifHoodOpen = myGeneralSettings.SMC.SpindleNotOnifHoodOpen;
            aDlgSMCSettings.PinsPortB.InputSignal1 = myGeneralSettings.SMC.FreeSignal1.ON;
            aDlgSMCSettings.PinsPortB.InputSignal1Invert = myGeneralSettings.SMC.FreeSignal1.Invert;
            aDlgSMCSettings.PinsPortB.InputSignal1Pin = myGeneralSettings.SMC.FreeSignal1.Pin.ToString();
            aDlgSMCSettings.PinsPortB.InputSignal2 = myGeneralSettings.SMC.FreeSignal2.ON;
            aDlgSMCSettings.PinsPortB.InputSignal2Invert = myGeneralSettings.SMC.FreeSignal2.Invert;
            aDlgSMCSettings.PinsPortB.InputSignal2Pin = myGeneralSettings.SMC.FreeSignal2.Pin.ToString();

            // speeds
            aDlgSMCSettings.Speeds.MaximalSpeedXY = myGeneralSettings.SMC.MaximumSpeedXY;
            // Speeds and accelerations are copied as numbers, not text, so the save method does no
            // parsing for them.
            aDlgSMCSettings.Speeds.MaximalSpeedZ = myGeneralSettings.SMC.AxisZ.MaximumSpeed;
            aDlgSMCSettings.Speeds.MaximalSpeedA = myGeneralSettings.SMC.AxisA.MaximumSpeed;
            // A single reference speed is shown for X and Y, and it is read from the X axis. The
            // save method writes it to both axes, so a different Y value is replaced on save.
            aDlgSMCSettings.Speeds.ReferenceSpeedXY = myGeneralSettings.SMC.AxisX.ReferenceSpeed;
            aDlgSMCSettings.Speeds.ReferenceSpeedZ = myGeneralSettings.SMC.AxisZ.ReferenceSpeed;
            aDlgSMCSettings.Speeds.ReferenceSpeedA = myGeneralSettings.SMC.AxisA.ReferenceSpeed;
            aDlgSMCSettings.Speeds.ManualAcceleration = myGeneralSettings.SMC.ManualAdvanceAcceleration;
            aDlgSMCSettings.Speeds.ReferenceAcceleration = myGeneralSettings.SMC.ReferenceAcceleration;
            aDlgSMCSettings.Speeds.JobAcceleration = myGeneralSettings.SMC.JobAcceleration;
            aDlgSMCSettings.Speeds.StartStopSpeed = myGeneralSettings.SMC.StartStopSpeed;
            aDlgSMCSettings.Speeds.ConstantWorkingSpeed = myGeneralSettings.SMC.ConstantWorkingSpeed;
            aDlgSMCSettings.Speeds.AngleDiff = myGeneralSettings.SMC.AngleDiff;

            // measurespeed
            aDlgSMCSettings.MeasureSpeeds.MeasureSpeed = myGeneralSettings.SMC.MeasureToolSpeed.ToString();
            // The automatic Z scan speed is rounded to three decimals and converted to decimal
            // before formatting, so 1.23456 is shown as "1.235".
            aDlgSMCSettings.MeasureSpeeds.MeasureZAutomaticallySpeed = ((decimal)Math.Round(myGeneralSettings.AutomaticallyMeasureZforZeroPoint.AutomaticallyZScanSpeed,3)).ToString();
            // The other two measuring speeds are shown unrounded.
            aDlgSMCSettings.MeasureSpeeds.MeasureScanSpeed = myGeneralSettings.SMC.MeasureScanSpeed.ToString();
            
            // aotutool
            aDlgSMCSettings.AutoTool.AutoChangeON = myGeneralSettings.Editor.AutoTool.On;
            // The tool change position is stored as double, but the save method parses it as
            // float, so it returns with float precision.
            aDlgSMCSettings.AutoTool.AutoChangePositionX = myGeneralSettings.Editor.AutoTool.Position.X.ToString();
            aDlgSMCSettings.AutoTool.AutoChangePositionY = myGeneralSettings.Editor.AutoTool.Position.Y.ToString();
            aDlgSMCSettings.AutoTool.AutoChangePositionZ = myGeneralSettings.Editor.AutoTool.Position.Z.ToString();
            aDlgSMCSettings.AutoTool.AutoChangeSpeed = myGeneralSettings.AutoToolChange.Speed.ToString();
            aDlgSMCSettings.AutoTool.AutoChangePUSpeed = myGeneralSettings.AutoToolChange.PUSpeed.ToString();
            // The wait time is copied as a value; the save method casts it to int, dropping any
            // fraction the dialog value carries.
            aDlgSMCSettings.AutoTool.AutoChangeWaitTime = myGeneralSettings.AutoToolChange.WaitTime;
            aDlgSMCSettings.AutoTool.AutoChangeWay = myGeneralSettings.AutoToolChange.Way.ToString();
            aDlgSMCSettings.AutoTool.AutoChangeWayXY = myGeneralSettings.AutoToolChange.WayXY.ToString();
            // This flag also decides how the offset rows below are numbered. It has to be set
            // before the loop, which reads it back through AutoChangeTO.
            aDlgSMCSettings.AutoTool.AutoChangeTO = myGeneralSettings.Editor.AutoTool.UseT0;
            aDlgSMCSettings.AutoTool.SelectedTxxArgb = myGeneralSettings.Editor.AutoTool.SelectedTxxArgb;
            aDlgSMCSettings.AutoTool.TxxArgb = myGeneralSettings.Editor.AutoTool.TxxArgb;
            aDlgSMCSettings.AutoTool.FreePuff = myGeneralSettings.AutoToolChange.FreePuffSec.ToString();
            aDlgSMCSettings.AutoTool.FreePuffPermanently = myGeneralSettings.AutoToolChange.FreePuffPermanently;
            aDlgSMCSettings.AutoTool.AutoChangeWayInX = myGeneralSettings.AutoToolChange.WayInX;
            aDlgSMCSettings.AutoTool.AutoChangeWayInY = myGeneralSettings.AutoToolChange.WayInY;
            aDlgSMCSettings.AutoTool.AutoChangeWayInZ = myGeneralSettings.AutoToolChange.WayInZ;
            aDlgSMCSettings.AutoTool.Reference = myGeneralSettings.AutoToolChange.Reference;
            // FreePuffOutput is parsed back with byte.Parse, so the save method accepts only 0 to
            // 255.
            aDlgSMCSettings.AutoTool.FreePuffOutput = myGeneralSettings.AutoToolChange.FreePuffPin.ToString();

            // Adds one list row per stored offset. Rows are appended to whatever the list already
            // holds, so the list must start empty for its rows to match the stored offsets.
            for (int i = 0; i < myGeneralSettings.Editor.AutoTool.AutoToolOffset.Count; i++)
            {
                // The offset collection is read by index and each element is cast to
                // AutoToolOffset; an element of another type throws InvalidCastException.
                De.Selmerex.Editor.Settings.AutoToolOffset lAutoOffset = (De.Selmerex.Editor.Settings.AutoToolOffset)myGeneralSettings.Editor.AutoTool.AutoToolOffset[i];
                // Each row's label is built from the loop index, so labels follow the stored
                // order; the labels themselves are not saved back.
                aDlgSMCSettings.AutoTool.AutoToolOffset.Items.Add(CreateItem(lAutoOffset, i, aDlgSMCSettings.AutoTool.AutoChangeTO));
            }
            // The RelaySpindelCheck pin is shown as text and parsed back with byte.Parse.
            aDlgSMCSettings.AutoToolSecury.RelaySpindleCheckOn = myGeneralSettings.AutoToolChange.RelaySpindleCheckOn;
            aDlgSMCSettings.AutoToolSecury.RelaySpindelCheck = myGeneralSettings.AutoToolChange.RelaySpindelCheck.ToString();
            aDlgSMCSettings.AutoToolSecury.RelaySpindelCheckInvert = myGeneralSettings.AutoToolChange.RelaySpindelCheckInvert;
            aDlgSMCSettings.AutoToolSecury.MoveAfterAutoToolX = myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.X.ToString();
            aDlgSMCSettings.AutoToolSecury.MoveAfterAutoToolY = myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.Y.ToString();
            aDlgSMCSettings.AutoToolSecury.MoveAfterScanX = myGeneralSettings.AutoToolChange.MoveAfterScanUP.X.ToString();
            aDlgSMCSettings.AutoToolSecury.MoveAfterScanY = myGeneralSettings.AutoToolChange.MoveAfterScanUP.Y.ToString();
            // The security page is switched with the same on flag that the tool change page shows.
            aDlgSMCSettings.AutoToolSecury.SetEnabled(myGeneralSettings.Editor.AutoTool.On);
            aDlgSMCSettings.AutoToolSecury.ReferenceOnlyWithoutTool = myGeneralSettings.AutoToolChange.ReferenceOnlyWithoutTool;

            // hightsensor
            aDlgSMCSettings.HightSensor.ScanOffsetX = Math.Round(myGeneralSettings.SMC.HeightSensor.SensorOffsetX,3).ToString();
            aDlgSMCSettings.HightSensor.ScanOffsetY = Math.Round(myGeneralSettings.SMC.HeightSensor.SensorOffsetY,3).ToString();

            //Umkehrspiel
            aDlgSMCSettings.Backlash.On = myGeneralSettings.SMC.Backlash.On;
            // UnitMM is a flag copied directly; the backlash amounts are shown as text with no
            // conversion between units.
            aDlgSMCSettings.Backlash.UnitMM = myGeneralSettings.SMC.Backlash.MM;
            aDlgSMCSettings.Backlash.X = myGeneralSettings.SMC.Backlash.X.ToString();
            aDlgSMCSettings.Backlash.Y = myGeneralSettings.SMC.Backlash.Y.ToString();
            aDlgSMCSettings.Backlash.Z = myGeneralSettings.SMC.Backlash.Z.ToString();
            aDlgSMCSettings.Backlash.A = myGeneralSettings.SMC.Backlash.A.ToString();
            // The stored password itself is not copied into the dialog; it is only compared during
            // save.
            aDlgSMCSettings.Password.ReduceFunctions = myGeneralSettings.Functionality.ReduceFunctions;
            aDlgSMCSettings.Password.ReduceUserName = myGeneralSettings.Functionality.User;
            aDlgSMCSettings.Password.ReduceCode = myGeneralSettings.Functionality.Code;

        }
        /// <summary>
        /// Builds one list row for a tool offset. The first column is the tool number: with aT0
        /// true numbering starts at 0, otherwise at 1, so index 2 shows "2" or "3". Sub-items 1 and
        /// 2 hold the X and Y offsets, and the check mark holds the View flag.
        /// </summary>
        private System.Windows.Forms.ListViewItem CreateItem(De.Selmerex.Editor.Settings.AutoToolOffset aAutoOffset, int aIndex, bool aT0)
        {
            System.Windows.Forms.ListViewItem lViewItem = null;
            if (aT0)
                lViewItem = new System.Windows.Forms.ListViewItem(aIndex.ToString());
            else
                lViewItem = new System.Windows.Forms.ListViewItem((aIndex + 1).ToString());
            // The save method reads these back by position as SubItems[1] and SubItems[2], so the
            // X offset must stay directly after the label column.
            lViewItem.SubItems.Add(aAutoOffset.Offset.X.ToString());
            lViewItem.SubItems.Add(aAutoOffset.Offset.Y.ToString());
            // The check mark is read back as View on save.
            lViewItem.Checked = aAutoOffset.View;
            return lViewItem;
        }
        /// <summary>
        /// Parses the dialog's text and writes every page back into the settings, using the current
        /// culture. A field that does not parse throws FormatException or OverflowException. Fields
        /// assigned before it are already changed and the rest stay untouched; nothing is rolled
        /// back.
        /// </summary>
        public void UpdateFromDlgSMCSettings(DlgSMCSettings aDlgSMCSettings)
        {
            // int.Parse rejects decimal text, so a steps value of "200.5" throws, while the way
            // per turn below accepts fractions.
            myGeneralSettings.SMC.AxisX.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnX.Text);
            myGeneralSettings.SMC.AxisY.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnY.Text);
            myGeneralSettings.SMC.AxisZ.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnZ.Text);
            myGeneralSettings.SMC.AxisA.StepsTurn = int.Parse(aDlgSMCSettings.Axis.StepsTurnA.Text);
            myGeneralSettings.SMC.AxisX.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnX.Text);
            myGeneralSettings.SMC.AxisY.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnY.Text);
            myGeneralSettings.SMC.AxisZ.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnZ.Text);
            myGeneralSettings.SMC.AxisA.WayTurn = double.Parse(aDlgSMCSettings.Axis.WayTurnA.Text);

            // Each axis length text is parsed twice, once for the editor copy and once for the SMC
            // axis, so both copies receive the same number.
            myGeneralSettings.Editor.AxisLength.X = int.Parse(aDlgSMCSettings.Axis.AxisLengthX);
            myGeneralSettings.Editor.AxisLength.Y = int.Parse(aDlgSMCSettings.Axis.AxisLengthY);
            myGeneralSettings.Editor.AxisLength.Z = int.Parse(aDlgSMCSettings.Axis.AxisLengthZ);
            myGeneralSettings.Editor.AxisLength.A = int.Parse(aDlgSMCSettings.Axis.AxisLengthA);
            myGeneralSettings.SMC.AxisX.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthX);
            myGeneralSettings.SMC.AxisY.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthY);
            myGeneralSettings.SMC.AxisZ.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthZ);
            myGeneralSettings.SMC.AxisA.AxisLength = int.Parse(aDlgSMCSettings.Axis.AxisLengthA);
            
            // Axis A is enabled from the AUsed flag, matching how the load method shows it.
            myGeneralSettings.SMC.AxisX.On = aDlgSMCSettings.Axis.X;
            myGeneralSettings.SMC.AxisY.On = aDlgSMCSettings.Axis.Y;
            myGeneralSettings.SMC.AxisZ.On = aDlgSMCSettings.Axis.Z;
            myGeneralSettings.SMC.AxisA.On = aDlgSMCSettings.Axis.AUsed;
            myGeneralSettings.SMC.AxisX.Double = aDlgSMCSettings.Axis.X2;
            myGeneralSettings.SMC.AxisY.Double = aDlgSMCSettings.Axis.Y2;
            myGeneralSettings.SMC.AxisX.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringX;
            myGeneralSettings.SMC.AxisY.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringY;
            myGeneralSettings.SMC.AxisZ.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringZ;
            myGeneralSettings.SMC.AxisA.AreaMonitoring = aDlgSMCSettings.Axis.MonitoringA;
            // Only Z and A have a monitoring minimum to parse.
            myGeneralSettings.SMC.AxisZ.MonitoringMin = double.Parse(aDlgSMCSettings.Axis.MonitoringZMin);
            myGeneralSettings.SMC.AxisA.MonitoringMin = double.Parse(aDlgSMCSettings.Axis.MonitoringAMin);

            myGeneralSettings.SMC.ReferencePosition.ReferenceLU = aDlgSMCSettings.Axis.XMinYMin;
            myGeneralSettings.SMC.ReferencePosition.ReferenceLO = aDlgSMCSettings.Axis.XMinYMax;
            myGeneralSettings.SMC.ReferencePosition.ReferenceRO = aDlgSMCSettings.Axis.XMaxYMax;
            myGeneralSettings.SMC.ReferencePosition.ReferenceRU = aDlgSMCSettings.Axis.XMaxYMin;
            // The cast to int drops any fraction the dialog values carry.
            myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceX = (int)aDlgSMCSettings.Axis.SpeedUpTheReferenceX;
            myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceY = (int)aDlgSMCSettings.Axis.SpeedUpTheReferenceY;
            myGeneralSettings.ReferenceSMCSettings.SpeedUpTheReferenceZ = (int)aDlgSMCSettings.Axis.SpeedUpTheReferenceZ;
            // All four move-off distances, including A, are parsed as double.
            myGeneralSettings.MoveFromReferenceSwitch.X = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceX);
            myGeneralSettings.MoveFromReferenceSwitch.Y = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceY);
            myGeneralSettings.MoveFromReferenceSwitch.Z = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceZ);
            myGeneralSettings.MoveFromReferenceSwitch.A = double.Parse(aDlgSMCSettings.Axis.MoveAfterReferenceA);

            //rotate
            myGeneralSettings.SMC.Rotate.On = aDlgSMCSettings.RotateAxis.RotateOn;
            // The diameter is parsed as float and then widened, so "0.1" is stored as about
            // 0.100000001490116.
            myGeneralSettings.SMC.Rotate.Diameter = (double)float.Parse(aDlgSMCSettings.RotateAxis.RotateAxisDiameter);
            myGeneralSettings.SMC.Rotate.XAxis = aDlgSMCSettings.RotateAxis.XRotateAxis;
            myGeneralSettings.SMC.Rotate.YAxis = aDlgSMCSettings.RotateAxis.YRotateAxis;
            // The cast to int truncates toward zero, so "400.9" becomes 400.
            myGeneralSettings.SMC.Rotate.StepsTurn = (int)float.Parse(aDlgSMCSettings.RotateAxis.RotateStepsTurn);
            // The editor diameter is taken from the SMC value just written, so this line must stay
            // after the SMC diameter is parsed.
            myGeneralSettings.Editor.Rotate.Diameter = (float)myGeneralSettings.SMC.Rotate.Diameter;
            // The editor axis number is 0 when no rotate axis applies, 1 for X and 2 for Y. It is
            // reset first so that turning rotate off clears an earlier choice.
            myGeneralSettings.Editor.Rotate.Axis = 0;
            if (myGeneralSettings.SMC.Rotate.On&&myGeneralSettings.SMC.Rotate.XAxis) myGeneralSettings.Editor.Rotate.Axis = 1;
            // This test runs after the X test, so if rotate is on and both X and Y are set, Y wins
            // and the axis becomes 2. With rotate off both tests fail and the axis stays 0.
            if (myGeneralSettings.SMC.Rotate.On && myGeneralSettings.SMC.Rotate.YAxis) myGeneralSettings.Editor.Rotate.Axis = 2;

            //tangential
            myGeneralSettings.SMC.Tangential.On = aDlgSMCSettings.TangentialAxis.TGKnifeOn;
            // The tangential numbers go through float.Parse, so each keeps only float precision,
            // and the steps per turn below is truncated to int.
            myGeneralSettings.SMC.Tangential.RotateAngle = (double)float.Parse(aDlgSMCSettings.TangentialAxis.TGKnifeCorrectionAngle);
            myGeneralSettings.SMC.Tangential.StepsTurn = (int)float.Parse(aDlgSMCSettings.TangentialAxis.TGKnifeStepsTurn);
            myGeneralSettings.SMC.Tangential.RotateAngleTo = (double)float.Parse(aDlgSMCSettings.TangentialAxis.TGSpeedAngleTo);
            myGeneralSettings.SMC.Tangential.DoubleEdged = aDlgSMCSettings.TangentialAxis.DoubleEdged;
            myGeneralSettings.SMC.Tangential.UseSpeed = aDlgSMCSettings.TangentialAxis.SpeedFromTable;
            myGeneralSettings.SMC.Tangential.SpeedZ = (double)float.Parse(aDlgSMCSettings.TangentialAxis.SpeedZ);
            myGeneralSettings.SMC.Tangential.SpeedOfZ = (double)float.Parse(aDlgSMCSettings.TangentialAxis.SpeedOfZ);

            // embossingpen
            myGeneralSettings.SMC.EmbossingPen.ON = aDlgSMCSettings.TangentialAxis.EmbossingPen;
            // The embossing pen offsets are parsed directly as double.
            myGeneralSettings.SMC.EmbossingPen.OffsetX = double.Parse(aDlgSMCSettings.TangentialAxis.OffsetX);
            myGeneralSettings.SMC.EmbossingPen.OffsetY = double.Parse(aDlgSMCSettings.TangentialAxis.OffsetY);
            myGeneralSettings.SMC.EmbossingPen.RelayEmbossingPen = aDlgSMCSettings.TangentialAxis.RelayForSpindleZ2;
            
            // z2
            myGeneralSettings.SMC.Z2.On = aDlgSMCSettings.Z2.On;
            myGeneralSettings.SMC.Z2.OffsetX =double.Parse(aDlgSMCSettings.Z2.OffsetX);
            myGeneralSettings.SMC.Z2.OffsetY = double.Parse(aDlgSMCSettings.Z2.OffsetY);
            myGeneralSettings.SMC.Z2.RelayForSpindleZ2 = aDlgSMCSettings.Z2.RelayForSpindleZ2;

            // pins
            
            myGeneralSettings.SMC.LimitingMotorCurrent = aDlgSMCSettings.Pins.LimitingMotorCurrent;

            // Inversion flags are taken from plain bools for X, Y and Z and from the check box
            // controls for A, matching the load method.
            myGeneralSettings.SMC.AxisX.DriveDirectionInvert = aDlgSMCSettings.Pins.XDriveDirectionInvert;
            myGeneralSettings.SMC.AxisY.DriveDirectionInvert = aDlgSMCSettings.Pins.YDriveDirectionInvert;
            myGeneralSettings.SMC.AxisZ.DriveDirectionInvert = aDlgSMCSettings.Pins.ZDriveDirectionInvert;
            myGeneralSettings.SMC.AxisA.DriveDirectionInvert = aDlgSMCSettings.Pins.ADriveDirectionInvert.Checked;

            myGeneralSettings.SMC.AxisX.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.XReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.AxisY.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.YReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.AxisZ.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.ZReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.AxisA.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.AReferenceDriveDirectionInvert.Checked;

            myGeneralSettings.SMC.AxisX.ReferenceSwitchInvert = aDlgSMCSettings.Pins.XReferenceSwitchInvert;
            myGeneralSettings.SMC.AxisY.ReferenceSwitchInvert = aDlgSMCSettings.Pins.YReferenceSwitchInvert;
            myGeneralSettings.SMC.AxisZ.ReferenceSwitchInvert = aDlgSMCSettings.Pins.ZReferenceSwitchInvert;
            myGeneralSettings.SMC.AxisA.ReferenceSwitchInvert = aDlgSMCSettings.Pins.AReferenceSwitchInvert.Checked;
            // Casting an int to an enum does not check that the value is a defined member, so
            // whatever number the dialog returns is stored.
            myGeneralSettings.SMC.ReferenceSequence = (De.Selmerex.SMC4D.Settings.ReferenceSequence)aDlgSMCSettings.Pins.ReferenceMoveSequenceXY;

            myGeneralSettings.SMC.HeightSensor.ScanAreaPinInvert = aDlgSMCSettings.Pins.ScanAreaInvert;
            // The text is parsed as int and then cast to byte. Unless the build enables checked
            // arithmetic, a value outside 0 to 255 wraps, so "256" is stored as 0.
            myGeneralSettings.SMC.HeightSensor.ScanAreaPin = (byte)int.Parse(aDlgSMCSettings.Pins.ScanAreaPinNumber);
            myGeneralSettings.SMC.HeightSensor.MeasureToolPinInvert = aDlgSMCSettings.Pins.MeasureToolPinInvert;
            myGeneralSettings.SMC.HeightSensor.MeasureToolPin = (byte)int.Parse(aDlgSMCSettings.Pins.MeasureToolPinNumber);
            
            myGeneralSettings.SMC.AxisX.DoubleRefPinInvert = aDlgSMCSettings.Pins.X2Invert;
            myGeneralSettings.SMC.AxisY.DoubleRefPinInvert = aDlgSMCSettings.Pins.Y2Invert;
            // The one-based number typed in the dialog is shifted back to zero-based: "1" stores 0
            // and "4" stores 3.
            myGeneralSettings.SMC.AxisX.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberX) - 1);
            myGeneralSettings.SMC.AxisY.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberY) - 1);
            myGeneralSettings.SMC.AxisZ.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberZ) - 1);
            myGeneralSettings.SMC.AxisA.ReferencePinNumber = (byte)(int.Parse(aDlgSMCSettings.Pins.PinNumberA) - 1);

            // SwitchByte is rebuilt from the three invert flags on each save: spindle adds 1, pump
            // 2 and electric 4. With spindle and electric checked it becomes 1 + 4 = 5, which the
            // load method decodes back into the same boxes. Any other bits it held before are
            // cleared here.
            myGeneralSettings.SMC.SwitchByte = 0;
            // The spindle bit is assigned rather than added, which gives the right result only
            // because it comes straight after the reset to 0. It must remain the first flag set.
            if (aDlgSMCSettings.Pins.SpindleInvert)
                myGeneralSettings.SMC.SwitchByte = 1;
            // The spindle pin goes to the Pins object and does not touch SwitchByte.
            myGeneralSettings.Pins.SetSpindle(int.Parse(aDlgSMCSettings.Pins.SpindlePinNumber));
 
            if (aDlgSMCSettings.Pins.PumpInvert)
                myGeneralSettings.SMC.SwitchByte += 2;
            // SetPump takes the parsed int with no shift, matching the unshifted GetPump value
            // shown on load.
            myGeneralSettings.Pins.SetPump(int.Parse(aDlgSMCSettings.Pins.PumpPinNumber));

            // The electric flag has no pin to save, only its bit.
            if (aDlgSMCSettings.Pins.ElectricInvert)
                myGeneralSettings.SMC.SwitchByte += 4;

            myGeneralSettings.SMC.Rotate.DriveDirectionInvert = aDlgSMCSettings.Pins.RotateDriveDirectionInvert;
            myGeneralSettings.SMC.Rotate.ReferenceDriveDirectionInvert = aDlgSMCSettings.Pins.RotateReferenceDriveDirectionInvert;
            myGeneralSettings.SMC.Rotate.ReferenceSwitchInvert = aDlgSMCSettings.Pins.RotateReferenceSwitchInvert;
            // byte.Parse throws OverflowException for numbers outside 0 to 255 and FormatException
            // for non-numeric text.
            myGeneralSettings.AutoToolChange.ClampingDevicePin = byte.Parse(aDlgSMCSettings.Pins.ClampingDevice);
            myGeneralSettings.AutoToolChange.ClampingDevicePinInvert = aDlgSMCSettings.Pins.ClampingDeviceInvert;
            myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPin = byte.Parse(aDlgSMCSettings.Pins.MeasureZAutomaticallyPin);
            myGeneralSettings.AutomaticallyMeasureZforZeroPoint.ZAutomaticallyPinInvert = aDlgSMCSettings.Pins.MeasureZAutomaticallyPinInvert;

            // pinsportb
            myGeneralSettings.ExternStartSignals.DisableMessageBoxes = aDlgSMCSettings.PinsPortB.DisableMessageBoxes;
            myGeneralSettings.ExternStartSignals.JobStart = aDlgSMCSettings.PinsPortB.InputSignalJobStart;
            myGeneralSettings.ExternStartSignals.JobInvert = aDlgSMCSettings.PinsPortB.InputSignalJobInvert;
            // The port B pins are parsed as int and then cast to byte. Unlike byte.Parse, this
            // does not throw for numbers outside 0 to 255; they wrap unless checked arithmetic is
            // on.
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
            // The free signal names are taken from the dialog unchanged.
            myGeneralSettings.SMC.FreeSignal1.Name = aDlgSMCSettings.PinsPortB.InputSignal1Name;
            myGeneralSettings.SMC.FreeSignal2.ON = aDlgSMCSettings.PinsPortB.InputSignal2;
            myGeneralSettings.SMC.FreeSignal2.Invert = aDlgSMCSettings.PinsPortB.InputSignal2Invert;
            myGeneralSettings.SMC.FreeSignal2.Pin = (byte)int.Parse(aDlgSMCSettings.PinsPortB.InputSignal2Pin);
            myGeneralSettings.SMC.FreeSignal2.Name = aDlgSMCSettings.PinsPortB.InputSignal2Name;
            
            // speeds
            myGeneralSettings.SMC.MaximumSpeedXY = aDlgSMCSettings.Speeds.MaximalSpeedXY;
            myGeneralSettings.SMC.AxisZ.MaximumSpeed = aDlgSMCSettings.Speeds.MaximalSpeedZ;
            myGeneralSettings.SMC.AxisA.MaximumSpeed = aDlgSMCSettings.Speeds.MaximalSpeedA;
            // The one XY reference speed is written to both the X and Y axes.
            myGeneralSettings.SMC.AxisX.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedXY;
            myGeneralSettings.SMC.AxisY.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedXY;
            myGeneralSettings.SMC.AxisZ.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedZ;
            myGeneralSettings.SMC.AxisA.ReferenceSpeed = aDlgSMCSettings.Speeds.ReferenceSpeedA;
            myGeneralSettings.SMC.ManualAdvanceAcceleration = aDlgSMCSettings.Speeds.ManualAcceleration;
            myGeneralSettings.SMC.ReferenceAcceleration = aDlgSMCSettings.Speeds.ReferenceAcceleration;
            myGeneralSettings.SMC.JobAcceleration = aDlgSMCSettings.Speeds.JobAcceleration;
            myGeneralSettings.SMC.ConstantWorkingSpeed = aDlgSMCSettings.Speeds.ConstantWorkingSpeed;
            // The start/stop speed is narrowed to float before it is stored as double, so it keeps
            // only float precision.
            myGeneralSettings.SMC.StartStopSpeed = (double)(float)aDlgSMCSettings.Speeds.StartStopSpeed;
            myGeneralSettings.SMC.AngleDiff = aDlgSMCSettings.Speeds.AngleDiff;

            // measurespeed
            myGeneralSettings.SMC.MeasureToolSpeed = double.Parse(aDlgSMCSettings.MeasureSpeeds.MeasureSpeed);
            // The automatic Z scan speed was shown rounded to three decimals, so the rounded value
            // is what gets stored unless the user edits it.
            myGeneralSettings.AutomaticallyMeasureZforZeroPoint.AutomaticallyZScanSpeed = double.Parse(aDlgSMCSettings.MeasureSpeeds.MeasureZAutomaticallySpeed);
            myGeneralSettings.SMC.MeasureScanSpeed =double.Parse(aDlgSMCSettings.MeasureSpeeds.MeasureScanSpeed);
            
            // aotutool
            myGeneralSettings.Editor.AutoTool.On = aDlgSMCSettings.AutoTool.AutoChangeON;
            // Each tool change coordinate passes through float.Parse, so it keeps only float
            // precision.
            myGeneralSettings.Editor.AutoTool.Position.X = (double)float.Parse(aDlgSMCSettings.AutoTool.AutoChangePositionX);
            myGeneralSettings.Editor.AutoTool.Position.Y = (double)float.Parse(aDlgSMCSettings.AutoTool.AutoChangePositionY);
            myGeneralSettings.Editor.AutoTool.Position.Z = (double)float.Parse(aDlgSMCSettings.AutoTool.AutoChangePositionZ);
            myGeneralSettings.AutoToolChange.Speed = float.Parse(aDlgSMCSettings.AutoTool.AutoChangeSpeed);
            myGeneralSettings.AutoToolChange.PUSpeed = float.Parse(aDlgSMCSettings.AutoTool.AutoChangePUSpeed);
            // The cast to int drops any fraction.
            myGeneralSettings.AutoToolChange.WaitTime = (int)aDlgSMCSettings.AutoTool.AutoChangeWaitTime;
            myGeneralSettings.AutoToolChange.Way = float.Parse(aDlgSMCSettings.AutoTool.AutoChangeWay);
            myGeneralSettings.AutoToolChange.WayXY = float.Parse(aDlgSMCSettings.AutoTool.AutoChangeWayXY);
            // UseT0 is saved, but the offset rows below are rebuilt without their labels. Changing
            // it therefore only affects how the rows are numbered the next time the dialog is
            // filled.
            myGeneralSettings.Editor.AutoTool.UseT0 = aDlgSMCSettings.AutoTool.AutoChangeTO;
            myGeneralSettings.Editor.AutoTool.SelectedTxxArgb = aDlgSMCSettings.AutoTool.SelectedTxxArgb;
            myGeneralSettings.Editor.AutoTool.TxxArgb = aDlgSMCSettings.AutoTool.TxxArgb;

            // FreePuffSec must be a whole number; int.Parse throws on "1.5".
            myGeneralSettings.AutoToolChange.FreePuffSec = int.Parse(aDlgSMCSettings.AutoTool.FreePuff);
            myGeneralSettings.AutoToolChange.FreePuffPin = byte.Parse(aDlgSMCSettings.AutoTool.FreePuffOutput);
            myGeneralSettings.AutoToolChange.FreePuffPermanently = aDlgSMCSettings.AutoTool.FreePuffPermanently;
            myGeneralSettings.AutoToolChange.WayInX = aDlgSMCSettings.AutoTool.AutoChangeWayInX;
            myGeneralSettings.AutoToolChange.WayInY = aDlgSMCSettings.AutoTool.AutoChangeWayInY;
            myGeneralSettings.AutoToolChange.WayInZ = aDlgSMCSettings.AutoTool.AutoChangeWayInZ;
            myGeneralSettings.AutoToolChange.Reference = aDlgSMCSettings.AutoTool.Reference;
            // The stored offsets are cleared and rebuilt from the list rows in display order, so
            // rows added or removed in the dialog change the stored collection. If a row fails to
            // parse, the collection keeps only the rows before it.
            myGeneralSettings.Editor.AutoTool.AutoToolOffset.Clear();
            foreach(System.Windows.Forms.ListViewItem lViewItem in aDlgSMCSettings.AutoTool.AutoToolOffset.Items)
            {
                 // A new offset object is created for each row.
                 De.Selmerex.Editor.Settings.AutoToolOffset lAutoOffsets = new De.Selmerex.Editor.Settings.AutoToolOffset();
                 lAutoOffsets.View = lViewItem.Checked;
                 // Only sub-items 1 and 2 are read and the label in column 0 is ignored, so
                 // numbering with or without T0 does not affect what is saved. A row with fewer
                 // than three columns throws ArgumentOutOfRangeException.
                 lAutoOffsets.Offset = new System.Drawing.PointF(float.Parse(lViewItem.SubItems[1].Text), float.Parse(lViewItem.SubItems[2].Text));
                 myGeneralSettings.Editor.AutoTool.AutoToolOffset.Add(lAutoOffsets);
            }
            // The relay check pin uses byte.Parse, so out-of-range text throws instead of
            // wrapping.
            myGeneralSettings.AutoToolChange.RelaySpindleCheckOn = aDlgSMCSettings.AutoToolSecury.RelaySpindleCheckOn;
            myGeneralSettings.AutoToolChange.RelaySpindelCheck = byte.Parse(aDlgSMCSettings.AutoToolSecury.RelaySpindelCheck);
            myGeneralSettings.AutoToolChange.RelaySpindelCheckInvert = aDlgSMCSettings.AutoToolSecury.RelaySpindelCheckInvert;
            // The move-after distances are parsed as double and go to two different holders: the
            // editor's auto-tool settings and the tool change settings.
            myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.X = double.Parse(aDlgSMCSettings.AutoToolSecury.MoveAfterAutoToolX);
            myGeneralSettings.Editor.AutoTool.MoveAfterAutoToolUp.Y = double.Parse(aDlgSMCSettings.AutoToolSecury.MoveAfterAutoToolY);
            myGeneralSettings.AutoToolChange.MoveAfterScanUP.X = double.Parse(aDlgSMCSettings.AutoToolSecury.MoveAfterScanX);
            myGeneralSettings.AutoToolChange.MoveAfterScanUP.Y = double.Parse(aDlgSMCSettings.AutoToolSecury.MoveAfterScanY);
            myGeneralSettings.AutoToolChange.ReferenceOnlyWithoutTool = aDlgSMCSettings.AutoToolSecury.ReferenceOnlyWithoutTool;

             // hightsensor
            myGeneralSettings.SMC.HeightSensor.SensorOffsetX = double.Parse(aDlgSMCSettings.HightSensor.ScanOffsetX);
            myGeneralSettings.SMC.HeightSensor.SensorOffsetY = double.Parse(aDlgSMCSettings.HightSensor.ScanOffsetY);
            
            myGeneralSettings.SMC.HeightSensor.SensorOffsetX = double.Parse(aDlgSMCSettings.HightSensor.ScanOffsetX);
            myGeneralSettings.SMC.HeightSensor.SensorOffsetY = double.Parse(aDlgSMCSettings.HightSensor.ScanOffsetY);
            // The stored password is replaced only when three conditions hold: the typed old
            // password equals it (string.Equals, case-sensitive ordinal), the new one has at least
            // 5 characters, and the repeat equals the new one. Otherwise it stays as it was, and
            // no message or exception tells the caller. For example, a correct old password with
            // the new password "abcd" fails the length test.
            if (myGeneralSettings.Password.Name.Equals(aDlgSMCSettings.Password.OldPassword)
                && aDlgSMCSettings.Password.NewPassword.Length >= 5 && aDlgSMCSettings.Password.NewPassword.Equals(aDlgSMCSettings.Password.RepeatNewPassword))
            {
                // Clause is written only together with a successful password change.
                myGeneralSettings.Password.Name = aDlgSMCSettings.Password.NewPassword;
                myGeneralSettings.Password.Clause = aDlgSMCSettings.Password.Cause;
            }
            // The reduced-functions settings are saved whether or not the password check above
            // succeeded.
            myGeneralSettings.Functionality.ReduceFunctions = aDlgSMCSettings.Password.ReduceFunctions;
            myGeneralSettings.Functionality.User            = aDlgSMCSettings.Password.ReduceUserName;
            myGeneralSettings.Functionality.Code            = aDlgSMCSettings.Password.ReduceCode;

            // Umkehrspiel
            myGeneralSettings.SMC.Backlash.On = aDlgSMCSettings.Backlash.On;
            // UnitMM is stored as a flag; the amounts below are not converted between units.
            myGeneralSettings.SMC.Backlash.MM = aDlgSMCSettings.Backlash.UnitMM;
            // The backlash amounts pass through float.Parse, so each keeps only float precision;
            // "0.1" is stored as about 0.100000001490116.
            myGeneralSettings.SMC.Backlash.X = (double)float.Parse(aDlgSMCSettings.Backlash.X);
            myGeneralSettings.SMC.Backlash.Y = (double)float.Parse(aDlgSMCSettings.Backlash.Y);
            myGeneralSettings.SMC.Backlash.Z = (double)float.Parse(aDlgSMCSettings.Backlash.Z);
            myGeneralSettings.SMC.Backlash.A = (double)float.Parse(aDlgSMCSettings.Backlash.A);

        }
    }
}
