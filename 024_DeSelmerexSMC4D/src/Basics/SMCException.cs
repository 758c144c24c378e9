/*
 * Exception that carries an integer SMC status code along with the usual message and inner
 * exception. Each constructor that takes a status overwrites the default.
 */
using System;

namespace De.Selmerex.SMC4D.Basics
{
	/// <summary>
	/// SMC eigene Exception
	/// </summary>
	public class SMCException : Exception
	{
		/// <summary>
		/// The parameterless constructor keeps this default of 1006.
		/// </summary>
		private int mySMCStatus = 1006;

		public SMCException()
		{
		}

		public int Status
		{
			get { return this.mySMCStatus; }
		}
		public SMCException(int aSMCStatus)
			: base()
		{
			this.mySMCStatus = aSMCStatus;
		}

		public SMCException(string aMessage, int aSMCStatus)
			: base(aMessage)
		{
			this.mySMCStatus = aSMCStatus;
		}

		public SMCException(string message, Exception innerException, int aSMCStatus)
			: base(message, innerException)
		{
			this.mySMCStatus = aSMCStatus;
		}
	}
}
