/*
 * A keypad function that, when executed, builds a fresh Location on the application and moves to
 * the zero point with every flag set. The keypad code finds this function by the index supplied at
 * construction. Terminate does nothing.
 */
using System.Windows.Forms;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.CncGraF.Events;
using De.Selmerex.CncGraF.SMC4D.Positions;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	public class KeyMoveZeroPoint : I_KeyExecute
	{
		private CncGraFApp myParent;
		private int myIndex        = -1;

		public KeyMoveZeroPoint(CncGraFApp aParent, int aIndex)
		{
			myParent = aParent;
			myIndex  = aIndex;
		}

		#region I_KeyExecute Members

		public void Execute()
		{
			Location  aLocation = new Location(myParent, true, true);
			// all moves
			aLocation.MoveZero(true, true, true, true, true);
		}

		public void Terminate()
		{
		}

		/// <summary>
		/// Returns true only for the exact index given to the constructor.
		/// </summary>
		public bool IsIndex(int aIndex)
		{
			if (myIndex == aIndex)
			{
				return true;
			}
			return false;
		}

		#endregion
	}
}
