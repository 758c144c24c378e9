/*
 * Pulls numbers out of text. ParseToStrNumber scans from an index, collecting digits, a leading
 * sign and, for C_FLOAT, dots into StrNumber, and Index tracks the scan position. The float
 * overloads convert StrNumber into FloatNumber through DllString.StrToD.
 */
namespace De.Selmerex.Utility.Parser 
{
	using System;
	using System.Windows.Forms;
	using De.Selmerex.Utility.CNC;


	public class StringParser
	{
		public const int C_LONG = 0;
		public const int C_FLOAT = 1;

		public StringParser()
		{
		}

		public bool ParseToStrNumber(string aString, int aIndex, int aTyp, bool aFirst)
		{
			bool first = aFirst;
			bool ok = false;

			myStrNumber = "";
			myIndex = aIndex;
			for (int i = aIndex; i < aString.Length; i++)
			{
				// A sign counts only as the first character. Scanning "X-12.5Y3" from 0 with
				// aFirst false skips X, collects "-12.5" and stops at Y with Index 6. With aFirst
				// true, a non-number first character ends the scan with false.
				if ((((aString[i] >= '0') && (aString[i] <= '9')) || ((aString[i] == '.') && (aTyp == C_FLOAT)) ||
					((aString[i] == '-') || (aString[i] == '+')) && (myStrNumber.Length == 0)))
				{
					myStrNumber += aString[i];
					first = true;
					ok = true;
				}
				else
				{
					if (first)
					{
						return ok;
					}
				}
				myIndex++;
			}
			return ok;
		}


		private string myStrNumber = null;
		public string StrNumber
		{
			get{ return myStrNumber;}
		}

		private double myFloat;
		public double FloatNumber
		{
			get{ return myFloat;}
		}

		private int myIndex = 0;
		public int Index
		{
			get{ return myIndex;}
		}

		public bool ParseToFloatNumber(string aString, string aSearchPoint, bool aFirst)
		{
			// Parsing starts one character after the first occurrence of aSearchPoint, e.g. after
			// "Z" in "X1Z-3".
			int index = aString.IndexOf(aSearchPoint);
			if (index != -1)
			{
				if (ParseToStrNumber(aString, index + 1, C_FLOAT, aFirst))
				{
					myFloat = DllString.StrToD(myStrNumber);
					return true;
				}
			}
			return false;
		}

		public bool ParseToFloatNumber(string aString, int aIndex, bool aFirst)
		{
			if (ParseToStrNumber(aString, aIndex,	  C_FLOAT, aFirst))
			{
				myFloat = DllString.StrToD(myStrNumber);
				return true;
			}
			return false;
		}
 
		public string RemoveBrace(string aString)
		{
			int i1 = aString.IndexOf('(');
			if (i1 != -1)
			{
				int i2 = aString.IndexOf(')');
				if (i2 != -1)
				{
					if (i2 > i1)
					{
						string text = aString;
						text = text.Remove(i1, (i2 - i1) + 1);
						return text;
					}
				}
			}
			return aString;
		}
	}
}
