using System;
using System.Xml.Serialization;

namespace De.Selmerex.Editor.Settings
{
    /* ********************************************
     *
     * For all the things that are 
     * neccessary for to save and load the 
     * properties that are in an Editor.
     *
     * ********************************************
     */
    [Serializable()]
    public class PropertySettings
    {
        /// <summary>
        /// Saved and loaded through XML serialization, so the parameterless constructor and the
        /// public setter must stay.
        /// </summary>
        private bool myChangeDirection;

        public PropertySettings(){}

        public bool ChangeDirection
        {
            get { return myChangeDirection; }
            set { myChangeDirection = value; }
        }
    }
}
