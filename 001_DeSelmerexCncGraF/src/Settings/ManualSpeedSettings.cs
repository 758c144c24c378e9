/*
 * A serializable holder for three manual speeds, XY, Z and A, stored as doubles. The float
 * constructor widens its arguments, and the parameterless constructor leaves all three at 0.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
{
	[Serializable()]
	public class ManualSpeedSettings
	{
		private double myXY;
		private double myZ;
		private double myA;
		
		public ManualSpeedSettings()
		{
		}

		public ManualSpeedSettings(float aSpeedXY, float aSpeedZ, float aSpeedA)
		{
			myXY = aSpeedXY;
			myZ  = aSpeedZ;
			myA  = aSpeedA;
		}

		public double XY
		{
			get
			{
				return myXY;
			}
			set
			{
				myXY = value;
			}
		}
		public double Z
		{
			get
			{
				return myZ;
			}
			set
			{
				myZ = value;
			}
		}
		public double A
		{
			get
			{
				return myA;
			}
			set
			{
				myA = value;
			}
		}
	}
}
