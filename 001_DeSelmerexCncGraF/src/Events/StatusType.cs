namespace De.Selmerex.CncGraF.Events
{
	/// <summary>
	/// Status values a StatusEventArgs carries.
	/// </summary>
	public class StatusType
	{
		/// <summary>
		/// The move has ended at its target.
		/// </summary>
		public const int Finish = 1001;
	}
}
