namespace De.Selmerex.SMC4D.Messages
{
	/// <summary>
	/// Status of a manual move (ManualMove.Status).
	/// </summary>
	public enum EMessage
	{
		/// <summary>
		/// No move running, a new one may start.
		/// </summary>
		Ready = 1001,
		/// <summary>
		/// The axis runs until Stop.
		/// </summary>
		WaitOfStepEnd = 1002,
		/// <summary>
		/// The move stopped at the end of the monitored travel (or at a restricted area); a new
		/// one may start, e.g. back into the travel.
		/// </summary>
		StepEnd = 1007
	}
}
