namespace De.Selmerex.CncGraF.Events
{
	public class StatusEventArgs
	{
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
