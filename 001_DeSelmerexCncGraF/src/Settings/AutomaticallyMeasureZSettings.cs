using System;

namespace De.Selmerex.CncGraF.Settings
{
	/// <summary>
	/// Measuring Z automatically: how far the tool goes up after touching (mm), the height of the
	/// feeler in mm, and whether the measured height becomes the new zero point.
	/// </summary>
	[Serializable()]
	public class AutomaticallyMeasureZSettings
	{
		private int myUp_MM = 5;
		private double myFeelHeight_MM = 0.0;
		private bool myNewZeroPoint = false;

		public AutomaticallyMeasureZSettings() {}

		public int Up_MM
		{
			get { return myUp_MM; }
			set { myUp_MM = value; }
		}

		public double FeelHeight_MM
		{
			get { return myFeelHeight_MM; }
			set { myFeelHeight_MM = value; }
		}

		public bool NewZeroPoint
		{
			get { return myNewZeroPoint; }
			set { myNewZeroPoint = value; }
		}
	}
}
