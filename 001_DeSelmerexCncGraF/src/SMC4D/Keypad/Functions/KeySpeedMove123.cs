/*
 * Keypad action that selects one of three manual-move speeds. Execute makes the flag at mySpeed -
 * 1 the only true one in the settings' Speeds array, then refreshes the speed display; any other
 * speed value calls SetBarPanelSpeed0 instead. IsIndex lets the keypad find this action by the
 * index given at construction.
 */
namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions {
    #region using
    using De.Selmerex.CncGraF.SMC4D.AutoTool;
    using De.Selmerex.CncGraF.Document;
    using De.Selmerex.SMC4D.Mill;
    #endregion

    #region public class KeySpeedMove123 : I_KeyExecute
    public class KeySpeedMove123 : I_KeyExecute {
        #region include
        #endregion

        #region private member
        private CncGraFApp myParent;
        private int myIndex;
        private byte mySpeed;
        #endregion

        #region ctor/dtor
        public KeySpeedMove123(CncGraFApp aParent, int aIndex, byte aSpeed) {
            myParent = aParent;
            myIndex = aIndex;
            mySpeed = aSpeed;
        }
        #endregion

        #region I_KeyExecute Members
        public bool IsIndex(int aIndex) {
            if (myIndex == aIndex) {
                return true;
            }
            return false;
        }

        public void Execute() {

            // For example, mySpeed 2 gives Speeds {false, true, false}; a value of 0 or above 3
            // leaves the flags unchanged.
            switch (mySpeed) {
                case 1: myParent.Document.Settings.ManualMove.Speeds[0] = true;
                        myParent.Document.Settings.ManualMove.Speeds[1] = false;
                        myParent.Document.Settings.ManualMove.Speeds[2] = false;
                    break;
                case 2: myParent.Document.Settings.ManualMove.Speeds[0] = false;
                        myParent.Document.Settings.ManualMove.Speeds[1] = true;
                        myParent.Document.Settings.ManualMove.Speeds[2] = false;
                    break;
                case 3: myParent.Document.Settings.ManualMove.Speeds[0] = false;
                        myParent.Document.Settings.ManualMove.Speeds[1] = false;
                        myParent.Document.Settings.ManualMove.Speeds[2] = true;
                    break;
                default: myParent.SetBarPanelSpeed0(); return;
            }
            myParent.SetBarPanelSpeed();
        }

        /// <summary>
        /// Nothing to end here, since Execute finishes its work at once.
        /// </summary>
        public void Terminate() {
        }
        #endregion
    }
    #endregion
}
