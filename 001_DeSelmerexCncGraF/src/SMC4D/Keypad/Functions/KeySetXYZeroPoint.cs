/*
 * Keypad action tied to one index. Execute builds a MachinePositions for the application and asks
 * it to set a new XY zero point, and Terminate does nothing.
 */
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Creator.Settings;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	/// <summary>
	/// Zusammenfassung f?r KeySetXYZeroPoint.
	/// </summary>
	public class KeySetXYZeroPoint:I_KeyExecute
	{
		private CncGraFApp myParent=null;
		private int myIndex=-1;

		public KeySetXYZeroPoint(CncGraFApp aParent, int aIndex)
		{
			myParent = aParent;
			myIndex = aIndex;
		}

		public void Execute()
		{
			MachinePositions aMP=new MachinePositions(myParent);
			aMP.SetNewXYZeroPoint(myParent);
		}

		public void Terminate()
		{
		}

		/// <summary>
		/// True only for the index given at construction. The field starts at -1.
		/// </summary>
		public bool IsIndex(int aIndex)
		{
			if(myIndex==aIndex)
			{
				return true;
			}
			return false;
		}
	}
}
