using System;

using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// All machine parameters of the controller; saved and loaded by the program with the
	/// XmlSerializer, so every value is a public read/write property and the field initializers
	/// are the defaults of a new machine. Speeds are in mm/s, waits in ms.
	/// </summary>
	[Serializable]
	public class SMCSettings
	{
		private string myName = "";

		private SMCAxis myAxisX = new SMCAxis(0, true);
		private SMCAxis myAxisY = new SMCAxis(1, true);
		private SMCAxis myAxisZ = new SMCAxis(2, true);
		private SMCAxis myAxisA = new SMCAxis(3, false);
		private Z2Settings myZ2 = new Z2Settings();
		private Rotate myRotate = new Rotate();
		private Tangential myTangential = new Tangential();
		private EmbossingPen myEmbossingPen = new EmbossingPen();
		private BacklashSettings myBacklash = new BacklashSettings();
		private ReferencePosition myReferencePosition = new ReferencePosition();
		private ReferenceSequence myReferenceSequence = ReferenceSequence.ZXYA;
		private HeightSensor myHeightSensor = new HeightSensor();
		private RestrictedAreaSettings myRestrictedArea = new RestrictedAreaSettings();
		private OutputSignals myOutputSignals = new OutputSignals();

		private InputSignal myHood = new InputSignal();
		private InputSignal myPause = new InputSignal();
		private InputSignal myFreeSignal1 = new InputSignal();
		private InputSignal myFreeSignal2 = new InputSignal();
		private bool mySpindleNotOnifHoodOpen = false;
		private int myCheckInputCounter = 3;

		private double myMaximumSpeedXY = 20;
		private double myStartStopSpeed = 5;
		private double myCurveSpeed = 0;
		private int myAngleDiff = 10;
		private bool myConstantWorkingSpeed = false;
		private int myJobAcceleration = 5;
		private int mySMCJobAcceleration = 3;
		private int myManualAdvanceAcceleration = 1;
		private int myReferenceAcceleration = 1;
		private double myMeasureToolSpeed = 2;
		private double myMeasureScanSpeed = 2;

		private int myWaitAfterSwitch = 100;
		private byte mySwitchByte = 0;
		private bool myLimitingMotorCurrent = false;

		public SMCSettings()
		{
		}

		/// <summary>
		/// Name of the machine, taken from the file the settings were saved to.
		/// </summary>
		public string Name
		{
			get { return myName; }
			set { myName = value; }
		}

		#region axes
		public SMCAxis AxisX
		{
			get { return myAxisX; }
			set { myAxisX = value; }
		}

		public SMCAxis AxisY
		{
			get { return myAxisY; }
			set { myAxisY = value; }
		}

		public SMCAxis AxisZ
		{
			get { return myAxisZ; }
			set { myAxisZ = value; }
		}

		public SMCAxis AxisA
		{
			get { return myAxisA; }
			set { myAxisA = value; }
		}

		public Z2Settings Z2
		{
			get { return myZ2; }
			set { myZ2 = value; }
		}

		public Rotate Rotate
		{
			get { return myRotate; }
			set { myRotate = value; }
		}

		public Tangential Tangential
		{
			get { return myTangential; }
			set { myTangential = value; }
		}

		public EmbossingPen EmbossingPen
		{
			get { return myEmbossingPen; }
			set { myEmbossingPen = value; }
		}

		public BacklashSettings Backlash
		{
			get { return myBacklash; }
			set { myBacklash = value; }
		}

		public ReferencePosition ReferencePosition
		{
			get { return myReferencePosition; }
			set { myReferencePosition = value; }
		}

		public ReferenceSequence ReferenceSequence
		{
			get { return myReferenceSequence; }
			set { myReferenceSequence = value; }
		}

		public HeightSensor HeightSensor
		{
			get { return myHeightSensor; }
			set { myHeightSensor = value; }
		}

		public RestrictedAreaSettings RestrictedArea
		{
			get { return myRestrictedArea; }
			set { myRestrictedArea = value; }
		}
		#endregion

		#region inputs and outputs
		public OutputSignals OutputSignals
		{
			get { return myOutputSignals; }
			set { myOutputSignals = value; }
		}

		public InputSignal Hood
		{
			get { return myHood; }
			set { myHood = value; }
		}

		public InputSignal Pause
		{
			get { return myPause; }
			set { myPause = value; }
		}

		public InputSignal FreeSignal1
		{
			get { return myFreeSignal1; }
			set { myFreeSignal1 = value; }
		}

		public InputSignal FreeSignal2
		{
			get { return myFreeSignal2; }
			set { myFreeSignal2 = value; }
		}

		public bool SpindleNotOnifHoodOpen
		{
			get { return mySpindleNotOnifHoodOpen; }
			set { mySpindleNotOnifHoodOpen = value; }
		}

		/// <summary>
		/// Number of polls an input must keep its level before it counts.
		/// </summary>
		public int CheckInputCounter
		{
			get { return myCheckInputCounter; }
			set { myCheckInputCounter = value; }
		}

		/// <summary>
		/// Polarity of the outputs: a set bit (1 spindle, 2 pump, 4 motor power) switches that
		/// output at low level. The controller gets the logical outputs XOR this byte.
		/// </summary>
		public byte SwitchByte
		{
			get { return mySwitchByte; }
			set { mySwitchByte = value; }
		}

		/// <summary>
		/// Wait after switching an output, in ms, e.g. for the spindle to run up.
		/// </summary>
		public int WaitAfterSwitch
		{
			get { return myWaitAfterSwitch; }
			set { myWaitAfterSwitch = value; }
		}

		public bool LimitingMotorCurrent
		{
			get { return myLimitingMotorCurrent; }
			set { myLimitingMotorCurrent = value; }
		}
		#endregion

		#region speeds
		public double MaximumSpeedXY
		{
			get { return myMaximumSpeedXY; }
			set { myMaximumSpeedXY = value; }
		}

		/// <summary>
		/// Speed the axes may start and stop at without a ramp.
		/// </summary>
		public double StartStopSpeed
		{
			get { return myStartStopSpeed; }
			set { myStartStopSpeed = value; }
		}

		/// <summary>
		/// Speed reduction in curves: 0 off, else the corner radius (in steps) per extra speed unit.
		/// </summary>
		public double CurveSpeed
		{
			get { return myCurveSpeed; }
			set { myCurveSpeed = value; }
		}

		/// <summary>
		/// Corner angle in degrees below which a corner is run without braking to start/stop speed.
		/// </summary>
		public int AngleDiff
		{
			get { return myAngleDiff; }
			set { myAngleDiff = value; }
		}

		/// <summary>
		/// Keeps the path speed constant whatever the share of the leading axis.
		/// </summary>
		public bool ConstantWorkingSpeed
		{
			get { return myConstantWorkingSpeed; }
			set { myConstantWorkingSpeed = value; }
		}

		/// <summary>
		/// Acceleration of jobs as set by the user; a higher value gives a flatter ramp.
		/// </summary>
		public int JobAcceleration
		{
			get { return myJobAcceleration; }
			set { myJobAcceleration = value; }
		}

		/// <summary>
		/// Ramp band 0 to 3 the controller gets for jobs, set from JobAcceleration by the ramp.
		/// </summary>
		public int SMCJobAcceleration
		{
			get { return mySMCJobAcceleration; }
			set { mySMCJobAcceleration = value; }
		}

		/// <summary>
		/// Ramp (0 to 3) of manual moves.
		/// </summary>
		public int ManualAdvanceAcceleration
		{
			get { return myManualAdvanceAcceleration; }
			set { myManualAdvanceAcceleration = value; }
		}

		/// <summary>
		/// Ramp (0 to 3) of reference runs.
		/// </summary>
		public int ReferenceAcceleration
		{
			get { return myReferenceAcceleration; }
			set { myReferenceAcceleration = value; }
		}

		public double MeasureToolSpeed
		{
			get { return myMeasureToolSpeed; }
			set { myMeasureToolSpeed = value; }
		}

		public double MeasureScanSpeed
		{
			get { return myMeasureScanSpeed; }
			set { myMeasureScanSpeed = value; }
		}
		#endregion

		#region steps
		/// <summary>
		/// Steps per mm of the axis, e.g. 400 steps per turn on 2 mm per turn give 200.
		/// </summary>
		public double GetStepsMMX()
		{
			return StepCalc.GetStepMM(myAxisX.StepsTurn, myAxisX.WayTurn);
		}

		public double GetStepsMMY()
		{
			return StepCalc.GetStepMM(myAxisY.StepsTurn, myAxisY.WayTurn);
		}

		public double GetStepsMMZ()
		{
			return StepCalc.GetStepMM(myAxisZ.StepsTurn, myAxisZ.WayTurn);
		}

		/// <summary>
		/// Steps per A unit: with the tangential knife per radian of its turn, else per unit of the
		/// A axis settings.
		/// </summary>
		public double GetStepsMMA()
		{
			if (myTangential.On)
				return GetStepsMMA(AAxisUnit.UNIT_SECOND);
			return StepCalc.GetStepMM(myAxisA.StepsTurn, myAxisA.WayTurn);
		}

		public double GetStepsMMA(AAxisUnit aUnit)
		{
			switch (aUnit)
			{
				case AAxisUnit.UNIT_SECOND:
					return StepCalc.GetStepMM(myTangential.StepsTurn, 2 * Math.PI);
				case AAxisUnit.Grad:
					return StepCalc.GetStepMM(myAxisA.StepsTurn, 360);
				default:
					return GetStepsMMA();
			}
		}
		#endregion

		#region drive directions
		public bool GetXDriveDirectionInvert()
		{
			return myAxisX.DriveDirectionInvert;
		}

		public bool GetYDriveDirectionInvert()
		{
			return myAxisY.DriveDirectionInvert;
		}

		public bool GetZDriveDirectionInvert()
		{
			return myAxisZ.DriveDirectionInvert;
		}

		/// <summary>
		/// The A drive turns the rotary axis when rotation is on, and takes its direction then.
		/// </summary>
		public bool GetADriveDirectionInvert()
		{
			if (myRotate.On)
				return myRotate.DriveDirectionInvert;
			return myAxisA.DriveDirectionInvert;
		}
		#endregion
	}
}
