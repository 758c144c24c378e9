/*
 * Settings for three external input signals: job start, job continue and reference. Each has an
 * on/off switch, an input pin number and an invert flag, plus one switch that disables message
 * boxes. The class is marked serializable and has a public parameterless constructor and
 * read-write properties, so it can be persisted with the other settings.
 */
using System;

namespace De.Selmerex.CncGraF.Settings.SMC4D
{
    [Serializable()]
    public class ExternStartSignals
    {

        /// <summary>
        /// Defaults to false, so message boxes stay enabled unless this is switched on.
        /// </summary>
        private bool myDisableMessageBoxes;
        /// <summary>
        /// The three signal switches start false, so no external input is used by default.
        /// </summary>
        private bool myJobStart;
        private bool myJobContinue;
        private bool myReference;
        /// <summary>
        /// Default pins are 8, 9 and 10 for start, continue and reference; every signal starts
        /// inverted.
        /// </summary>
        private byte myJobPin = 8;
        private bool myJobInvert = true;
        private byte myJobContinuePin = 9;
        private bool myJobContinueInvert = true;
        private byte myReferencePin = 10;
        private bool myReferenceInvert = true;

        public ExternStartSignals() { }

        public bool DisableMessageBoxes
        {
            get { return myDisableMessageBoxes; }
            set { myDisableMessageBoxes = value; }
        }

        public bool JobStart
        {
            get { return myJobStart; }
            set { myJobStart = value; }
        }

        /// <summary>
        /// A byte, so any pin number from 0 to 255 is accepted without checks.
        /// </summary>
        public byte JobPin
        {
            get { return myJobPin; }
            set { myJobPin = value; }
        }

        public bool JobInvert
        {
            get { return myJobInvert; }
            set { myJobInvert = value; }
        }

        public bool JobContinue
        {
            get { return myJobContinue; }
            set { myJobContinue = value; }
        }

        public byte JobContinuePin
        {
            get { return myJobContinuePin; }
            set { myJobContinuePin = value; }
        }

        public bool JobContinueInvert
        {
            get { return myJobContinueInvert; }
            set { myJobContinueInvert = value; }
        }

        public bool Reference
        {
            get { return myReference; }
            set { myReference = value; }
        }

        public byte ReferencePin
        {
            get { return myReferencePin; }
            set { myReferencePin = value; }
        }

        public bool ReferenceInvert
        {
            get { return myReferenceInvert; }
            set { myReferenceInvert = value; }
        }
    }
}
