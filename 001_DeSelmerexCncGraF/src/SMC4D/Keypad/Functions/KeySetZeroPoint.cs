/*
 * Keypad action bound to one key index. Execute sets a new zero point through MachinePositions for
 * the application, Terminate does nothing, and IsIndex lets the keypad find the action for a
 * pressed index.
 */
using De.Selmerex.CncGraF.SMC4D.Keypad;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
    public class KeySetZeroPoint : I_KeyExecute
    {
        private CncGraFApp myParent;
        /// <summary>
        /// Starts at -1 and is overwritten by the constructor.
        /// </summary>
        private int myIndex = -1;
        public KeySetZeroPoint(CncGraFApp aParent, int aIndex)
        {
            myParent = aParent;
            myIndex = aIndex;
        }

        public void Execute()
        {
            // A new MachinePositions object is created on each key press, so no state carries over
            // between presses.
            Creator.Settings.MachinePositions myPositions = new CncGraF.Creator.Settings.MachinePositions(myParent);
            myPositions.SetNewZeroPoint(myParent, true);
        }
        public void Terminate()
        {
        }
        public bool IsIndex(int aIndex)
        {
            return myIndex == aIndex;
        }
    }
}
