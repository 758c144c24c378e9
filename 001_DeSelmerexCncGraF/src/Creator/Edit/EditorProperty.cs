/*
 * Copies the single ChangeDirection option between the editor's property settings and the property
 * dialog. UpdateToDlgProperty fills the dialog before it is shown, and UpdateFromDlgProperty
 * writes the dialog's value back.
 */
using SMC4D = De.Selmerex.SMC4D;
using CncGraF = De.Selmerex.CncGraF;


using De.Selmerex.Editor;
using De.Selmerex.Editor.Settings;
using De.Selmerex.CncGraF.Dialog.Edit;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	public class EditorProperty
	{
        /// <summary>
        /// The editor whose Settings.Property both methods read and write; it is set once in the
        /// constructor.
        /// </summary>
        private CncEditor myCncEditor;
        public EditorProperty(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }
        public void UpdateToDlgProperty(DlgProperty aDlgProperty)
        {
            aDlgProperty.ChangeDirection = myCncEditor.Settings.Property.ChangeDirection;
        }
        public void UpdateFromDlgProperty(DlgProperty aDlgProperty)
        {
            myCncEditor.Settings.Property.ChangeDirection = aDlgProperty.ChangeDirection;
        }
    }
}
