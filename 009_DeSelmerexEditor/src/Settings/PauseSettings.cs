/*
 * Holds a pause position, kept out of XML serialization by XmlIgnore, and an ExaktPause flag that
 * is serialized.
 */
using System.Xml.Serialization;
using De.Selmerex.Utility.Formulary;


namespace De.Selmerex.Editor.Settings
{
    public class PauseSettings
    {
        private PointD4D myPosition;
        private bool myExaktPause;

        [XmlIgnore]
        public PointD4D Position
        {
            get { return myPosition; }
            set { myPosition = value; }
        }

        public bool ExaktPause
        {
            get { return myExaktPause; }
            set { myExaktPause = value; }
        }
    }
}
