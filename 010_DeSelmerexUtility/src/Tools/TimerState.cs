/*
 * A mutable holder for a stopped flag (initially true), a counter and a System.Threading.Timer
 * reference; it has no logic of its own.
 */
using System.Threading;

namespace De.Selmerex.Utility.Tools
{
	public class TimerState
	{
		private int myCounter ;

		private Timer myTimer;
		
		private bool myStopped = true ;
		
		public TimerState()
		{
		}
		
		public bool Stopped
		{
			get
			{
				return myStopped ;
			}
			set
			{
				myStopped = value ;
			}
		}
		
		public int Counter
		{
			get
			{
				return myCounter ;
			}
			set
			{
				myCounter = value ;
			}
		}
		
		public Timer Timer
		{
			set
			{
				myTimer = value ;
			}
			get
			{
				return myTimer ;
			}
		}
	}
}
