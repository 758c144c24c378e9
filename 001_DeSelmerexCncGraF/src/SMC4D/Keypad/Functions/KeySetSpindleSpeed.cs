/*
 * Maps one keypad key, identified by its index, to a single spindle speed step up or down. Execute
 * builds a ManualMove the first time it runs and keeps it for later presses. Each press creates a
 * new SpindleSpeed dialog on top of that ManualMove and calls its plus or minus step.
 */
using De.Selmerex.SMC4D.Move;
using De.Selmerex.CncGraF.Dialog.Move;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
    /// <summary>
    /// Class KeySetSpindleSpeed
    /// Setzt die Spindeldrehzahl
    /// </summary>
    public class KeySetSpindleSpeed : I_KeyExecute
    {
        /// <summary>
        /// Application object that supplies the document, its connector and the coordinate
        /// positions used by Execute.
        /// </summary>
        private CncGraFApp myParent;
        /// <summary>
        /// Key index that IsIndex compares against; -1 until the constructor sets it.
        /// </summary>
        private int myIndex = -1;
        /// <summary>
        /// Created on the first Execute and reused after that, so repeated presses share one
        /// ManualMove.
        /// </summary>
        private ManualMove myManualMove;
        /// <summary>
        /// Chooses the step direction: true calls SpindleSpeedPlus, false calls SpindleSpeedMinus.
        /// </summary>
        private bool myPlus;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aParent"></param>
        /// <param name="aIndex"></param>
        public KeySetSpindleSpeed(CncGraFApp aParent, int aIndex, bool aPlus)
        {
            myParent = aParent;
            myIndex = aIndex;
            myPlus = aPlus;
        }


        #region I_KeyExecute Members
        
        
        /// <summary>
        /// Execute
        /// </summary>
        public void Execute()
        {
            // The ManualMove is bound to the absolute and relative global positions that the
            // coordinate admin holds when it is first built.
            if (myManualMove == null)
                myManualMove = new ManualMove(myParent.Document.Connector, myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.CoordinateAdmin.RelativGlobPosition);

            SpindleSpeed aDlg = new SpindleSpeed(myParent, myManualMove);
            if (myPlus)
                aDlg.SpindleSpeedPlus();
            else
                aDlg.SpindleSpeedMinus();
        }


        /// <summary>
        /// Terminate
        /// </summary>
        public void Terminate()
        {
        }

        
        /// <summary>
        /// IsIndex
        /// </summary>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public bool IsIndex(int aIndex)
        {
            // True only when the asked index equals the index given to the constructor.
            if (myIndex == aIndex)
                return true;
            else
                return false;
        }

        #endregion
    }
}
