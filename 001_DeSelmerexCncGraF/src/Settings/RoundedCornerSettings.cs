using System;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Rounding of the drawing's corners (Edit, round corners): diameter of the rounding in mm,
	/// the angle from which a corner is rounded, and whether all tools or only the chosen one.
	/// </summary>
	[Serializable()]
	public class RoundedCornerSettings
	{
		private double myD = 1.0;
		private double myFromAngle = 90.0;
		private bool myAllTools = true;

		public RoundedCornerSettings() {}

		public double D
		{
			get { return myD; }
			set { myD = value; }
		}

		public double FromAngle
		{
			get { return myFromAngle; }
			set { myFromAngle = value; }
		}

		public bool AllTools
		{
			get { return myAllTools; }
			set { myAllTools = value; }
		}
	}
}
