/*
 * Enables, disables or hides the axis-A controls of a move dialog according to whether axis A is
 * switched on in the SMC settings passed at construction. The controls are the A check box, the A
 * plus and minus buttons, the A speed field and the A text box. Each setter reads the settings
 * when it is called, so calling it again after a settings change updates the controls.
 */
using De.Selmerex.SMC4D.Settings;
using System.Windows.Forms;
using FloatingUpDown;
using De.Selmerex.TextBox;

namespace De.Selmerex.CncGraF.Dialog.Move
{
    public class MoveHelper
    {
        #region Member

        /// <summary>
        /// Kept as a reference and read on every call, so each setter reflects the settings as they
        /// are at that moment.
        /// </summary>
        private SMCSettings mySettings;

        #endregion

        #region Konstruktion / Destruktion

        public MoveHelper(SMCSettings aSettings)
        {
            this.mySettings = aSettings;
        }
        #endregion

        #region Methoden

        public void SetAxis(CheckBox aCheckBoxX, CheckBox aCheckBoxY, CheckBox aCheckBoxA)
        {

            // With A off, the box is unchecked as well as hidden, so a hidden box cannot leave A
            // selected.
            if (!mySettings.AxisA.On)
            {
                aCheckBoxA.Checked = false;
                aCheckBoxA.Visible = false;
                return;
            }
            if ((mySettings.Rotate.XAxis && mySettings.Rotate.On) && !mySettings.AxisA.On)
            {
                aCheckBoxA.Visible = false;
            }
            if ((mySettings.Rotate.YAxis && mySettings.Rotate.On) && !mySettings.AxisA.On)
            {
                aCheckBoxA.Visible = false;
            }
        }

        public void SetMoveAButtons(Button aButtonAPlus, Button aButtonAMinus)
        {
            // Both branches set Enabled explicitly, so a later call re-enables buttons that an
            // earlier call disabled.
            if (!this.mySettings.AxisA.On)
            {
                aButtonAPlus.Enabled = false;
                aButtonAMinus.Enabled = false;
                return;
            }
            aButtonAPlus.Enabled = true;
            aButtonAMinus.Enabled = true;
        }

        public void SetMoveSpeed(FloatingUpDown.FloatingUpDown aFloatingUpDownSpeedA)
        {
            if (!mySettings.AxisA.On)
            {
                aFloatingUpDownSpeedA.Enabled = false;
                return;
            }
            aFloatingUpDownSpeedA.Enabled = true;
        }
        public void SetTextBoxExA(TextBoxEx aTextBoxExA)
        {
            if (!mySettings.AxisA.On)
            {
                aTextBoxExA.Enabled = false;
                return;
            }
            aTextBoxExA.Enabled = true;
        }

        #endregion
    }
}
