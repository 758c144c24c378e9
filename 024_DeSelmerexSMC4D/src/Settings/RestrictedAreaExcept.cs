namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// Kind of a job, as a bit of RestrictedArea.Allow: an area lets the job in when the bit is
	/// set there (2 manual move, 4 milling, 8 moving to a position, 16 tool change, 32 tool
	/// measuring). NONE is let in by no area.
	/// </summary>
	public enum RestrictedAreaExcept
	{
		NONE = 0,
		/// <summary>
		/// A job over the whole drawing: milling.
		/// </summary>
		All = 4,
		/// <summary>
		/// A scan job runs over the workpiece like milling.
		/// </summary>
		Scan = 4,
		RESTRICTED_MOLD = 8,
		RESTRICTED_AUTO_TOOL = 16,
		RESTRICTED_MEASURE = 32
	}
}
