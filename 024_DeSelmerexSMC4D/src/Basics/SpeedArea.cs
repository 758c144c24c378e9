using System;

using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Internal.Base;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// The speeds in mm/s an axis can run at: the controller takes a speed byte from 1 to 254,
	/// each unit worth 183 / clock divider steps per second.
	/// </summary>
	public class SpeedArea
	{
		private SMCSettings mySettings;

		public SpeedArea(SMCSettings aSettings)
		{
			mySettings = aSettings;
		}

		/// <summary>
		/// Speed of one speed unit, e.g. 183 steps/s at 100 steps/mm give 1.83 mm/s.
		/// </summary>
		public double GetVMin(double aStepsMM)
		{
			int aStepsPerUnit = Speed.C_Speed / new AutoClockDividor(mySettings).GetSpeedDividor();
			return aStepsPerUnit / aStepsMM;
		}

		public double GetVMax(double aStepsMM)
		{
			return Speed.C_MaxSpeed * GetVMin(aStepsMM);
		}

		/// <summary>
		/// Puts aValue on the nearest speed the axis can run: a whole number of speed units, at
		/// least aVMin and at most aVMax. E.g. with aVMin 1.83, 10 gives 9.15.
		/// </summary>
		public double GetRound(double aVMin, double aVMax, double aValue)
		{
			if (aValue <= aVMin)
				return aVMin;
			if (aValue >= aVMax)
				return aVMax;
			return Math.Round(aValue / aVMin, 0) * aVMin;
		}
	}
}
