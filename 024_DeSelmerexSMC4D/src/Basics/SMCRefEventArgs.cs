using System;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Names the axis a reference run has started on or has finished.
	/// </summary>
	public class SMCRefEventArgs : EventArgs
	{
		private SMCAxisType mySMCAxis;

		public SMCRefEventArgs(SMCAxisType aSMCAxis)
		{
			mySMCAxis = aSMCAxis;
		}

		public SMCAxisType SMCAxis
		{
			get { return mySMCAxis; }
		}
	}
}
