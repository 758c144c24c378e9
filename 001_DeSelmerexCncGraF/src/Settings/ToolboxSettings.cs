using System;
using System.Xml.Serialization;

namespace De.Selmerex.CncGraF.Settings
{
    /// <summary>
    /// ToolboxSettings
    /// </summary>
    [Serializable()]
    public class ToolboxSettings
    {
        private bool myRelaysOn = false;                    // Relais einschalten
        /// <summary>
        /// Switches the relays on for pallet update as well, alongside RelaysOn.
        /// </summary>
        private bool myRelaysOnForPU = false;               // Relais auch einschalten für PallettenUpdate
        /// <summary>
        /// Created here so that DialogPosition is never null on a new instance; a deserializer or
        /// setter can still replace it with null.
        /// </summary>
        private DialogPositionSettings myDialogPositionSettings = new DialogPositionSettings();                   // Toolbox Positionen
        private bool myViewHorIcons = true;                 // horizontale Icons anzeigen
        private bool myView2DVerIcons = true;               // vertikale Icons anzeigen (2D-Fenster)
        private bool myView3DVerIcons = true;               // vertikale Icons anzeigen (3D-Fenster)
        /// <summary>
        /// These two fields are public and also exposed by properties, so XmlSerializer may see
        /// both the field and the property under different names.
        /// </summary>
        public bool myViewAbsCoordinates = false;           // Absolute Koordinaten anzeigen
        public bool myViewRelCoordinates = true;            // Relative Koordinaten anzeigen


        /// <summary>
        /// RelaysOn
        /// </summary>
        public bool RelaysOn
        {
            get { return myRelaysOn; }
            set { myRelaysOn = value; }
        }


        /// <summary>
        /// RelaysOnForPU
        /// </summary>
        public bool RelaysOnForPU
        {
            get { return myRelaysOnForPU; }
            set { myRelaysOnForPU = value; }
        }


        /// <summary>
        /// DialogPosition
        /// </summary>
        public DialogPositionSettings DialogPosition
        {
            get { return myDialogPositionSettings; }
            set { myDialogPositionSettings = value; }
        }


        /// <summary>
        /// ViewHorIcons
        /// </summary>
        public bool ViewHorIcons
        {
            get { return myViewHorIcons; }
            set { myViewHorIcons = value; }
        }


        /// <summary>
        /// View2DVerIcons
        /// </summary>
        public bool View2DVerIcons
        {
            get { return myView2DVerIcons; }
            set { myView2DVerIcons = value; }
        }


        /// <summary>
        /// View3DVerIcons
        /// </summary>
        public bool View3DVerIcons
        {
            get { return myView3DVerIcons; }
            set { myView3DVerIcons = value; }
        }


        /// <summary>
        /// ViewAbsCoordinates
        /// </summary>
        public bool ViewAbsCoordinates
        {
            get { return myViewAbsCoordinates; }
            set { myViewAbsCoordinates = value; }
        }


        /// <summary>
        /// ViewRelCoordinates
        /// </summary>
        public bool ViewRelCoordinates
        {
            get { return myViewRelCoordinates; }
            set { myViewRelCoordinates = value; }
        }
    }
}
