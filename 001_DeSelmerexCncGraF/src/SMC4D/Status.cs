namespace De.Selmerex.CncGraF
{
	/// <summary>
	/// Status codes of a job run as the controller classes report them (JobExe, the measuring
	/// dialogs). Each code also names its message, "stepcontrol_" plus the code.
	/// </summary>
	public class Status
	{
		/// <summary>
		/// The job is running.
		/// </summary>
		public const int JOB_OK = 1002;
		/// <summary>
		/// The job was aborted.
		/// </summary>
		public const int JOB_ABORTED = 1003;
		/// <summary>
		/// The job was stopped by a pause; its position is kept for a restart.
		/// </summary>
		public const int JOB_ABORTED_BY_PAUSE = 1004;
		/// <summary>
		/// The free input 1 (FreeSignal1) became active while the job ran.
		/// </summary>
		public const int ERROR_IN_RESERVED_AREA_ON_INPUT_PORT_1 = 1018;
		/// <summary>
		/// The free input 2 (FreeSignal2) became active while the job ran.
		/// </summary>
		public const int ERROR_IN_RESERVED_AREA_ON_INPUT_PORT_2 = 1019;

		/// <summary>
		/// Status of a move as the measuring dialogs compare it.
		/// </summary>
		public enum CNCStatus
		{
			StatusOk = 1001,
			StatusStarted = 1002
		}
	}
}
