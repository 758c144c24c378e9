/*
 * Moves the manual-move speed selection, held as an array of flags, one step forward when the
 * keypad reports this object's index. It then calls the parent's SetBarPanelSpeed so the shown
 * speed matches.
 */
namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
    public class KeySpeedMove : I_KeyExecute
    {
        #region Description
        /// <summary>
        /// Ändert Geschwindigkeit 
        /// </summary>
        #endregion

        #region Members and Constructor

        private CncGraFApp myParent;
        /// <summary>
        /// Keypad function index this object answers to; IsIndex compares against it.
        /// </summary>
        private int myIndex;

        public KeySpeedMove(CncGraFApp aParent,int aIndex)
        {
            myParent = aParent;
            myIndex = aIndex;
        }

        #endregion
        #region Methods

        public bool IsIndex(int aIndex)
        {
            if(myIndex == aIndex)
            {
                return true;
            }
            return false;
        }
        public void  Execute()
        {
            bool iFound = false;
            // Only the first set flag is moved: it is cleared and the next one set, wrapping to 0
            // after the last. With four flags, [F,T,F,F] becomes [F,F,T,F] and [F,F,F,T] becomes
            // [T,F,F,F].
            for(int i = 0;i < myParent.Document.Settings.ManualMove.Speeds.Length;i++)
            {
                if(myParent.Document.Settings.ManualMove.Speeds[i])
                {
                    iFound = true;
                    myParent.Document.Settings.ManualMove.Speeds[i] = false;
                    if(i < myParent.Document.Settings.ManualMove.Speeds.Length - 1)
                    {
                        myParent.Document.Settings.ManualMove.Speeds[i+1] = true;
                        break;
                    }
                    else
                    {
                        myParent.Document.Settings.ManualMove.Speeds[0] = true;
                        break;
                    
                    }

                }
            }
            // With no flag set, index 1 is selected.
            if(!iFound)
            {
                myParent.Document.Settings.ManualMove.Speeds[1] = true;
            }
            myParent.SetBarPanelSpeed();
        }
        /// <summary>
        /// KeyExecutor never puts this object in its terminate list, so this is not called on key
        /// release.
        /// </summary>
        public void  Terminate()
        {
        }


        #endregion
    }

}
