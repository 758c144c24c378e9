/*
 * Serializable settings for measuring Z automatically for the zero point: pin number 4, not
 * inverted, and a scan speed near 0.1.
 */
using System;

namespace De.Selmerex.CncGraF.Settings.SMC4D {

	[Serializable()]
	public class AutomaticallyMeasureZforZeroPointSettings {
		bool myZAutomaticallyPinInvert = false;
		byte myZAutomaticallyPin       = (byte)4;
		/// <summary>
		/// The 0.1f float literal is widened to double, so the stored default is about 0.100000001,
		/// not exactly 0.1.
		/// </summary>
		double myAutomaticallyZScanSpeed = 0.1f;

		public AutomaticallyMeasureZforZeroPointSettings() {        
		}

		public bool ZAutomaticallyPinInvert {
			get { return myZAutomaticallyPinInvert; }
			set { myZAutomaticallyPinInvert = value;}
		}

		public byte ZAutomaticallyPin {
			get { return myZAutomaticallyPin; }
			set { myZAutomaticallyPin = value; }
		}
		
		public double AutomaticallyZScanSpeed {
			get { return myAutomaticallyZScanSpeed; }
			set { myAutomaticallyZScanSpeed= value; }
		}
		
	}
}
