/*
 * Moves or copies the current selection of drills and vectors by the distance the mouse has
 * travelled since the selection started. Move and Copy both turn the mouse position into a
 * displacement with GetMove, then work on the drill list and the vector list according to the
 * selected mode, and finish with SendMessage. The myUndo flag is set at the start of each
 * operation and cleared at the first change, so one undo state is saved per operation whichever
 * lists it touches. Move inserts shifted copies where the first selected entry sits and then
 * deletes the selected originals; Copy appends the shifted copies at the end.
 */
using System.Collections.Generic;
using De.Selmerex.Editor.Edit;
using De.Selmerex.Editor.Settings;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Selector
{
    public class SelectorMake
    {
        private CncEditor myCncEditor;
        private EditorSettings mySettings;

        public delegate void EditorEventHandler(object source, EditorEventArgs e);
        private EditorEventHandler mOnEditorEventHandler;

        public event EditorEventHandler OnEditorEventHandler
        {
            add { mOnEditorEventHandler += value; }
            remove { mOnEditorEventHandler -= value; }
        }

        /// <summary>
        /// True means no undo state has been saved yet in the current Move or Copy.
        /// </summary>
        private bool myUndo = true;

        public SelectorMake(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            mySettings = myCncEditor.Settings;
        }

        public void Move()
        {
            bool myResult = false;
            PointD myMove = this.GetMove(myCncEditor.Mouse.X, myCncEditor.Mouse.Y);
            myUndo = true;
            // Nur Bohrungen
            if ((myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.All) ||
                (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Drills))
            {
                // Plain assignment here and |= below make the redraw depend on either list having
                // been moved.
                myResult = this.MovePoints(
                    myCncEditor.GetDrills(),
                    myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList,
                    myMove, true);
            }
            // Nur Vektoren
            if ((myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.All) ||
                (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Vectors) ||
                (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Polygons))
            {
                myResult |= this.MovePoints(
                    myCncEditor.GetVectors(),
                    myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList,
                    myMove, true);
            }
            else // Bohrungen aber immer löschen
            {
                // Reached when the mode allows no vector move; the selected drills are passed to
                // Deletor.DelSelected.
                Deletor myDeletor = new Deletor(myCncEditor);
                myDeletor.DelSelected(false, myCncEditor.GetDrills(), false);
            }

            if (myResult)
            {
                // Selection mode is switched off and the view redrawn only when something was
                // actually moved.
                myCncEditor.Edit.SelectorRectPreparer.DisableModus();
                myCncEditor.View.Redraw();
            }
            SendMessage();
        }

        public void Copy()
        {
            PointD myMove = this.GetMove(myCncEditor.Mouse.X, myCncEditor.Mouse.Y);
            myUndo = true;
            // Nur Bohrungen
            if ((myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.All) ||
                (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Drills))
                this.AddPoints(
                    myCncEditor.GetDrills(),
                    myCncEditor.Edit.SelectorRectPreparer.SelectedDrillList,
                    myMove);
            // Nur Vektoren
            if ((myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.All) ||
                (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Vectors) ||
                (myCncEditor.Edit.SelectorRectPreparer.SelectedMode == SelectorMode.Polygons))
                this.AddPoints(
                    myCncEditor.GetVectors(),
                    myCncEditor.Edit.SelectorRectPreparer.SelectedVectorList,
                    myMove);
            SendMessage();
        }

        private void SendMessage()
        {
            if (mOnEditorEventHandler != null)
            {
                EditorEventArgs myArgs = new EditorEventArgs(EditorStatus.DataChanged);
                mOnEditorEventHandler(this, myArgs);
            }
            // Runs whether or not anyone is subscribed to the editor event.
            myCncEditor.RadiusListDeletedEvent();
        }

        private PointD GetMove(int aX, int aY)
        {
            // Turns the screen position into file coordinates using the unit and the X and Y of
            // the selected factor, then subtracts the position where the selection began. For
            // example a start at (10, 5) and a current file position of (13, 9) give a
            // displacement of (3, 4).
            PointD myMove = myCncEditor.Calculation.GetPointFFromScreenToFile(
                mySettings.Unit,
                new PointD(mySettings.Factor.GetSelectedFactor().X, mySettings.Factor.GetSelectedFactor().Y),
                aX, 
                aY
            );
            myMove.X -= myCncEditor.Edit.SelectorRectPreparer.StartMousePosition.X;
            myMove.Y -= myCncEditor.Edit.SelectorRectPreparer.StartMousePosition.Y;
            return myMove;
        }

        #region Verschieben eines Punktes
        /// <summary>
        /// Verschiebt einen Punkt (siehe auch Copy())
        /// </summary>
        private bool MovePoints(PolygonList aList, PolygonList aCopy, PointD aMove, bool aDelSelected)
        {
            bool myResult = false;
            // Only the first selected entry is used: its index becomes the insertion point and the
            // loop stops there. For [a, b*, c*, d] with b and c selected and the copy list holding
            // b and c, shifted copies land at indexes 1 and 2, giving [a, b', c', b*, c*, d]
            // before the delete.
            for (int i = 0; i < aList.List.Count; ++i)
            {
                if (Polygon.IsSelected(aList.List[i]))
                {
                    if (myUndo)
                    {
                        myUndo = false;
                        myCncEditor.Edit.Undo.Save();
                    }
                    this.AddPoints(aList, aCopy, aMove, i);
                    if (aDelSelected)
                    {
                        Deletor myDeletor = new Deletor(myCncEditor);
                        // The inserted copies were deselected in AddPoints, so they are not marked
                        // as selected when this pass runs.
                        myDeletor.DelSelected(false, aList, false);
                    }
                    myResult = true;
                    break;
                }
            }
            if (myResult)
            {
                // The list bounds and the radius list are touched only when something was moved.
                aList.UpdateMinMax();
                myCncEditor.RadiusListClear();
            }
            return myResult;
        }
        #endregion

        #region Neuen/Ausgewählten Daten hinzufügen (Copy)
        /// <summary>
        /// Kopiert die sichtbaren und ausgewählten Punkte an einem bestimmten Verschiebepunkt (siehe auch MovePoints())
        /// </summary>
        private void AddPoints(PolygonList aList, PolygonList aCopy, PointD aMove)
        {
            // Copies keep their selection state here, unlike the insertion overload, and go to the
            // end of the list. When the first shifted entry reports IsDown, a clone switched to up
            // is added ahead of it, so the copied run opens with an up entry at its own position.
            bool myDown = true;
            for (int i = 0; i < aCopy.List.Count; ++i)
            {
                Polygon myPolygon = new Polygon(aCopy.List[i]);
                myPolygon.X += (float)aMove.X;
                myPolygon.Y += (float)aMove.Y;
                if (myDown)
                {
                    // To get all attributes at the end copy
                    if (myPolygon.IsDown())
                    {
                        Polygon myClone = myPolygon.Clone();
                        myClone.SetUp();
                        aList.List.Add(myClone.ToByteArray());
                    }
                    myDown = false;
                }
                if (myUndo)
                {
                    myUndo = false;
                    myCncEditor.Edit.Undo.Save();
                }
                aList.List.Add(myPolygon.ToByteArray());
            }
            // Runs once any undo state has been saved in this operation, which can also come from
            // an earlier list.
            if (!myUndo)
                aList.UpdateMinMax();
            myCncEditor.RadiusListClear();
        }

        /// <summary>
        /// Kopiert die sichtbaren und ausgewählten Punkte an einem bestimmten Verschiebepunkt in ein bestimmtes Objekt
        /// </summary>
        private void AddPoints(PolygonList aList, PolygonList aCopy, PointD aMove, int aInsertIndex)
        {
            bool myDown = true;
            for (int i = 0; i < aCopy.List.Count; ++i)
            {
                Polygon myPolygon = new Polygon(aCopy.List[i]);
                myPolygon.X += (float)aMove.X;
                myPolygon.Y += (float)aMove.Y;
                myPolygon.Select(false);
                if (myDown)
                {
                    // To get all attributes at the end copy
                    if (myPolygon.IsDown())
                    {
                        Polygon myClone = myPolygon.Clone();
                        myClone.SetUp();
                        // aInsertIndex is advanced after every insert so the new entries keep
                        // their order ahead of the original entry.
                        aList.List.Insert(aInsertIndex++, myClone.ToByteArray());
                    }
                    myDown = false;
                }
                if (myUndo)
                {
                    myUndo = false;
                    myCncEditor.Edit.Undo.Save();
                }
                aList.List.Insert(aInsertIndex++, myPolygon.ToByteArray());
            }
        }
        #endregion
    }
}
