/*
 * Holds one relay's settings: an on flag, a relay number and the command strings for switching it
 * on and off. The two-argument constructor replaces only the command strings, and the public
 * parameterless one, which XmlSerializer requires, keeps "70" and "71".
 */
using System;

namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Relais 3-8 Einstellung
    /// </summary>
    [Serializable]
    public class Relay
    {
        private bool myOn;
        /// <summary>
        /// Neither constructor assigns this, so every Relay starts as relay 4 until the property is
        /// set.
        /// </summary>
        private byte myRelayNumber = 4;
        private string myRCommandOn = "70";
        private string myRCommandOff = "71";

        public Relay(string aRComOn, string aRComOff)
        {
            myRCommandOn = aRComOn;
            myRCommandOff = aRComOff;
        }

        public Relay()
        { }


        public bool On
        {
            get { return myOn; }
            set { myOn = value; }
        }

        public byte RelayNumber 
        {
            get { return myRelayNumber; }
            set { myRelayNumber = value; }
        }

        public string RComOn 
        {
            get { return myRCommandOn; }
            set { myRCommandOn = value; }
        }

        public string RComOff 
        {
            get { return myRCommandOff; }
            set { myRCommandOff = value; }
        }

    }
}
