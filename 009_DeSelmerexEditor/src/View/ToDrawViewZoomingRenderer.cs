/*
 * Lists view drawing and zoom commands, with ZoomPlus fixed at 5 so 4 is unused and later members
 * count on from 6, plus an interface that draws into a given Bitmap.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using De.Selmerex.Utility;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.View
{
    public enum Drawing { Redraw, ZoomAll, ZoomMaterial, ZoomMachine, ZoomPlus = 5, ZoomMinus, ZoomWindow, ZoomPan, Draw, ZoomPanX, ZoomPanY };

    internal interface I_BitmapCreator
    {
        void Draw(Bitmap aBitmap);
    }
}
