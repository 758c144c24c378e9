using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Area monitoring: the travel of each axis (X and Y 0 to AxisLength, Z from MonitoringMin
	/// up to AxisLength, in mm, plus AreaMonitoringTolerance) and the restricted areas of the
	/// table, which only the kinds of moves named in their Allow bits may enter.
	/// </summary>
	public class Monitoring
	{
		/// <summary>
		/// Allow bit of manual moves (see RestrictedAreaExcept for the others).
		/// </summary>
		internal const int C_ManualMove = 2;

		private SMCSettings mySettings;

		public Monitoring(SMCSettings aSettings)
		{
			mySettings = aSettings;
		}

		/// <summary>
		/// True when the travel of any axis is monitored.
		/// </summary>
		public static bool IsOn(SMCSettings aSettings)
		{
			return aSettings.AxisX.AreaMonitoring || aSettings.AxisY.AreaMonitoring || aSettings.AxisZ.AreaMonitoring ||
				(aSettings.AxisA.On && aSettings.AxisA.AreaMonitoring);
		}

		/// <summary>
		/// The first switched-on restricted area that holds the X/Y position, else null.
		/// </summary>
		public RestrictedArea InRestrictedArea(GlobPosition aPosition)
		{
			return InRestrictedArea(aPosition, 0);
		}

		/// <summary>
		/// The first switched-on restricted area that holds the position and does not allow the
		/// kind of move aAllow, else null.
		/// </summary>
		internal RestrictedArea InRestrictedArea(GlobPosition aPosition, int aAllow)
		{
			double aX = aPosition.GetMMX(mySettings);
			double aY = aPosition.GetMMY(mySettings);
			foreach (RestrictedArea aArea in mySettings.RestrictedArea.Area)
			{
				if (!aArea.On || (aAllow != 0 && (aArea.Allow & aAllow) != 0))
					continue;
				if (aX >= System.Math.Min(aArea.X1, aArea.X2) && aX <= System.Math.Max(aArea.X1, aArea.X2) &&
					aY >= System.Math.Min(aArea.Y1, aArea.Y2) && aY <= System.Math.Max(aArea.Y1, aArea.Y2))
					return aArea;
			}
			return null;
		}

		/// <summary>
		/// True when axis aAxis (see Axis) stands beyond the end of its monitored travel that a
		/// move in direction aPlus goes to. A travel without length (AxisLength not set) has no
		/// end.
		/// </summary>
		internal bool IsBeyond(int aAxis, GlobPosition aPosition, bool aPlus)
		{
			SMCAxis aSettings;
			double aMM;
			double aMin = 0;
			switch (aAxis)
			{
				case Axis.X: aSettings = mySettings.AxisX; aMM = aPosition.GetMMX(mySettings); break;
				case Axis.Y: aSettings = mySettings.AxisY; aMM = aPosition.GetMMY(mySettings); break;
				case Axis.Z: aSettings = mySettings.AxisZ; aMM = aPosition.GetMMZ(mySettings); aMin = aSettings.MonitoringMin; break;
				default: return false;
			}
			if (!aSettings.AreaMonitoring || aSettings.AxisLength <= 0)
				return false;
			if (aPlus)
				return aMM > aSettings.AxisLength + aSettings.AreaMonitoringTolerance;
			return aMM < aMin - aSettings.AreaMonitoringTolerance;
		}
	}
}
