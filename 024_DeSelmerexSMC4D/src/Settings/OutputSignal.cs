/*
 * Holds the serializable settings of one output signal: its name, the pin it drives, whether it is
 * on, whether its level is inverted, and whether it is a reference or a park output. Without
 * arguments it defaults to name "?", pin 5, Reference, off and not inverted; the other
 * constructors override the name, then the pin, then the type.
 */
using System;

namespace De.Selmerex.SMC4D.Settings
{
    [Serializable]
    public class OutputSignal
    {
        private OutputType myOutputType = OutputType.Reference;

        public enum OutputType 
        {
            Reference = 0,
            Park = 1
        }; 

        private bool myOn = false;
        private bool myInvert = false;
        /// <summary>
        /// Pin 5 stays in place whenever a constructor without a pin argument is used.
        /// </summary>
        private byte myPin = 5;
        private string myName = "?";

        public OutputSignal()
        {
        
        }

        public OutputSignal (string aName)
        {
            myName = aName;
        }

        public OutputSignal (string aName , byte aOutput)
        {
            myName = aName;
            myPin = aOutput;
        }

        public OutputSignal(string aName, byte aOutput, OutputType aOutputType)
        {
            myName = aName;
            myPin = aOutput;
            myOutputType = aOutputType;
        }

        public OutputType Type
        {
            get { return myOutputType;}
            set { myOutputType = value;}
        }


        public bool ON
        {
            get { return myOn;}
            set { myOn = value;}
        }


        public bool Invert
        {
            get { return myInvert; }
            set { myInvert = value; }
        }

        public byte Pin
        {
            get { return myPin; }
            set { myPin = value; }
        }

        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }
    }


}
