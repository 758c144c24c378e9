/*
 * Serializable settings for the poti. It holds whether to show it at job start (off by default), a
 * start speed of 12 that is off by default, and a location that starts at the origin.
 */
using System;
using System.Drawing;

namespace De.Selmerex.CncGraF.Settings {

	[Serializable()]
	public class PotiSettings {
		bool myShowIfJobStart = false;
		bool myStartSpeedOn   = false;
		int myStartSpeed      = 12;
		Point myLocation      = new Point();


		public PotiSettings() {
		}
		
		public bool ShowIfJobStart {
			get { return myShowIfJobStart; }
			set { myShowIfJobStart = value; }
		}
		
		public int StartSpeed {
			get { return myStartSpeed; }
			set { myStartSpeed = value; }
		}
		
		public bool StartSpeedOn {
			get { return myStartSpeedOn; }
			set { myStartSpeedOn = value; }
		}

		public Point Location {
			get { return myLocation; }
			set { myLocation = value; }
		}
	}
}
