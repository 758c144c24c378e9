/*
 * Base for location moves. The constructor caches the document, its SMC settings and a StepList
 * built from the absolute global position. SetDefault returns the view and the runtime to their
 * idle state after a move.
 */
using System;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.SMC4D.Positions
{
	public class GeneralLocation
	{
        protected CncGraFDoc myDocument;
        protected StepList myMove;
        protected CncGraFApp myParent;
        protected SMCSettings mySettings;
        protected bool myViewDefault = true;

        protected TimerState myTimerState = new TimerState();

        public GeneralLocation(CncGraFApp aParent)
        {
            myParent = aParent;
            myDocument = myParent.Document;
            mySettings = myDocument.Settings.SMC;
            myMove = new StepList(myDocument.CoordinateAdmin.AbsolutGlobPosition, myDocument.Settings.SMC);
        }

        /// <summary>
        /// Returns a new StepList on each call, not the cached myMove, so callers can fill it
        /// without changing the shared list.
        /// </summary>
        public StepList GetBegin()
        {
            return new StepList(myDocument.CoordinateAdmin.AbsolutGlobPosition, myDocument.Settings.SMC);
        }

        public bool ViewDefault
        {
            get
            {
                return myViewDefault;
            }
            set
            {
                myViewDefault = value;
            }
        }

        /// <summary>
        /// Clears the progress and resets the tool colour before the redraw, so the redraw uses the
        /// cleared state. It then kills the runtime and refreshes the pin status shown for manual
        /// moves.
        /// </summary>
        public void SetDefault()
        {
            ((Editor.View.BitmapCreator)myDocument.CncEditor.View).Progress.Clear();
            ((Editor.View.BitmapCreator)myDocument.CncEditor.View).SetToolColor();
            myDocument.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
            myDocument.RunTime.Kill();
            myParent.UpdatePinStatusInManualMove();
        }
    }
}
