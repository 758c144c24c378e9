/*
 * Serialisable assignment of the spindle and pump to pin codes 0x01, 0x02, 0x04 and 0x05. These
 * map to the numbers 1 to 4 and to relays 1 to 4 of a Step. The defaults are spindle 0x01, shown
 * as number 1, and pump 0x02, shown as number 2. The byte properties accept any value, but the
 * number and relay methods only recognise these four codes.
 */
namespace De.Selmerex.CncGraF.Settings.SMC4D {

    #region using
    using System.Xml.Serialization;
    using B = De.Selmerex.SMC4D.Basics;
    #endregion

    #region public class Pins
    [System.Serializable()]
    public class Pins {

        #region include
        #endregion

        #region private member
        private byte mySpindle = 0x01; 
        private byte myPump = 0x02;
        #endregion

        #region public Pins()
        public Pins() {
        }
        #endregion

        #region public
        public byte Spindle {
            get { return mySpindle; }
            set { mySpindle = value; }
        }

        /// <summary>
        /// Numbers outside 1 to 4 leave the stored code unchanged.
        /// </summary>
        public void SetSpindle(int aNr) {
            switch (aNr) {
                case 1: mySpindle = 0x01; break;
                case 2: mySpindle = 0x02; break;
                case 3: mySpindle = 0x04; break;
                case 4: mySpindle = 0x05; break;
            }
        }

        /// <summary>
        /// An unrecognised code reports 1; for example, Spindle set to 0x03 gives GetSpindle 1
        /// while IsSpindleOn returns false.
        /// </summary>
        public int GetSpindle() {
            switch (mySpindle) {
                case 0x01: return 1;
                case 0x02: return 2;
                case 0x04: return 3;
                case 0x05: return 4;
                default : return 1;
            }
        }

        public byte Pump {
            get { return myPump; }
            set { myPump = value; }
        }

        public void SetPump(int aNr) {
            switch (aNr) {
                case 1: myPump = 0x01; break;
                case 2: myPump = 0x02; break;
                case 3: myPump = 0x04; break;
                case 4: myPump = 0x05; break;
            }
        }

        public int GetPump() {
            switch (myPump) {
                case 0x01: return 1;
                case 0x02: return 2;
                case 0x04: return 3;
                case 0x05: return 4;
                // An unrecognised pump code reports 2, its default number.
                default: return 2;
            }
        }

        /// <summary>
        /// Reads the relay that matches the pump code; an unrecognised code counts as off.
        /// </summary>
        public bool IsPumpOn(De.Selmerex.SMC4D.Mill.Step aStep) {
            switch (myPump) {
                case 0x01: return aStep.IsRelay1On();
                case 0x02: return aStep.IsRelay2On();
                case 0x04: return aStep.IsRelay3On();
                case 0x05: return aStep.IsRelay4On();
                default: return false;
            }
        }

        /// <summary>
        /// An unrecognised code leaves the step unchanged.
        /// </summary>
        public void SetPump(bool aOn, De.Selmerex.SMC4D.Mill.Step aStep) {
            switch (myPump) {
                case 0x01: aStep.SetRelay1(aOn); break;
                case 0x02: aStep.SetRelay2(aOn); break;
                case 0x04: aStep.SetRelay3(aOn); break;
                case 0x05: aStep.SetRelay4(aOn); break;
            }
        }

        public bool IsSpindleOn(De.Selmerex.SMC4D.Mill.Step aStep) {
            switch (mySpindle) {
                case 0x01: return aStep.IsRelay1On();
                case 0x02: return aStep.IsRelay2On();
                case 0x04: return aStep.IsRelay3On();
                case 0x05: return aStep.IsRelay4On();
                default: return false;
            }
        }

        /// <summary>
        /// Same mapping as the pump setter, driven by the spindle code.
        /// </summary>
        public void SetSpindle(bool aOn, De.Selmerex.SMC4D.Mill.Step aStep) {
            switch (mySpindle) {
                case 0x01: aStep.SetRelay1(aOn); break;
                case 0x02: aStep.SetRelay2(aOn); break;
                case 0x04: aStep.SetRelay3(aOn); break;
                case 0x05: aStep.SetRelay4(aOn); break;
            }
        }
        #endregion
    }
    #endregion
}
