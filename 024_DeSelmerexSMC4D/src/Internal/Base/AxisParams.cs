/*
 * Holds one axis's parameters as plain mutable data: an axis number, a pin number, an invert flag,
 * a speed, flags named X2, Y2 and A2, and a RunToSwitch flag, each read and written through a
 * matching property with no checks or derived values.
 */
using De.Selmerex.SMC4D.Mill;

namespace De.Selmerex.SMC4D.Internal.Base
{
	/// <summary>
	/// Summary description for AxisParams.
	/// </summary>
	public class AxisParams
	{
		private int myAxis;			
		private int myPin;			
		private bool myInvert;		
		private double mySpeed;		
		private bool myX2;	
		private bool myY2;						
		private bool myA2;						
		private bool myRunToSwitch;

		/// <summary>
		/// Leaves every field at its default, so numbers read zero and every flag false until set.
		/// </summary>
		public AxisParams()
		{			
		}
		
		/// <summary>
		/// RunToSwitch is not a parameter here, so it stays false unless assigned through its
		/// property afterwards.
		/// </summary>
		public AxisParams(int aAxis, int aPin, bool aInvert, double aSpeed, bool aX2, bool aY2, bool aA2)
		{						
			myAxis = aAxis;			
			myPin = aPin;			
			myInvert = aInvert;			
			mySpeed = aSpeed;			
			myX2 = aX2;	
			myY2 = aY2;			
			myA2 = aA2;						
		}

		public int Axis
		{			
			get { return myAxis;}			
			set { myAxis = value; }
		}
			
		public int Pin
		{			
			get { return myPin;}			
			set { myPin = value; }
		}
			
		public bool Invert
		{			
			get { return myInvert;}			
			set { myInvert = value; }
		}
			
		public double Speed
		{			
			get { return mySpeed;}			
			set { mySpeed = value; }
		}

        public bool X2
        {
            get { return myX2; }
            set { myX2 = value; }
        }

        public bool Y2
        {
            get { return myY2; }
            set { myY2 = value; }
        }
                
        public bool A2
        {
            get { return myA2; }
            set { myA2 = value; }
        }
                
        public bool RunToSwitch
        {
            get { return myRunToSwitch; }
            set { myRunToSwitch = value; }
        }
	}
}
