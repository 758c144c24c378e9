using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.SMC4D.Positions {
	/// <summary>
	/// Holds a target PointD4D with separate speeds for XY, Z and A plus a Relative flag. The
	/// parameterless constructor leaves the position at its default, the speeds at 0 and Relative
	/// false. The properties are plain get/set with no checks.
	/// </summary>
	public class Commute {
		PointD4D myPosition;
		double   mySpeedXY;
		double   mySpeedZ;
		double   mySpeedA;
		bool     myRelative;
		
		public Commute() {}
		public Commute(PointD4D aPointD4D, double aSpeedXY, double aSpeedZ, double aSpeedA, bool aRelative) {
			myPosition = aPointD4D;
			mySpeedXY = aSpeedXY;
			mySpeedZ  = aSpeedZ;
			mySpeedA  = aSpeedA;
			myRelative = aRelative;
		}

		public PointD4D Position {
			get { return myPosition; }
			set { myPosition = value; }
		}

		public double SpeedXY {
			get { return mySpeedXY; }
			set { mySpeedXY = value; }
		}
		public double SpeedZ {
			get { return mySpeedZ; }
			set { mySpeedZ = value; }
		}
		public double SpeedA {
			get { return mySpeedA; }
			set { mySpeedA = value; }
		}
		public bool Relative {
			get { return myRelative; }
			set { myRelative = value; }
		}
	}

}
