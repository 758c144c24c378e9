namespace  GaltaVan.NetMemProfiler {
	/// <summary>
	/// Determines whether to use assertions on a localized thread or on
	/// allthreads.
	/// </summary>
	public enum AssertionsThread
	{
		/// <summary>
		/// Monitor assertions only for calling thread.
		/// </summary>
		Caller, 
		/// <summary>
		/// Monitor assertions for all threads.
		/// </summary>
		All
	};
}
