using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Restlaufzeitberechnung.
	/// </summary>
	public class RestTime
	{
		DateTime     myStartDateTime = DateTime.Now;
		SecCalc      mySecCalc = new SecCalc();

		/// <summary>
		/// Restlaufzeitberechnung.
		/// </summary>
		public RestTime()
		{
		}
		/// <summary>
		/// Setzt den Startwert der Berechnung auf jetzt.
		/// </summary>
		public void Start()
		{
			myStartDateTime = DateTime.Now;
		}
		/// <summary>
		/// Restlaufzeit.
		/// <returns>Die Restlaufzeit in Stunden, Minuten und Sekunden.</returns>
		/// </summary>
		public string Get(int aProzent)
		{
			string retValue = "";
			// Zero and 100 percent or more give an empty string, which also keeps the division
			// above away from zero.
			if(aProzent <= 0 || aProzent >= 100) 
				return retValue;
			DateTime aDT = DateTime.Now;
			// Elapsed time since the last Start, or since construction if Start was never called.
			long aLN = aDT.Ticks - myStartDateTime.Ticks;
			TimeSpan aTS = new TimeSpan(aLN);
			// Linear extrapolation: at 25 percent after 60 seconds, the remainder is 60 * 75 / 25
			// = 180 seconds.
			double aDB = aTS.TotalSeconds * (100 - aProzent) / aProzent;
			mySecCalc.Convert((long)aDB);
			if(mySecCalc.Hour != 0)
				retValue = mySecCalc.Hour.ToString() + "h "	+ mySecCalc.Minutes.ToString() + "min " + mySecCalc.Seconds.ToString() + "s";
			else
			{
				if(mySecCalc.Minutes > 0)
					retValue = mySecCalc.Minutes.ToString() + "min " + mySecCalc.Seconds.ToString() + "s";
				else
				{
					// A remaining time under one second also yields an empty string.
					if(mySecCalc.Seconds > 0)
						retValue = mySecCalc.Seconds.ToString() + "s";
				}
			}
			return retValue;
		}
	}
}
