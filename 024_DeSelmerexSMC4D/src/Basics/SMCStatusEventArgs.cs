using System;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// Status of a controller operation: 1001 done, 1002 running, other codes are errors whose
	/// text the program looks up as "stepcontrol_" plus the code.
	/// </summary>
	public class SMCStatusEventArgs : EventArgs
	{
		private int myStatus;
		private string myText;

		public SMCStatusEventArgs(int aStatus)
			: this(aStatus, "")
		{
		}

		public SMCStatusEventArgs(int aStatus, string aText)
		{
			myStatus = aStatus;
			myText = aText;
		}

		public int Status
		{
			get { return myStatus; }
		}

		/// <summary>
		/// Additional text to the status, e.g. the name of a restricted area; empty if there is none.
		/// </summary>
		public string Text
		{
			get { return myText; }
		}
	}
}
