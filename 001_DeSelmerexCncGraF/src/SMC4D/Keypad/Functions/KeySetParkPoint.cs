/*
 * Sets a new machine park point when its key fires: Execute builds a MachinePositions helper for
 * the parent app and calls SetNewParkPoint, while IsIndex matches the key index given at
 * construction.
 */
using De.Selmerex.CncGraF.Creator.Settings;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	public class KeySetParkPoint : I_KeyExecute
	{
		private CncGraFApp myParent;
		private int myIndex = -1;

		public KeySetParkPoint(CncGraFApp aParent, int aIndex)
		{
			myParent = aParent;
			myIndex = aIndex;
		}

		public void Execute()
		{
			MachinePositions aPosition = new MachinePositions(myParent);
			aPosition.SetNewParkPoint();
		}

		public void Terminate()
		{
		}

		public bool IsIndex(int aIndex) 
		{ 
			if (myIndex == aIndex) return true; 
			return false; 
		}
	}
}
