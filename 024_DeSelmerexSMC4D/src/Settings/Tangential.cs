/*
 * Holds serializable settings for a tangential axis and a list of restricted areas. Tangential
 * only stores values, and its field initializers give the defaults, such as 200 steps per turn,
 * speeds of 1, double-edged on, and rotate angles of 20 and 5.
 */
using System;
using System.Xml.Serialization;

namespace De.Selmerex.SMC4D.Settings
{
    [Serializable]
    public class Tangential
    {
        private bool myOn = false;

        private double myUpZ = 0;

        private double myAlignAfterReference = 0;
        private bool myUseSpeed = false;

        private int myStepsTurn = 200;

        private double mySpeedOfZ = 1;
        private double mySpeedZ = 1;

        private bool myDoubleEdged = true;

        private double myRotateAngle = 20;
        private double myRotateAngleTo = 5;

        public Tangential()
        {
        }

        public bool On
        {
            get { return myOn; }
            set { myOn = value; }
        }
        
        public int StepsTurn
        {
            get { return myStepsTurn; }
            set { myStepsTurn = value; }
        }

        /// <summary>
        /// XmlIgnore keeps UpZ out of XML output, so after XML deserialization it keeps the 0 from
        /// its initializer.
        /// </summary>
        [XmlIgnore()]
        public double UpZ
        {
            get { return myUpZ; }

            set { myUpZ = value; }
        }


        public double SpeedOfZ
        {
            get { return mySpeedOfZ; }
            set { mySpeedOfZ = value; }
        }


        public double SpeedZ
        {
            get { return mySpeedZ; }
            set { mySpeedZ = value; }
        }

        public double AlignAfterReference
        {
            get { return myAlignAfterReference; }
            set { myAlignAfterReference = value; }
        }

        public bool UseSpeed
        {
            get { return myUseSpeed; }
            set { myUseSpeed = value; }
        }

        public bool DoubleEdged
        {
            get { return myDoubleEdged; }
            set { myDoubleEdged = value; }
        }

        public double RotateAngle
        {
            get { return myRotateAngle; }
            set { myRotateAngle = value; }
        }

        public double RotateAngleTo
        {
            get { return myRotateAngleTo; }
            set { myRotateAngleTo = value; }
        }
    }

    [Serializable()]
    public class RestrictedAreaSettings
    {
        /// <summary>
        /// The list is created here and never replaced, because the property has no setter;
        /// XmlSerializer fills it by adding to this existing instance.
        /// </summary>
        private System.Collections.ArrayList myArea = new System.Collections.ArrayList();

        public RestrictedAreaSettings() { }

        /// <summary>
        /// Each list item is written as a RestrictedArea element with no wrapping element, and the
        /// attribute maps only items of type RestrictedArea.
        /// </summary>
        [XmlElement("RestrictedArea", typeof(RestrictedArea))]
        public System.Collections.ArrayList Area
        {
            get {  return myArea; }
        }
    }
}
