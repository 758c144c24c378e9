using System;

namespace De.Selmerex.CncGraF.Settings
{
    /// <summary>
    /// Klasse JoystickSettings
    /// </summary>
    [Serializable()]
    public class JoystickSettings
    {
        private bool myON = false;                  // Ein/Ausschalten
        /// <summary>
        /// Polling interval of the joystick in milliseconds; the default is 100.
        /// </summary>
        private int myTimer = 100;                  // Zeit in ms
        private int mySpeedButton = -1;             // Taster zum Umschalten von langsam - schnell
        private int myMoveToZeroPoint = -1;         // Taster Gehe zu Nullpunkt
        private int myMoveToParkPoint = -1;         // Taster Gehe zu Parkposition
        private int myReferenceMove = -1;           // Taster Referenzfahrt starten
        private int myZPlusMove = -1;               // Taster Z plus fahren
        private int myZMinusMove = -1;              // Taster Z minus fahren
        private int mySetZeroPoint = -1;            // Taster Nullpunkt setzen


        #region Public_Members

        /// <summary>
        /// ON
        /// </summary>
        public bool ON
        {
            get { return myON; }
            set { myON = value; }
        }


        /// <summary>
        /// Timer
        /// </summary>
        public int Timer
        {
            get { return myTimer; }
            set { myTimer = value; }
        }


        /// <summary>
        /// SpeedButton
        /// </summary>
        public int SpeedButton
        {
            get { return mySpeedButton; }
            set { mySpeedButton = value; }
        }


        /// <summary>
        /// MoveToZeroPoint
        /// </summary>
        public int MoveToZeroPoint
        {
            get { return myMoveToZeroPoint; }
            set { myMoveToZeroPoint = value; }
        }


        /// <summary>
        /// MoveToParkPoint
        /// </summary>
        public int MoveToParkPoint
        {
            get { return myMoveToParkPoint; }
            set { myMoveToParkPoint = value; }
        }


        /// <summary>
        /// ReferenceMove
        /// </summary>
        public int ReferenceMove
        {
            get { return myReferenceMove; }
            set { myReferenceMove = value; }
        }


        /// <summary>
        /// ZPlusMove
        /// </summary>
        public int ZPlusMove
        {
            get { return myZPlusMove; }
            set { myZPlusMove = value; }
        }


        /// <summary>
        /// ZMinusMove
        /// </summary>
        public int ZMinusMove
        {
            get { return myZMinusMove; }
            set { myZMinusMove = value; }
        }


        /// <summary>
        /// SetZeroPoint
        /// </summary>
        public int SetZeroPoint
        {
            get { return mySetZeroPoint; }
            set { mySetZeroPoint = value; }
        }

        #endregion
    }
}
