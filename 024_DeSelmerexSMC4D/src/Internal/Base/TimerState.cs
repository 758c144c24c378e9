/*
 * Bundles a System.Threading.Timer with an integer counter and a Stopped flag as mutable
 * properties; Stopped starts true, the counter at zero and the timer at null until assigned.
 */
using System.Threading;

namespace De.Selmerex.SMC4D.Internal.Base
{
	/// <summary>
	/// Summary description for TimerState.
	/// </summary>
	public class TimerState
	{
		private int myCounter;
		private Timer myTimer;
		private bool myStopped = true;

		public TimerState()
		{
		}

		public bool Stopped
		{
			get { return myStopped;}
			set { myStopped = value; }
		}

		public int Counter
		{
			get { return myCounter;}
			set { myCounter = value; }
		}

		public Timer Timer
		{
			get { return myTimer;}
			set { myTimer = value; }
		}
	}
}
