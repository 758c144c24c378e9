namespace De.Selmerex.CncGraF.Events
{
	public class StatusEventArgs
	{
		/// <summary>
		/// Status values of a move (Location, auto tool change) as its events and Status give them.
		/// </summary>
		public const int C_READY = 1001;
		public const int THREAD_SUCCESSFULLFILLED = 1001;
		public const int RUNNING = 1002;
		public const int C_ABORT = 1003;
		public const int C_PAUSE = 1004;

		/// <summary>
		/// 1001 is the status the put-off sequence treats as a finished step and the resting
		/// status.
		/// </summary>
		private int myStatus = 1001;

		public StatusEventArgs(int aStatus)
		{
			myStatus = aStatus;
		}

		public int Status
		{
			get
			{
				return myStatus;
			}
		}
	}
}
