using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Zerlegt die Zeitangabe in Sekunden in Stunden, Minuten und Sekunden.
	/// </summary>
	public class SecCalc
	{
		/// <summary>
		/// Stunden-Anteil
		/// </summary>
		int myHour;
		/// <summary>
		/// Minuten-Anteil
		/// </summary>
		int myMinutes;
		/// <summary>
		/// Sekunden-Anteil
		/// </summary>
		int mySeconds;
		/// <summary>
		/// Konstruktor
		/// </summary>
		public SecCalc()
		{
		}
		/// <summary>
		/// Umrechnung der Zeit in Sekunden in Stunden, Minuten und Sekunden
		/// </summary>
		/// <param name="aSecunds">in Sekunden.</param>
		public void Convert(long aSecunds)
		{
			// The cast binds to aSecunds before the division, so values beyond the int range wrap
			// before dividing.
			myHour			= (int) aSecunds / 3600;
			// Example: 3725 seconds give 1 hour, then 125 seconds remain, which is 2 minutes.
			myMinutes		= (int) ((aSecunds - (myHour * 3600)) / 60);
			mySeconds		= (int) (aSecunds -(myHour * 3600 + myMinutes * 60));
		}
		/// <summary>
		/// Stunden-Anteil.
		/// </summary>
		public int Hour
		{
			get{return myHour;}
		}

		/// <summary>
		/// Minuten-Anteil.
		/// </summary>
		public int Minutes
		{
			get{return myMinutes;}
		}

		/// <summary>
		/// Sekunden-Anteil.
		/// </summary>
		public int Seconds
		{
			get{return mySeconds;}
		}
	}//class
}//namespace
