/*
 * Holds the settings for DXF output as a serializable set of properties, each of which returns or
 * replaces its field with no checks. The defaults are a unit of 1.0, medium arc detail, Z ignored,
 * the properties dialog shown at start and an empty font directory path.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Props für die Ausgabe von DXF-Dateien
    /// </summary>
    [Serializable]
    public class DXFProperties
    {
        private ToolList myTools = new ToolList();

        private ArrayList toolSet = new ArrayList();

        private double myUnit = 1.0;

        private ArcDetail myDinCircle = ArcDetail.Medium;

        private bool myIgnoreZ = true;
    
        //Das Propertiesdialog am Anfang anzeigen
        private bool viewPropertiesDialog = true;

        //Pfad zum CNC-Font
        private string myCNCFontDirectory = "";


        public DXFProperties()
        {
        }

        public ToolList ToolList
        {
            get { return myTools; }
            set { myTools = value; }
        }

        /// <summary>
        /// Marked XmlIgnore, so XmlSerializer skips it while ToolList is written; after
        /// deserialization it holds the empty ArrayList made by the field initializer.
        /// </summary>
        [XmlIgnore]
        public ArrayList ToolSet
        {
            get { return toolSet; }
            set { toolSet = value; }
        }

        public double Unit
        {
            get { return myUnit; }
            set { myUnit = value; }
        }

        /// <summary>
        /// Backed by myDinCircle; an ArcDetail is what Arc's constructor maps to a step angle in
        /// degrees.
        /// </summary>
        public ArcDetail ArcDetail
        {
            get { return myDinCircle; }
            set { myDinCircle = value; }
        }

        public bool IgnoreZ
        {
            get { return myIgnoreZ; }
            set { myIgnoreZ = value; }
        }

        public bool ViewPropertiesDialog
        {
            get { return viewPropertiesDialog; }
            set { viewPropertiesDialog = value; }
        }

        public string CNCFontDirectory
        {
            get { return myCNCFontDirectory; }
            set { myCNCFontDirectory = value; }
        }
    }
}
