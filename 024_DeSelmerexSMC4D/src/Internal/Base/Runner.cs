using System;
using System.Threading;

namespace De.Selmerex.SMC4D.Internal.Base
{
	/// <summary>
	/// Polls a running controller operation on a thread pool timer (see TimerState), one tick at
	/// a time under the operation's lock, and hands its events to the thread that created the
	/// operation (the UI thread of a form), or raises them at once where there is none.
	/// </summary>
	internal class Runner : IDisposable
	{
		private TimerState myTimerState = new TimerState();
		private SynchronizationContext myContext = SynchronizationContext.Current;
		private object myLock;
		private ThreadStart myTick;
		private int myInterval;

		public Runner(object aLock, ThreadStart aTick)
		{
			myLock = aLock;
			myTick = aTick;
		}

		public bool Running
		{
			get { return !myTimerState.Stopped; }
		}

		/// <summary>
		/// Ticks every aInterval ms from now on, until Stop.
		/// </summary>
		public void Start(int aInterval)
		{
			myInterval = aInterval;
			myTimerState.Stopped = false;
			if (myTimerState.Timer == null)
				myTimerState.Timer = new Timer(OnTimer, myTimerState, aInterval, Timeout.Infinite);
			else
				myTimerState.Timer.Change(aInterval, Timeout.Infinite);
		}

		/// <summary>
		/// A tick already waiting for the lock does nothing after this.
		/// </summary>
		public void Stop()
		{
			myTimerState.Stopped = true;
			if (myTimerState.Timer != null)
				myTimerState.Timer.Change(Timeout.Infinite, Timeout.Infinite);
		}

		public void Post(ThreadStart aEvent)
		{
			if (myContext != null)
				myContext.Post(delegate { aEvent(); }, null);
			else
				aEvent();
		}

		public void Dispose()
		{
			Stop();
			if (myTimerState.Timer != null)
			{
				myTimerState.Timer.Dispose();
				myTimerState.Timer = null;
			}
		}

		private void OnTimer(object aState)
		{
			lock (myLock)
			{
				if (myTimerState.Stopped)
					return;
				myTimerState.Counter++;
				myTick();
				if (!myTimerState.Stopped)
					myTimerState.Timer.Change(myInterval, Timeout.Infinite);
			}
		}
	}
}
