/*
 * Serializable options for the drill converter dialog. Deleting input drills and points default to
 * on, crosses and the single-tool option to off, and the tool to 1. UpdateToDialog and
 * UpdateToSettings copy the values between this object and a DlgDrillConverter.
 */
using System;
using De.Selmerex.Editor.Dialogs;

namespace De.Selmerex.Editor.Settings
{
    [Serializable()]
    public class DrillConverterSettings
    {
        private bool myDelInputDrills = true;
        private bool myPoints = true;
        private bool myCrosses = false;
        private bool myOnlyTool = false;
        /// <summary>
        /// The default tool 1 is kept until a dialog returns with OnlyTool set.
        /// </summary>
        private byte myTool = 1;
        
        public DrillConverterSettings()
        {}
        
        public bool DelInputDrills
        {
            get { return myDelInputDrills; }
            set { myDelInputDrills = value; }
        }
        
        public bool Points
        {
            get { return myPoints; }
            set { myPoints = value; }
        }
        
        public bool Crosses
        {
            get { return myCrosses; }
            set { myCrosses = value; }
        }
        
        public bool OnlyTool
        {
            get { return myOnlyTool; }
            set { myOnlyTool = value; }
        }
        
        public byte Tool
        {
            get { return myTool; }
            set { myTool = value; }
        }
        
        /// <summary>
        /// Tool is not copied into the dialog.
        /// </summary>
        public void UpdateToDialog(DlgDrillConverter aDlgDrillConverter)
        {
            aDlgDrillConverter.DelInputDrills = myDelInputDrills;
            aDlgDrillConverter.Crosses = myCrosses;
            aDlgDrillConverter.Points = myPoints;
            aDlgDrillConverter.OnlyTool = myOnlyTool;
        }
        
        public void UpdateToSettings(DlgDrillConverter aDlgDrillConverter)
        {
            myDelInputDrills = aDlgDrillConverter.DelInputDrills;
            myCrosses = aDlgDrillConverter.Crosses;
            myPoints = aDlgDrillConverter.Points;
            myOnlyTool = aDlgDrillConverter.OnlyTool;
            
            // The tool number is taken from the dialog only while OnlyTool is set; otherwise the
            // previous Tool value stays.
            if (myOnlyTool)
            {
                myTool = aDlgDrillConverter.Tool;
            }
        }
    }
}
