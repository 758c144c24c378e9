/*
 * Serializable description of one input signal: an enable flag, an invert flag, a pin number and a
 * display name. Setters store values without validation, so a null name or any byte pin is kept as
 * given.
 */
using System;

namespace De.Selmerex.SMC4D.Settings
{
    /// <summary>
    /// Eine InputSignal, mit NC austauschbar
    /// </summary>
    [System.Serializable]
    public class InputSignal
    {
        private bool myOn = false;
        private bool myInvert = false;
        /// <summary>
        /// A new signal starts disabled and not inverted, on pin 5, with the name "?" until one is
        /// set.
        /// </summary>
        private byte myPin = 5;
        private string myName = "?";

        public InputSignal()
        {
        }

        public bool ON
        {
            get
            {
                return myOn;
            }
            set
            {
                myOn = value;
            }
        }

        public bool Invert
        {
            get
            {
                return myInvert;
            }
            set
            {
                myInvert = value;
            }
        }

        public byte Pin
        {
            get
            {
                return myPin;
            }
            set
            {
                myPin = value;
            }
        }

        public string Name
        {
            get
            {
                return myName;
            }
            set
            {
                myName = value;
            }
        }
    }
}
