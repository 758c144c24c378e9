namespace De.Selmerex.CncGraF.Events
{
	/// <summary>
	/// State of a move or reference run as its Status property gives it.
	/// </summary>
	public enum Status
	{
		/// <summary>
		/// The run has ended.
		/// </summary>
		Finalised = 1001,
		/// <summary>
		/// The run is going on.
		/// </summary>
		Running = 1002
	}
}
