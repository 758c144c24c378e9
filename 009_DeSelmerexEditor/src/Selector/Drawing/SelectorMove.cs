using System.Collections.Generic;
using System.Drawing;

using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Selector.Drawing
{
    /* **********************************************************
     * This class is for all the things that are necessary
     * to draw the move images.
     * The first time when a vector or a drill is selected
     * and should be moved then the selectors
     * moveing draw methods are called from here methods.
     * **********************************************************
     */
    public class SelectorMove
    {
        private CncEditor myCncEditor;


        public SelectorMove(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        /// <summary>
        /// Draws the selection while it is moved, using the inactive vector colour for every
        /// segment.
        /// </summary>
        public void DrawSelected(Graphics aGraphics, PolygonList aPolygonList, Point aMove)
        {
            View.Basics.Vector _Vector = new De.Selmerex.Editor.View.Basics.Vector(myCncEditor);
            _Vector.SameColor = true;
            _Vector.Argb = myCncEditor.Settings.View.InAcitveVectorColor;
            _Vector.Draw(aGraphics, aPolygonList.List, aMove);
        }

        /// <summary>
        /// Drills use their own colouring here, because only SameColor is set.
        /// </summary>
        public void DrillSelected(Graphics aGraphics, PolygonList aPolygonList, Point aMove)
        {
            View.Basics.Drill _Drill = new De.Selmerex.Editor.View.Basics.Drill(myCncEditor);
            _Drill.SameColor = true;
            _Drill.Draw(aGraphics, aPolygonList, aMove);
        }
    }
}
