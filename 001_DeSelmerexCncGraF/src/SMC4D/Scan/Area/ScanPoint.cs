/*
 * A serializable X, Y, Z triple that starts at 0, 0, 0 and is set through plain properties.
 */
using System;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area {

	[Serializable()]
	public class ScanPoint {
		double myX = 0;
		double myY = 0;
		double myZ = 0;

		public ScanPoint() {}

		public double X {   
			get { return myX; }
			set { myX = value; } 

		}

		public double Y {   
			get { return myY; }
			set { myY = value; } 

		}
        
		public double Z {   
			get { return myZ; }
			set { myZ = value; } 

		}
	}
}
