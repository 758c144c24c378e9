/*
 * Mirrors the editor's vector and drill lists, or only the selected entries, across a horizontal
 * or vertical line through a centre point. Each public method arms the one-shot undo flag with
 * OnUndo. Create or CreateSelected then walks a PolygonList and hands each entry to MirrorPolygon,
 * which rewrites one coordinate of the byte array in place. The first entry actually mirrored
 * saves an undo state and clears the radius list, so one operation becomes a single undo step.
 */
using System;
using System.Drawing;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Selector;

namespace De.Selmerex.Editor.Edit
{
    public class Mirror
    {
        private CncEditor myCncEditor;
        /// <summary>
        /// True means no undo state has been saved yet in the current operation; the first mirrored
        /// entry clears it.
        /// </summary>
        private bool myUndo = true;

        public Mirror(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }
        public void MirrorAll(bool aXAxis)
        {
            // When both lists are empty nothing happens, not even an undo save or the radius
            // event.
            if (myCncEditor.GetVectors().List.Count > 0 ||
                myCncEditor.GetDrills().List.Count > 0)
            {
                OnUndo();
                Create(myCncEditor.GetVectors(), aXAxis);
                // Vectors and drills are each mirrored about the centre of their own list's
                // bounds, not about a shared point.
                Create(myCncEditor.GetDrills(), aXAxis);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        public void MirrorVectors(bool aXAxis)
        {
            if (myCncEditor.GetVectors().List.Count > 0)
            {
                OnUndo();
                Create(myCncEditor.GetVectors(), aXAxis);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        public void MirrorDrills(bool aXAxis)
        {
            if (myCncEditor.GetDrills().List.Count > 0)
            {
                OnUndo();
                Create(myCncEditor.GetDrills(), aXAxis);
                myCncEditor.RadiusListDeletedEvent();
            }
        }
        public void MirrorSelected(bool aXAxis)
        {
	        // Drills take part only in All mode, and vectors in All or Polygons mode. Both use the
	        // selector rectangle's centre, and only entries that SearchPoint finds inside it.
	        OnUndo();
	        if (myCncEditor.Edit.SelectorRectPreparer.SelectedMode ==  SelectorMode.All)
	        {
                CreateSelected(myCncEditor.GetDrills (), aXAxis);
	        }
            if (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.All ||
                myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Polygons)
	        {
                CreateSelected(myCncEditor.GetVectors(), aXAxis);
	        }
            myCncEditor.RadiusListDeletedEvent();
        }
        private void OnUndo()
        {
            myUndo = true;
        }
        private void Create(PolygonList aList, bool aXAxis)
        {
            PointF PointCentre;
            PointCentre = MathEx.GetCentre(aList.Max.X, aList.Max.Y, aList.Min.X, aList.Min.Y);

            for (int n = 0; n < aList.List.Count; ++n)
            {
                // The check sits inside the loop, so an empty list saves no undo state and leaves
                // the flag armed for the next list.
                if (myUndo)
                {
                    myUndo = false;
                    myCncEditor.Edit.Undo.Save();
                    myCncEditor.RadiusListClear();
                }
                MirrorPolygon(aList.List[n], PointCentre, aXAxis);
            }
            aList.UpdateMinMax();
        }
        /// <summary>
        /// With aXAxis true the Y value is reflected about aDrawCentre.Y, otherwise X about
        /// aDrawCentre.X. A value equal to -1e+30f is left as it is.
        /// </summary>
        private void MirrorPolygon(Byte[] aBytes, PointF aDrawCentre, bool aXAxis)
        {
            float y;
            float x;

            if (aXAxis)
            {
                y = Polygon.GetY(aBytes);
                if (-1e+30f != y)
                {
                    // The result is 2*centre - y, with x reused to hold the offset: a centre Y of
                    // 5 and y = 2 give x = 6 and y = 8.
                    x = (aDrawCentre.Y - y) * 2;
                    y = y + x;
                    Polygon.SetY(aBytes, y);
                }
            }
            else
            {
                x = Polygon.GetX(aBytes);
                if (-1e+30f != x)
                {
                    // The same reflection for X, with y holding the offset: a centre X of 10 and x
                    // = 13 give y = -6 and x = 7.
                    y = (aDrawCentre.X - x) * 2;
                    x = x + y;
                    Polygon.SetX(aBytes, x);
                }
            }
        }
        private void CreateSelected(PolygonList aList, bool aXAxis)
        {
            PointF PointCentre;

            PointCentre = MathEx.GetCentre(myCncEditor.Edit.SelectorRectPreparer.Max, myCncEditor.Edit.SelectorRectPreparer.Min);
            for (int n = 0; n < aList.List.Count; ++n)
            {
                if (SearchPoint(aList.List[n]))
                {
                    if (myUndo)
                    {
                        myUndo = false;
                        myCncEditor.Edit.Undo.Save();
                        myCncEditor.RadiusListClear();
                    }
                    MirrorPolygon(aList.List[n], PointCentre, aXAxis);
                }
            }
            // Bounds are recomputed only once something has been mirrored in this operation.
            // Because the flag is shared, a drill mirrored earlier also triggers this for the
            // vector list.
            if (!myUndo)
            {
                aList.UpdateMinMax();
            }
        }
        /// <summary>
        /// Returns true only when both X and Y lie within the selector's Min and Max, with the
        /// edges included.
        /// </summary>
        private bool SearchPoint(Byte[] aBytes)
        {
	        float x;
	        float y;
	
	        x = Polygon.GetX(aBytes);
	        y = Polygon.GetY(aBytes);
	
	        if  (x >= myCncEditor.Edit.SelectorRectPreparer.Min.X)
            {
		        if  (x <= myCncEditor.Edit.SelectorRectPreparer.Max.X)
                {
			        if  (y >= myCncEditor.Edit.SelectorRectPreparer.Min.Y)
                    {
				        if  (y <= myCncEditor.Edit.SelectorRectPreparer.Max.Y)
                        {
                            return true;
				        }
                    }
                }
            }
	        return false;
        }
    }
}
