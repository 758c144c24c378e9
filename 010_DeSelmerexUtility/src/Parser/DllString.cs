namespace De.Selmerex.Utility.Parser
{
	using System.Globalization;

	/// <summary>
	/// Number conversion of a string as C's atof/atol do it: leading blanks are skipped, the longest
	/// number at the start is taken (point as decimal separator), and 0 is returned when there is none.
	/// </summary>
	public class DllString
	{
		public static double StrToD(string aString)
		{
			string s = Leading(aString, true);
			double d;
			return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		public static float StrToF(string aString)
		{
			return (float)StrToD(aString);
		}

		public static int StrToL(string aString)
		{
			string s = Leading(aString, false);
			int l;
			return int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l) ? l : 0;
		}

		private static string Leading(string aString, bool aFloat)
		{
			if (aString == null)
				return "";
			string s = aString.TrimStart();
			int i = 0;
			if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
			while (i < s.Length && char.IsDigit(s[i])) i++;
			if (aFloat)
			{
				if (i < s.Length && s[i] == '.') { i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
				int e = i;
				if (e < s.Length && (s[e] == 'e' || s[e] == 'E'))
				{
					e++;
					if (e < s.Length && (s[e] == '+' || s[e] == '-')) e++;
					if (e < s.Length && char.IsDigit(s[e])) { while (e < s.Length && char.IsDigit(s[e])) e++; i = e; }
				}
			}
			return s.Substring(0, i);
		}
	}
}
