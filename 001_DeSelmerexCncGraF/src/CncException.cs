/*
 * Defines the application's exception, which can carry a message, a numeric ID and an extra
 * message. ID defaults to 0 and AddMessage to an empty string when they are not given.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF
{
	public class CNCException : Exception
	{
		private int    myID;
		private string myAddMessage = "";

		public CNCException()
		{
		}
		public int ID { get { return myID; } }
		public string AddMessage { get { return myAddMessage; } }

		public CNCException(int aID)
		{
			myID = aID;
		}
		public CNCException(string aMessage)
			: base (aMessage)
		{
		}
		public CNCException(string aMessage, int aID)
			: base (aMessage)
		{
			myID = aID;
		}
		public CNCException(string aMessage, int aID, string aAddMessage)
			: base (aMessage)
		{
			myID = aID;
			myAddMessage = aAddMessage;
		}
	}
}
