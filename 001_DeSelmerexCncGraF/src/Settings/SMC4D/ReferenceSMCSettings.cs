/*
 * Serializable settings holding one reference value per axis X, Y and Z. Each defaults to 20 and
 * is set independently with no range check.
 */
using System;

namespace De.Selmerex.CncGraF.Settings.SMC4D {

	[Serializable()]
	public class ReferenceSMCSettings {
		int mySpeedUpTheReferenceX = 20;
		int mySpeedUpTheReferenceY = 20;
		int mySpeedUpTheReferenceZ = 20;

		public ReferenceSMCSettings() {
		}

		public int SpeedUpTheReferenceX {
			get { return mySpeedUpTheReferenceX; }
			set { mySpeedUpTheReferenceX = value; }
		}

		public int SpeedUpTheReferenceY {
			get { return mySpeedUpTheReferenceY; }
			set { mySpeedUpTheReferenceY = value; }
		}

		public int SpeedUpTheReferenceZ {
			get { return mySpeedUpTheReferenceZ; }
			set { mySpeedUpTheReferenceZ = value; }
		}
	}
}
