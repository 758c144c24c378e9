namespace De.Selmerex.CncGraF.Manage.Path
{
	/// <summary>
	/// Status values of a reference run (SMC) and the results a move dialog gives its caller
	/// (Status).
	/// </summary>
	public class MoveTypes
	{
		/// <summary>
		/// Status codes the controller reports.
		/// </summary>
		public class SMC
		{
			/// <summary>
			/// The run is going on.
			/// </summary>
			public const int InRun = 1002;
			/// <summary>
			/// The run was stopped.
			/// </summary>
			public const int ErrorStop = 1003;
			/// <summary>
			/// The controller reported an error.
			/// </summary>
			public const int Error = 1006;
		}

		/// <summary>
		/// Result of a move dialog.
		/// </summary>
		public class Status
		{
			/// <summary>
			/// The move has ended at its target.
			/// </summary>
			public const int FinishedModal = 1001;
			/// <summary>
			/// The user has aborted the move.
			/// </summary>
			public const int UserModal = 1003;
			/// <summary>
			/// The move ended with an error or never ran.
			/// </summary>
			public const int ErrorModal = 1006;
		}
	}
}
