/*
 * Chooses the picture box cursor from a look code and the selection state, with a wait cursor
 * layered on top. EnableWait and DisableWait only record a request; the next SetCursorLook call
 * carries it out and clears it. So the wait cursor appears or goes away only when SetCursorLook
 * runs. While the wait cursor is shown or a request is pending, the look is not applied.
 */
using System;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Drawing;

using De.Selmerex.Editor.Edit;
using De.Selmerex.Editor.Selector;

namespace De.Selmerex.Editor.View
{
	/// <summary>
	/// Summary description for CursorLook.
	/// </summary>
	public class CursorLook
	{
		public const byte		C_DefaultCursorLook		= 0;
		public const byte		C_SelectCursorLook		= 1;
		public const byte		C_SelectedCursorLook	= 2;

		public delegate void Action();

		private CncEditor				myCncEditor;
		
		private bool					myCentre;
		/// <summary>
		/// True while the wait cursor is shown; blocks look changes and repeated enabling.
		/// </summary>
		private bool					myWait;
		private System.Windows.Forms.Cursor	myLastCursor;
		/// <summary>
		/// Pending request: 0 none, 1 show the wait cursor, 2 remove it.
		/// </summary>
		private byte					myWaitStatus;
		private byte					myLook;

		public CursorLook(CncEditor aCncEditor)
		{
			myCncEditor			= aCncEditor;
		}

		public void SetCursorLook()
		{
			if (!myWait && myWaitStatus == 0)
			{
				switch (myLook)
				{
					case C_DefaultCursorLook:
						myCncEditor.PictureBox.Cursor	= System.Windows.Forms.Cursors.Default;
						break;

					case C_SelectCursorLook:
						myCncEditor.PictureBox.Cursor	= System.Windows.Forms.Cursors.Cross;
						break;

					// Move cursors need no selected radius vectors, a mode other than Point, and
					// the mouse on the selection or moving switched on: Hand at the selection
					// centre, SizeAll elsewhere.
					case C_SelectedCursorLook:
						if (myCncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List.Count == 0 &&
							myCncEditor.Edit.SelectorRectPreparer.SelectedMode != SelectorMode.Point &&
							(IsAtSelection() || myCncEditor.Edit.SelectorRectPreparer.MoveModus))
						{
							if (myCentre)
								myCncEditor.PictureBox.Cursor	= System.Windows.Forms.Cursors.Hand;
							else
								myCncEditor.PictureBox.Cursor	= System.Windows.Forms.Cursors.SizeAll;
						}
						else
							myCncEditor.PictureBox.Cursor	= System.Windows.Forms.Cursors.Default;
						break;
				}
			}
			else
			{
				switch (myWaitStatus)
				{
					case 1:
						EnableWaitCursor();
						myWaitStatus						= 0;
						break;

					case 2:
						DisableWaitCursor();
						myWaitStatus						= 0;
						break;
				}
			}
		}

		public byte Look
		{
			get
			{
				return myLook;
			}
			
			set
			{
				myLook										= value;
			}
		}


		/// <summary>
		/// Builds a selector rectangle from the current bounds and, when the mouse is inside,
		/// stores in myCentre whether it is in the centre part.
		/// </summary>
		private bool IsAtSelection()
		{
			SelectorRect		mySelectorRect				= new SelectorRect(myCncEditor);
			mySelectorRect.SetMinMaxRect();

			if (mySelectorRect.IsInSelector())
			{
				if (mySelectorRect.IsInCentreSelector())
					myCentre							= true;
				else
					myCentre							= false;

				return true;
			}

			return false;
		}

		public void EnableWait()
		{
			myWaitStatus								= 1;
		}

		public void DisableWait()
		{
			myWaitStatus								= 2;
		}

		private void EnableWaitCursor()
		{
			if (!myWait)
			{
				myWait									= true;
				myLastCursor							= myCncEditor.Cursor;
				// The cursor to restore is read from the editor, and a stored wait cursor becomes
				// Default so turning the wait off never brings the wait cursor back.
				if (myLastCursor == System.Windows.Forms.Cursors.WaitCursor)
					myLastCursor						= System.Windows.Forms.Cursors.Default;
				
				// The wait cursor is set directly, so the change is applied immediately.
                myCncEditor.PictureBox.Cursor			= System.Windows.Forms.Cursors.WaitCursor;
			}
		}

		private void DisableWaitCursor()
		{
			if (myWait)
			{
				myWait									= false;
                myCncEditor.PictureBox.Cursor			= myLastCursor;
			}
		}
	}
}
