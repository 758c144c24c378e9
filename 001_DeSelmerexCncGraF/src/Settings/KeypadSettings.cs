/*
 * Keypad settings kept in XML: an on/off switch and a list of key functions.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using De.Selmerex.CncGraF.SMC4D.Keypad;

namespace De.Selmerex.CncGraF.Settings
{
    [Serializable()]
    public class KeypadSettings
    {
        private bool myON = false;
        private List<KeyFunction> myFunctionKeyList = new List<KeyFunction>();

        public KeypadSettings()
        {
        }

        public bool ON
        {
            get { return myON; }
            set { myON = value; }
        }


        /// <summary>
        /// Each list entry is written as its own "Key" element, with no wrapping list element.
        /// </summary>
        [XmlElement("Key", Type = typeof(KeyFunction))]
        public List<KeyFunction> FunctionKeyList
        {
            get { return myFunctionKeyList; }
            set { myFunctionKeyList = value; }
        }

    }
}
