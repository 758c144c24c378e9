/*
 * Declares the editor's data kinds, vectors or drills, and the status values it reports: data
 * changed or radius list deleted.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;

using De.Selmerex.Utility;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Editor.Edit;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.View;


namespace De.Selmerex.Editor
{
    public enum DataType { Vectors, Drills};

    public enum EditorStatus { DataChanged, RadiusListDeleted };
}
