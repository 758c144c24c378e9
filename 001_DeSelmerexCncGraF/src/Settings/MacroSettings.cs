/*
 * XML-serialisable list of macro links with an on flag. IndexOf looks for the first link, from the
 * start or from a given index, for which ControlByte.Reset(aExecuteType, its ExecuteType) differs
 * from that ExecuteType, and returns -1 if there is none. Update removes links whose file does not
 * exist.
 */
namespace De.Selmerex.CncGraF.Settings {
    using System;
    using System.Collections;
    using System.Xml.Serialization;

    [Serializable()]
    public class MacroSettings {
        private bool myON;
        private ArrayList myMacroLinks = new ArrayList();

        public MacroSettings() {
        }

        public bool ON {
            get { return myON; }
            set { myON = value; }
        }

        /// <summary>
        /// Each entry is written as a MacroLink element directly inside this class's element, with
        /// no wrapping list element.
        /// </summary>
        [XmlElement("MacroLink", Type=typeof(MacroLink))]
        public ArrayList MacroLinks {
            get { return myMacroLinks; }
            set { myMacroLinks = value; }
        }

        public int IndexOf(byte aExecuteType) {
            for (int i = 0; i < myMacroLinks.Count; i++) {
                byte vType = ((MacroLink)myMacroLinks[i]).ExecuteType;
                if (De.Selmerex.SMC4D.Basics.ControlByte.Reset(aExecuteType, vType) != vType) {
                    return i;
                }
            }
            return -1;
        }

        public int IndexOf(int aIndex, byte aExecuteType) {
            // Starting at aIndex lets a caller continue past an earlier match; an aIndex at or
            // beyond Count returns -1.
            for (int i = aIndex; i < myMacroLinks.Count; i++) {
                byte vType = ((MacroLink)myMacroLinks[i]).ExecuteType;
                if (De.Selmerex.SMC4D.Basics.ControlByte.Reset(aExecuteType, vType) != vType) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// überprüft, ob eingetragenes Macro existiert. Falls nicht wird es aus der Liste gelöscht.
        /// </summary>
        public void Update() {
            for (int i = 0; i < myMacroLinks.Count; i++) {
                if (!System.IO.File.Exists(((MacroLink)myMacroLinks[i]).File)) {
                    myMacroLinks.RemoveAt(i);
                    // Steps back so the element that moved into slot i is checked too; for
                    // example, with links A, B, C where A is missing, B moves to slot 0 and is
                    // checked next.
                    i--;
                }
            }
        }
    }
}
