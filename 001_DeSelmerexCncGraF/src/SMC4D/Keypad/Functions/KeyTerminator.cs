/*
 * A key function that, when its key index is hit, calls Terminate on every function in the list it
 * was given; its own Terminate does nothing.
 */
using System.Collections;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	/// <summary>
	/// Beendet alle Funktionen der Funktionsliste.
	/// </summary>
	public class KeyTerminator : I_KeyExecute
	{
		private ArrayList myFunctionList;
		private int myIndex;
		/// <param name="aFunctionList"></param>
		/// <param name="aIndex"></param>
		public KeyTerminator(ArrayList aFunctionList, int aIndex) 
		{
			myFunctionList = aFunctionList;
			myIndex = aIndex;
		}
		#region I_KeyExecute member
		/// <param name="aIndex"></param>
		/// <returns></returns>
		public bool IsIndex(int aIndex)
		{
			if(myIndex == aIndex)
			{
				return true;
			}
			return false;
		}
		public void Execute()
		{
			for(int i = 0; i < myFunctionList.Count;i++)
			{
				// Every list entry must implement I_KeyExecute, otherwise the cast throws
				// InvalidCastException.
				I_KeyExecute keyExecute = (I_KeyExecute)myFunctionList[i];
				keyExecute.Terminate();
			}
		}
		public void Terminate()
		{
		}
		#endregion
	}
}
