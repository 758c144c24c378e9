using System;

namespace De.Selmerex.ErrorHandling
{
	/// <summary>
	/// Runs work whose failure must not stop the caller (e.g. a pin read in a timer callback).
	/// </summary>
	public static class Try
	{
		/// <summary>
		/// Runs aAction; an exception it throws is dropped.
		/// </summary>
		public static void IgnoreException(Action aAction)
		{
			try
			{
				aAction();
			}
			catch (Exception)
			{
			}
		}
	}
}
