/*
 * Keeps the current Z zero, starting from the value passed in, and recomputes it from the height
 * sensor settings on each tool update.
 */
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Mill
{
	/// <summary>
	/// Zusammenfassung f?r ZeroZ.
	/// </summary>
	public class ZeroZ
	{
		private double myZeroZ;
		private double myStartZeroZ;
		private HeightSensorSettings myHeightSensorSettings;

		public ZeroZ(double aStartZeroZ,HeightSensorSettings aHeightSensorSettings)
		{
			myZeroZ = aStartZeroZ;
			myStartZeroZ = myZeroZ;
			myHeightSensorSettings = aHeightSensorSettings;
		}

		/// <summary>
		/// With no settings, or with an uncalibrated sensor, the previous Z zero is returned
		/// unchanged.
		/// </summary>
		public double UpdateZ(double aNewToolLengthZ, Position aZero)
		{
			if(myHeightSensorSettings!=null && myHeightSensorSettings.Calibrated)
			{
				myZeroZ = myHeightSensorSettings.GetZZero(aZero.MaterialHeight, aNewToolLengthZ);
			}
			
			return myZeroZ;
		}

		public double GetZeroZ()
		{
			return myZeroZ;
		}

	}
}
