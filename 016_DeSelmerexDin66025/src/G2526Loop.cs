/*
 * Runs a counted loop: G25 takes the repeat count from a Q word, SetPosition keeps only the first
 * position it is given, and each G26 call rewinds the parser to that position and decrements the
 * count.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.TextBox;
using LabelGradient;
using De.Selmerex.Utility.Parser;


namespace De.Selmerex.Din66025
{
	/// <summary>
	/// Zusammenfassung für G25G26.
	/// </summary>
	public class G2526Loop
	{
		
		private int myQ=0;
		private long myPosition=-1;

		public G2526Loop()
		{
		}

		public bool G25(string aLine)
		{
			int index = aLine.IndexOf('Q',2);
			// The first digit after Q must be 1 to 9, so Q0 returns false and keeps the old count.
			if(index != -1 && aLine.Length > index+1 && aLine[index+1]>'0' && aLine[index+1]<='9')
			{
				myQ = DllString.StrToL(aLine.Substring(index+1));
				return true;
			}
			return false;
		}

		public void SetPosition(long aPosition)
		{
			if(myPosition==-1)
			{
				myPosition = aPosition;
			}
		}


		public bool G26(Din66025Parser aDin66025Parser)
		{
			if(myQ>0 && myPosition!=-1)
			{
				aDin66025Parser.Position = myPosition;
				myQ--;
				return true;
			}
			return false;
		}
	}
}
