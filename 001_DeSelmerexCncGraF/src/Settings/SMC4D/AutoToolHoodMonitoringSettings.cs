using System;


namespace De.Selmerex.CncGraF.Settings.SMC4D
{
    /// <summary>
    /// Klasse AutoToolHoodMonitoringSettings
    /// </summary>
    [Serializable()]
    public class AutoToolHoodMonitoringSettings
    {
        private bool myOn;                      // wird das Ereignis vom Thread überwacht 
        private byte myInputPin = 6;            // Eingabe Pin
        private bool myInputPinInvert = true;   // Eingabe Pin invertieren
        /// <summary>
        /// Message shown to the operator while waiting for the tool changer.
        /// </summary>
        private string myMessage = "Warte auf Werkzeugwechsler!";   // Nachricht


        /// <summary>
        /// On
        /// </summary>
        public bool On
        {
            get { return myOn; }
            set { myOn = value; }
        }


        /// <summary>
        /// InputPin
        /// </summary>
        public byte InputPin
        {
            get { return myInputPin; }
            set { myInputPin = value; }
        }


        /// <summary>
        /// InputPinInvert
        /// </summary>
        public bool InputPinInvert
        {
            get { return myInputPinInvert; }
            set { myInputPinInvert = value; }
        }


        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get { return myMessage; }
            set { myMessage = value; }
        }
    }
}
