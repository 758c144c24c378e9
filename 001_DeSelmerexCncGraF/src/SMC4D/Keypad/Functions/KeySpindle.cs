/*
 * Keypad function that toggles the spindle output by hand. Execute reads the spindle pin from the
 * current global switch byte and sends the opposite state through a ManualMove relay command. When
 * motor level control is on, Execute first sets the motor level byte for manual speed, or clears
 * SwitchByte2 when switching off. Status replies from the move layer are turned into error
 * messages unless the code is 1001.
 */
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.CNC;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.SMC4D.Mill;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions {
    public class KeySpindle : I_KeyExecute {
        CncGraFApp myParent;
        ManualMove myManualMove;
        int myIndex;
        /// <summary>
        /// The ManualMove and its status handler are set up once here, so every Execute reuses the
        /// same connector and subscription.
        /// </summary>
        public KeySpindle(CncGraFApp aParent, int aIndex) {
            myParent = aParent;
            myManualMove = new ManualMove(myParent.Document.Connector);
            myIndex = aIndex;
            InitEvents();
        }
        void InitEvents() {
            myManualMove.OnSMCStatusEventHandler += new ManualMove.SMCStatusEventHandler(OnSMCStatusEventHandler);
        }
        /// <summary>
        /// 1001 is passed over silently. Any other status is shown as an error, with the message
        /// key built as "stepcontrol_" plus the code, for example "stepcontrol_17".
        /// </summary>
        void OnSMCStatusEventHandler(object source, SMCStatusEventArgs e) {
            if (e.Status != 1001)
                myParent.ShowOK("stepcontrol_" + e.Status.ToString(), e.Status, System.Windows.Forms.MessageBoxIcon.Error);
        }
        /// <summary>
        /// Lets the keypad find the function bound to a given key index.
        /// </summary>
        public bool IsIndex(int aIndex) {
            if (myIndex == aIndex) {
                return true;
            }
            return false;
        }
        public void Execute() {
            // myOn is true when the spindle bit is currently clear, so this press switches the
            // spindle on.
            bool myOn = !ControlByte.IsOne(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.SwitchByte,
                        myParent.Document.Settings.Pins.Spindle);
            if (myParent.Document.Settings.MotorLevel.On) {
                if (myOn)
                    myParent.Document.Settings.MotorLevel.SetMotorLevelOutByte(
                            myParent.Document.CoordinateAdmin.AbsolutGlobPosition,
                            myParent.Document.Settings.MotorLevel.ManuellLevelSpeed);
                else
                    myParent.Document.CoordinateAdmin.AbsolutGlobPosition.SwitchByte2 = 0;
            }
            // The relay target is read again from the switch byte and inverted, so each press
            // flips the spindle: on if it was off, off if it was on.
            myManualMove.SetRelay(
                myParent.Document.Settings.Pins.Spindle,
                !ControlByte.IsOne(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.SwitchByte,
                                myParent.Document.Settings.Pins.Spindle)
            );
        }
        public void Terminate() {
        }
    }
}
