/*
 * Plain settings record for one key assignment: the assigned function number, the key's name and
 * value, the Control, Alt and Shift modifiers, and an optional macro name. It has no logic; every
 * property reads or writes its field directly.
 */
namespace De.Selmerex.CncGraF.SMC4D.Keypad
{
    public class KeyFunction
    {
        /// <summary>
        /// myFunction and myKeyValue both start at -1, the same value as this constant, so a
        /// default-constructed assignment reads as not used.
        /// </summary>
        public const int C_KeyNotUsed = -1;
        private bool myControl;
        private bool myAlt;
        private bool myShift;
        private int myFunction = -1;
        private string myKeyName = "";
        private int myKeyValue = -1;
        private string myMacroName = "";

        public KeyFunction() { }

        /// <summary>
        /// Sets only the function; the key stays at -1 and all modifiers stay false.
        /// </summary>
        public KeyFunction(int aFunction)
        {
            myFunction = aFunction;
        }

        public int Function
        {
            get { return myFunction; }
            set { myFunction = value; }
        }

        public string KeyName
        {
            get { return myKeyName; }
            set { myKeyName = value; }
        }

        public int KeyValue
        {
            get { return myKeyValue; }
            set { myKeyValue = value; }
        }

        public bool Control
        {
            get { return myControl; }
            set { myControl = value; }
        }

        public bool Alt
        {
            get { return myAlt; }
            set { myAlt = value; }
        }

        public bool Shift
        {
            get { return myShift; }
            set { myShift = value; }
        }

        public string MacroName
        {
            get { return myMacroName; }
            set { myMacroName = value; }
        }
    }
}
