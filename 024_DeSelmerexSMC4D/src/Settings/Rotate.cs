/*
 * Holds the settings of a rotary axis in private fields, each exposed through a property that
 * stores and returns the value without checks. A new instance has the axis off, the Y axis
 * selected, diameter 100, 400 steps per turn and both drive directions inverted.
 */
using System;

namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// Beschreibt die Drehachse.
	/// </summary>
	[Serializable]
	public class Rotate
	{
		private Boolean myOn;
		private Boolean myXRotateAxis;
		private Boolean myReferenceSwitchInvert;
		/// <summary>
		/// XAxis and YAxis are stored independently. With this default true and myXRotateAxis
		/// false, a new instance selects only Y.
		/// </summary>
		private Boolean myYRotateAxis = true;
		private Double myDiameter = 100;
		private Int32 myStepsTurn = 400;
		private Boolean myDriveDirectionInvert = true;
		private Boolean myReferenceDriveDirectionInvert = true;
		/// <summary>
		/// The parameterless constructor leaves the field defaults above unchanged.
		/// </summary>
		public Rotate()
		{
		}

		public Boolean On
		{
			get { return this.myOn; }
			set { this.myOn = value; }
		}
		public Boolean XAxis
		{
			get { return this.myXRotateAxis; }
			set { this.myXRotateAxis = value; }
		}
		public Boolean YAxis
		{
			get { return this.myYRotateAxis; }
			set { this.myYRotateAxis = value; }
		}
		public Double Diameter
		{
			get { return this.myDiameter; }
			set { this.myDiameter = value; }
		}
		public Int32 StepsTurn
		{
			get { return this.myStepsTurn; }
			set { this.myStepsTurn = value; }
		}
		public Boolean DriveDirectionInvert
		{
			get { return this.myDriveDirectionInvert; }
			set { this.myDriveDirectionInvert = value; }
		}
		public Boolean ReferenceDriveDirectionInvert
		{
			get { return this.myReferenceDriveDirectionInvert; }
			set { this.myReferenceDriveDirectionInvert = value; }
		}

		public Boolean ReferenceSwitchInvert
		{
			get { return this.myReferenceSwitchInvert; }
			set { this.myReferenceSwitchInvert = value; }
		}
	}
}
