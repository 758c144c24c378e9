/*
 * Routes left and right mouse clicks in the editor to the edit mode waiting for them. LeftButton
 * tries the modes in a fixed order and gives the click only to the first that accepts it. If none
 * does, it falls back to a rubber-band capture that either zooms or selects. RightButton cancels
 * insert and rectangle selection. Both record whether the click started an edit procedure, which
 * MouseStartedProcedure reports afterwards.
 */
using System.Windows.Forms;

namespace De.Selmerex.Editor
{
    /* ******************************************************
     *
     * This class is for all the things that are necessary
     * for all the mouse operations in an editor.
     *
     * ******************************************************
     */
    public class MouseEventEditor
    {
        private CncEditor myCncEditor;
        /// <summary>
        /// Holds the outcome of the latest LeftButton or RightButton call only. Each call resets it
        /// first, even when another button was pressed.
        /// </summary>
        private bool myRunProcedure = false;


        public MouseEventEditor(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        public bool LeftButton(MouseEventArgs e, Selector.MouseCapture aMouseCapture)
        {
            myRunProcedure = false;
            if (e.Button == MouseButtons.Left)
            {
                // Insert comes first; when it accepts the point, no other mode sees the click.
                if (myCncEditor.Edit.Insert.Set(e.X, e.Y))
                {
                    myRunProcedure = true;
                }
                else if (myCncEditor.Edit.SelectorRectPreparer.DownSelected())
                {
                    myRunProcedure = true;
                    myCncEditor.View.Draw(View.Drawing.Redraw);
                }
                else if (myCncEditor.Edit.WorkSequencing.IsOn())
                {
                    // The sequencing, bridge, start point and in/out modes take the click location
                    // but leave the procedure flag false.
                    myCncEditor.Edit.WorkSequencing.NextSelect(e.Location);
                }
               else if (myCncEditor.Edit.WorkPolySequencing.IsOn())
                {
                    myCncEditor.Edit.WorkPolySequencing.NextSelect(e.Location);
                }
                else if (myCncEditor.Edit.WorkPolyStartEndSequencing.IsOn())
                {
                    myCncEditor.Edit.WorkPolyStartEndSequencing.NextSelect(e.Location);
                }
                else if (myCncEditor.Edit.Bridge.IsOn())
                {
                    myCncEditor.Edit.Bridge.NextSet(e.Location);
                }
                else if (myCncEditor.Edit.StartPoint.IsOn())
                {
                    myCncEditor.Edit.StartPoint.NextSet(e.Location);
                }
                else if (myCncEditor.Edit.SetInOut.IsOn())
                {
                    myCncEditor.Edit.SetInOut.CreateInOut(e.Location);
                }
                else
                {
                    // A capture is only tried while rectangle selection is not being prepared.
                    // With a zoom window open, the capture sets the new view bounds; otherwise a
                    // completed capture becomes a selection.
                    if (!myCncEditor.Edit.SelectorRectPreparer.Enabled
                            && aMouseCapture.CreateMouseCapture(myCncEditor.PictureBox, myCncEditor.CreateGraphics(), e)
                       )
                    {
                       myRunProcedure = true;
                       if (myCncEditor.View.IsZoomWindow)
                        {
                            myCncEditor.View.DelZoomWindow();
                            myCncEditor.View.SetMaxMinMouseCapture(aMouseCapture);
                            myCncEditor.View.Draw(View.Drawing.ZoomWindow);
                        }
                        else if (myCncEditor.View.MouseCapture.IsCaptured && !myCncEditor.Edit.SelectorRectPreparer.Enabled)
                        {
                            myCncEditor.Edit.SelectorRectPreparer.Select(aMouseCapture);
                            myCncEditor.View.Draw(View.Drawing.Redraw);
                        }
                    }
                }
                // True means the left button was taken by this method, whether or not any mode
                // acted on it.
                return true;
           }
            return false;
        }

        public bool RightButton(MouseEventArgs e, Selector.MouseCapture aMouseCapture)
        {
            myRunProcedure = false;
            if (e.Button == MouseButtons.Right)
            {
                // Both cancel calls run, unlike the chain in LeftButton, so one right click can
                // end insert and rectangle selection together. Only the second call forces a
                // redraw.
                if (myCncEditor.Edit.Insert.Reset())
                {
                    myRunProcedure = true;
                }
                if (myCncEditor.Edit.SelectorRectPreparer.DisableModus())
                {
                    myCncEditor.View.Draw(View.Drawing.Redraw);
                    myRunProcedure = true;
                }
                return true;
            }
           return false;
        }

        public bool MouseStartedProcedure { get { return myRunProcedure; } }
    }
}
