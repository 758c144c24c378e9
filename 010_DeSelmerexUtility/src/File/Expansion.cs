using System;

namespace De.Selmerex.Utility.File
{
	/// <summary>
	/// Summary description for Expansion.
	/// </summary>
	public class Expansion
	{
		public Expansion()
		{
		}
		/// <summary>
		/// Gibt die Extension eines Filters zurück. Index ist 1-basierend
		/// mit jedem Schritt wird die Endung(Extension) unter dem Zeiger
		/// Index zurückgegeben.
		/// </summary>
		/// <param name="aFilter">Der FileDialog-Filter in der Form:
		/// "CNC Files cnc| *.cnc| GCode Files gcode| *.gcode| Bitmap Files bmp| *.bmp|Sharp Script Files | *.SScript|"
		/// </param>
		/// <param name="aIndex">1-basierend</param>
		/// <returns>Wie weiter oben beschrieben, die Endung an Stelle des Segmentes Index</returns>
		public static string GetExt(string aFilter, int aIndex)
		{
			int pos = 0;
			// Each entry has a description and a pattern, so index n needs 2n - 1 separators
			// skipped; index 2 skips three.
			for(int i = 0; i < aIndex*2-1; i++)
			{
				pos = aFilter.IndexOf("|", pos);
				if(pos == -1)
				{
					// An index beyond the number of entries gives an empty string.
					return "";
				}
				pos++;
			}
			// The result keeps any leading spaces, for example " *.cnc" in the sample filter.
			string aExt = aFilter.Substring(pos);
			pos = aExt.IndexOf("|", 0);
			if(!(pos == -1))
			{
				aExt = aExt.Substring(0,pos);
			}
			return aExt;
		}
	}
}
