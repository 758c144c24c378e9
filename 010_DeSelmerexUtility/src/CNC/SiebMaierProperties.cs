using System;
using System.Windows.Forms;

namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Serializable so the whole settings object can go through BinaryFormatter, as in
    /// SerializableFile. Renaming or retyping a field changes which stored files can still be read
    /// back.
    /// </summary>
    [Serializable()]
    public class SiebMaierProperties
    {
        /// <summary>
        /// Damit kann jederzeit im SiebMaier Controllerhardware in den 5-Electrodenmodus umgeschaltet werden. 
        /// </summary>
        private bool myAlways5SiebMaier;
        /// <summary>
        /// Bestimmt den Wert wieviel mm ein Impuls ist (0.0254mm).
        /// </summary>
        private double myUnit = 0.0254f;
        /// <summary>
        /// Diese Einstellung bestimmt ob das SiebMaier Dialog angezeigt wird, wenn dieser von einer Programm gestartet wird.
        /// </summary>
        private bool myViewPropertiesDialog = true;

        public bool Always5SiebMaier
        {
            get { return myAlways5SiebMaier; }
            set { myAlways5SiebMaier = value; }
        }
        public double Unit
        {
            get { return myUnit; }
            set { myUnit = value; }
        }
        public bool ViewPropertiesDialog
        {
            get { return myViewPropertiesDialog; }
            set { myViewPropertiesDialog = value; }
        }
    }
}
