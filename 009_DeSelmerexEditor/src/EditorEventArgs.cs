/*
 * Carries one EditorStatus value, fixed at construction, to subscribers of CncEditor's editor
 * event.
 */
using System.Windows.Forms;
using De.Selmerex.Editor.View;

namespace De.Selmerex.Editor {
    public class EditorEventArgs {
        private EditorStatus myStatus;

        public EditorEventArgs(EditorStatus aStatus) {
            myStatus = aStatus;
        }
        
        public EditorStatus Status { get { return myStatus; } }

    }
}
