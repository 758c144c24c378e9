using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D
{
	/// <summary>
	/// Summary description for RunTimeEventArgs.
	/// </summary>
	public class RunTimeEventArgs
	{
		string myName = "";

		/// <summary>
		/// The name is stored as given, null included.
		/// </summary>
		public RunTimeEventArgs(string aName)
		{
			myName = aName;
		}
		public string Name
		{
			get {return myName;}
		}
	}
}
