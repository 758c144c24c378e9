using System;
using System.Xml.Serialization;

namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// Axis object for the controller.
	/// </summary>
	[Serializable]
	public class SMCAxis
	{
		#region Variables
		/// <summary>
		/// This is false by default, while the three other inversion flags below default to true.
		/// </summary>
		private bool myDoubleRefPinInvert = false;
		/// <summary>
		/// The DoubleRefPin and DoubleRefPinInvert settings go with this flag, which is false by
		/// default.
		/// </summary>
		private bool myDouble = false;
		private byte myReferencePinNumber;
		/// <summary>
		/// No range check is applied here or in MonitoringMin, so negative or zero values are
		/// stored as given.
		/// </summary>
		private double myAreaMonitoringTolerance = 0.1;
		private bool myAreaMonitoring = true;
		private double myMonitoringMin = 15.0;
		/// <summary>
		/// This is an int, while ReferencePinNumber is a byte; values above 255 are accepted here
		/// only.
		/// </summary>
		private int myDoubleRefPin = 3;
		private bool myOn = true;
		/// <summary>
		/// -1 is the default until a length is set; the value is used as a count of steps, so
		/// callers should not treat it as a real length.
		/// </summary>
		private int myAxisLength = -1;
		/// <summary>
		/// With 400 steps and 2 units of travel per turn, one step moves the axis 2 / 400 = 0.005
		/// units, and 100 units take 20000 steps.
		/// </summary>
		private int myStepsTurn = 400;
		private double myWayTurn = 2;
		private double myMaximumSpeed = 20.0;		
		/// <summary>
		/// The default homing speed, 15, lies below the default maximum speed of 20; neither setter
		/// enforces this order.
		/// </summary>
		private double myReferenceSpeed = 15.0;
		/// <summary>
		/// All three inversion flags default to true, so an axis built without setting them runs
		/// inverted.
		/// </summary>
		private bool myReferenceDriveDirectionInvert = true;
		private bool myDriveDirectionInvert = true;
		private bool myReferenceSwitchInvert = true;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public SMCAxis() 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="aReferencePinNumber">The number of the reference pin.</param>
		/// <param name="aOn">On or off.</param>
		public SMCAxis(byte aReferencePinNumber, bool aOn)
		{
			// Only the pin number and on/off state are taken from the arguments; every other
			// setting keeps its field default, and the parameterless constructor leaves the pin
			// number at 0.
			myReferencePinNumber = aReferencePinNumber;
			myOn = aOn;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the tolerance of the area monitoring.
		/// </summary>
		public double AreaMonitoringTolerance
		{
			get
			{
				return myAreaMonitoringTolerance;
			}
			set
			{
				myAreaMonitoringTolerance = value;
			}
		}

		/// <summary>
		/// Gets or sets the value that indicates if the area monitoring is activated.
		/// </summary>
		public bool AreaMonitoring
		{
			get
			{
				return myAreaMonitoring;
			}
			set
			{
				myAreaMonitoring = value;
			}
		}

		/// <summary>
		/// Gets or sets the minimum area that should be under control.
		/// </summary>
		public double MonitoringMin
		{
			get
			{
				return myMonitoringMin;
			}
			set
			{
				myMonitoringMin = value;
			}
		}		

		/// <summary>
		/// Gets or sets the double reference pin.
		/// </summary>
		public int DoubleRefPin
		{
			get
			{
				return myDoubleRefPin;
			}
			set
			{
				myDoubleRefPin = value;
			}
		}

		/// <summary>
		/// Gets or sets the value that indicates if the double reference pin should be inverted.
		/// </summary>
		public bool DoubleRefPinInvert
		{
			get
			{
				return myDoubleRefPinInvert;
			}
			set
			{
				myDoubleRefPinInvert = value;
			}
		}

		/// <summary>
		/// Gets or sets the value that indicates if the second reference point is used.
		/// </summary>
		public bool Double
		{
			get
			{
				return myDouble;
			}
			set
			{
				myDouble = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the axis is on or off.
		/// </summary>
		public bool On
		{
			get
			{
				return myOn;
			}
			set
			{
				myOn = value;
			}
		}

		/// <summary>
		/// Gets or sets the axis length in steps.
		/// </summary>
		public int AxisLength
		{
			get
			{
				return myAxisLength;
			}
			set
			{
				myAxisLength = value;
			}
		}

		/// <summary>
		/// Gets or sets the steps the motor makes per turn.
		/// </summary>
		public int StepsTurn
		{
			get
			{
				return myStepsTurn;
			}
			set
			{
				myStepsTurn = value;
			}
		}

		/// <summary>
		/// Gets or sets the way the motor moves along the axis per turn.
		/// </summary>
		public double WayTurn
		{
			get
			{
				return myWayTurn;
			}
			set
			{
				myWayTurn = value;
			}
		}

		/// <summary>
		/// Gets or sets the maximum speed the axis can reach.
		/// </summary>
		public double MaximumSpeed
		{
			get
			{
				return myMaximumSpeed;
			}
			set
			{
				myMaximumSpeed = value;
			}
		}

		/// <summary>
		/// Gets or sets the speed the motor takes to the reference point.
		/// </summary>
		public double ReferenceSpeed
		{
			get
			{
				return myReferenceSpeed;
			}
			set
			{
				myReferenceSpeed = value;
			}
		}

		/// <summary>
		/// Gets or sets the reference pin number.
		/// </summary>
		public byte ReferencePinNumber
		{
			get
			{
				return myReferencePinNumber;
			}
			set
			{
				myReferencePinNumber = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates if the reference drive direction should be inverted.
		/// </summary>
		public bool ReferenceDriveDirectionInvert
		{
			get
			{
				return myReferenceDriveDirectionInvert;
			}
			set
			{
				myReferenceDriveDirectionInvert = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates if the drive direction should be inverted.
		/// </summary>
		public bool DriveDirectionInvert
		{
			get
			{
				return myDriveDirectionInvert;
			}
			set
			{
				myDriveDirectionInvert = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates if the reference switch signal should be inverted.
		/// </summary>
		public bool ReferenceSwitchInvert
		{
			get
			{
				return myReferenceSwitchInvert;
			}
			set
			{
				myReferenceSwitchInvert = value;
			}
		}
		#endregion
	}
}
