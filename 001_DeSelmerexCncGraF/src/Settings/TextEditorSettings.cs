using System;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace De.Selmerex.CncGraF.Settings
{
    /// <summary>
    /// Dient zur Serialisierung der Text-Editor Einstellungen.
    /// </summary>
    [Serializable()]
    public class TextEditorSettings
    {
        /// <summary>
        /// An empty path is the default when no external editor has been set.
        /// </summary>
        private string myExternalEditor = "";
        /// <summary>
        /// The limit is given in megabytes; a byte restricts it to 0 through 255, with 5 as
        /// default.
        /// </summary>
        private byte mySyntaxEditorMaxFileSize = 5;
        /// <summary>
        /// Line numbers and current-line highlighting are on by default until the stored settings
        /// are loaded.
        /// </summary>
        private bool myShowLineNumbers = true;
        private bool myHighlightCurrentLine = true;

        public TextEditorSettings()
        {
        }

        /// <summary>
        /// Externer Editor als Liste.
        /// </summary>
        /// <returns>Pfad + Name des ext. Editors.</returns>
        public string ExternalEditor
        {
            get { return myExternalEditor; }
            set { myExternalEditor = value; }
        }

        /// <summary>
        /// Größe des TexteditorDokumentes, welches mit SyntaxHighlighting bearbeitet wird.
        /// Wert muss in MegaByte übergeben werden.
        /// </summary>
        /// <returns>Maximale Größe des Editorfensters in Megabyte.</returns>
        public byte SyntaxEditorMaxFileSize
        {
            get { return mySyntaxEditorMaxFileSize; }
            set { mySyntaxEditorMaxFileSize = value; }
        }


        /// <summary>
        /// Anzeigen der Zeilennummern.
        /// </summary>
        /// <returns>True falls Zeilennummern angezeigt werden sollen.</returns>
        public bool ShowLineNumbers
        {
            get { return myShowLineNumbers; }
            set { myShowLineNumbers = value; }
        }

        /// <summary>
        /// Highlighting der ausgewählte Zeile im Texteditorfenster.
        /// </summary>
        /// <returns>True falls ausgewählte Zeile im Texteditor farblich hinterlegt werden soll.</returns>
        public bool HighlightCurrentLine
        {
            get { return myHighlightCurrentLine; }
            set { myHighlightCurrentLine = value; }
        }               
    }
}
