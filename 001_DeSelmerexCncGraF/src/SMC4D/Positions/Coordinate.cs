namespace De.Selmerex.CncGraF.SMC4D.Positions
{
    /// <summary>
    /// Klasse Coordinate
    /// </summary>
    public class Coordinate
    {
        /// <summary>
        /// Absolute values are the A-prefixed members, relative values the R-prefixed ones; nothing
        /// here keeps the two in step.
        /// </summary>
        private float myAX;        //Absolute X
        private float myAY;        //Absolute Y
        private float myAZ;        //Absolute Z
        private float myAA;        //Absolute A
        private float myRX;        //Relative X
        private float myRY;        //Relative Y
        private float myRZ;        //Relative Z
        private float myRA;        //Relative A
        

        #region Public_Members

        /// <summary>
        /// AX
        /// </summary>
        public float AX
        {
            get { return myAX; }
            set { myAX = value; }
        }


        /// <summary>
        /// AY
        /// </summary>
        public float AY
        {
            get { return myAY; }
            set { myAY = value; }
        }


        /// <summary>
        /// AZ
        /// </summary>
        public float AZ
        {
            get { return myAZ; }
            set { myAZ = value; }
        }


        /// <summary>
        /// AA
        /// </summary>
        public float AA
        {
            get { return myAA; }
            set { myAA = value; }
        }


        /// <summary>
        /// RX
        /// </summary>
        public float RX
        {
            get { return myRX; }
            set { myRX = value; }
        }


        /// <summary>
        /// RY
        /// </summary>
        public float RY
        {
            get { return myRY; }
            set { myRY = value; }
        }


        /// <summary>
        /// RZ
        /// </summary>
        public float RZ
        {
            get { return myRZ; }
            set { myRZ = value; }
        }


        /// <summary>
        /// RA
        /// </summary>
        public float RA
        {
            get { return myRA; }
            set { myRA = value; }
        }

        #endregion
    }
}
