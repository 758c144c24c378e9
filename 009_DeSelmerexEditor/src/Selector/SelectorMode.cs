/*
 * Lists the selection modes: none, vectors, drills, all, polygons, radius polygon and point.
 */
using System.Windows.Forms;
using System.Drawing;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.View;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Selector
{
    public enum SelectorMode { None, Vectors, Drills, All, Polygons, RadiusPolygon, Point  }
}
