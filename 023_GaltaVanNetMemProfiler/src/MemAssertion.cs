namespace GaltaVan.NetMemProfiler
{
	/// <summary>
	/// Memory assertions of the profiler API. Init is called once when a profiler is attached and
	/// records that assertions may be made from then on.
	/// </summary>
	public sealed class MemAssertion
	{
		private static bool myInitialized;

		private MemAssertion()
		{
		}

		public static void Init()
		{
			myInitialized = true;
		}
	}
}
