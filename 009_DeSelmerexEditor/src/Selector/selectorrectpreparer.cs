/*
 * Drives rectangle selection in the editor. A mouse-drag rectangle is turned into file
 * coordinates, and the drills, vectors and radius polygons inside it are collected into three
 * lists by a shared SelectorPoint. SetOn picks a mode and starts mouse capture, and Select runs
 * the search after a drag. DownSelected decides on the next press whether to finish a move or
 * copy, clear the selection, or start moving or rotating. Every new search first clears the old
 * lists and the selected flags on the editor's data.
 */
namespace De.Selmerex.Editor.Selector {
    using System;
    using System.Drawing;

    using De.Selmerex.Utility;
    using De.Selmerex.Utility.Formulary;
    using De.Selmerex.Utility.CNC;
    using De.Selmerex.Editor.Settings;
    using De.Selmerex.Editor;

    public class SelectorRectPreparer {
		#region Deklarationen
		private const Int32				C_PointFangSize = 5;

		private CncEditor				myCncEditor;
		private Calculation				myCalculation;
		private EditorSettings			mySettings;


		public event SelectedModusEvent	OnSelectedModus;

		private SelectorRect			mySelectorRect;
		private SelectorMake			mySelectorMake;

		/// <summary>
		/// Corners of the last drag rectangle in file coordinates, ordered so myMin holds the
		/// smaller X and Y.
		/// </summary>
		private PointD					myMin, myMax;

		/// <summary>
		/// Move and rotate exclude each other. SetStartMousePosition sets exactly one of them, and
		/// RemoveSelect and DisableModus clear both.
		/// </summary>
		private Boolean					myMoveModus;
		private Boolean					myRotateModus;

		/// <summary>
		/// Decides whether a finished move copies instead. It changes only through SetCopyModus and
		/// SetMoveModus and survives selection resets.
		/// </summary>
		private Boolean					myCopy;
		
		private SelectorPoint			mySelectorPoint = new SelectorPoint();

		private SelectorMode			mySelectMode;

		/// <summary>
		/// RemoveSelect replaces these lists with new instances, so a list obtained earlier from
		/// the properties no longer reflects the current selection.
		/// </summary>
		private PolygonList				mySelectedVectorList = new PolygonList();
		private PolygonList				mySelectedRadiusVectorList = new PolygonList();
		private PolygonList				mySelectedDrillList = new PolygonList(Dimension.Level2D);

		private PointD					myStartMousePosition = new PointD(0,0);
		#endregion

		public SelectorRectPreparer(CncEditor aCncEditor) {
            mySettings = aCncEditor.Settings;
            myCalculation = aCncEditor.Calculation;

            myCncEditor = aCncEditor;
			mySelectorRect = new SelectorRect(myCncEditor);
			mySelectorMake = new SelectorMake(myCncEditor);
		}
		private void SetModusEvent() {
			if (OnSelectedModus != null) {
				SelectedEventArgs e = new SelectedEventArgs(mySelectMode);
				OnSelectedModus(this, e);
			}
			
		}

		#region Eigenschaften
		
		public SelectorMake		SelectorMake		{ get { return mySelectorMake; } }

		public PolygonList		SelectedVectorList  { get { return mySelectedVectorList; } }
		public PolygonList		SelectedRadiusVectorList { get { return mySelectedRadiusVectorList; } }
		public PolygonList		SelectedDrillList   { get { return mySelectedDrillList; } }

		public Boolean			MoveModus           { get { return myMoveModus; } }
		public Boolean			RotateModus         { get { return myRotateModus; } }
		public Boolean			CopyModus           { get { return myCopy; } }
		#endregion

		/// <summary>
		/// The old selection is cleared, raising the deselected event, before the mode changes.
		/// Every mode except Point turns mouse capture on so a rectangle can be dragged.
		/// </summary>
		public void SetOn(SelectorMode aSelectorModus) {

			RemoveSelect(true);
			mySelectMode = aSelectorModus;

			if (aSelectorModus != SelectorMode.Point) {
				myCncEditor.View.MouseCapture.Capture(true);
			}
			SetModusEvent();
		}

		public SelectorMode SelectedMode {
			get { return mySelectMode; }
		}

		public SelectorPoint SelectorPoint {
			get { return mySelectorPoint; }
		}

		public PointF Min {
			get { return mySelectorPoint.Min; }
		}
		public PointF Max {
			get { return mySelectorPoint.Max; }
		}

		public Boolean Enabled {
			get {return mySelectorPoint.Enabled; }
		}

		/// <summary>
		/// Returns true only if a move or rotate was in progress, after resetting the rotate
		/// drawing. The selection itself is kept.
		/// </summary>
		public Boolean DisableModus() {
			if (myMoveModus == true || myRotateModus == true) {
				myCncEditor.View.SelectorDrawing.SetDefaultRotate();
				myRotateModus = false;
				myMoveModus = false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reports whether anything was active (a selection, move, rotate or a mode other than
		/// None), then switches everything off: the mode becomes None, capture stops and the
		/// selection is cleared with a deselected event.
		/// </summary>
		public Boolean DisableSelector() {
			
			Boolean returnValue = false;

			if (mySelectedVectorList.List.Count > 0 ||
				mySelectedDrillList.List.Count > 0 || 
				mySelectedRadiusVectorList.List.Count > 0 || 
				mySelectorPoint.Enabled == true||
				myMoveModus == true||
				myRotateModus == true ) {

				returnValue= true;
			}

			if (myCncEditor.Edit.SelectorRectPreparer.SelectedMode != SelectorMode.None) {
				returnValue = true;
			}

			mySelectMode = SelectorMode.None;
			myCncEditor.View.MouseCapture.Capture(false);
			RemoveSelect(true);
			return returnValue;
		}

		/// <summary>
		/// With a selection, move mode completes the move or copy and returns true. Otherwise the
		/// rectangle is refreshed: a press outside it clears the selection and returns true, while
		/// a press inside starts move or rotate and returns false.
		/// </summary>
		public Boolean DownSelected() {

			if (mySelectorPoint.Enabled == true) {
				if (myMoveModus == true) {
					Move(myCopy);
					return true;
				} else {
					mySelectorRect.SetMinMaxRect();

					if (mySelectorRect.IsInSelector() == false) {
						RemoveSelect();
						return true;
					} else {
						SetStartMousePosition();
					}
				}
			}
			return false;
		}

		private void RemoveSelect() {
			RemoveSelect(true);
			myCncEditor.View.MouseCapture.Capture(true);
		}

		/// <summary>
		/// A press in the centre zone starts rotation, unless rotation is already active, in which
		/// case it starts move. The press point is stored in file coordinates as the origin of the
		/// drag.
		/// </summary>
		private void SetStartMousePosition() {
			if (myRotateModus == false && mySelectorRect.IsInCentreSelector() == true) {
				myMoveModus = false;
				myRotateModus = true;
			} else {
				myRotateModus = false;
				myMoveModus = true;
			}
			myStartMousePosition = myCncEditor.Calculation.GetPointFFromScreenToFile(mySettings.Unit, mySettings.Factor.GetSelectedFactorXY(), myCncEditor.Mouse.X, myCncEditor.Mouse.Y);
		}

		public Boolean Copy() {
			if (myCopy == true && myMoveModus ==true) {
				mySelectorMake.Copy();
				return true;
			}
			return false;
		}

		/// <summary>
		/// The selector is reset and the same mode switched back on, so the user can select again
		/// without choosing the mode anew.
		/// </summary>
		private void Move(Boolean aCopy) {
			if (aCopy == false) {
				mySelectorMake.Move();
			} else {
				mySelectorMake.Copy();
			}
			SelectorMode currentMode = mySelectMode;
			DisableSelector();
			SetOn(currentMode);
		}

		public void SetCopyModus() {
			myCopy = true;
		}

		public void SetMoveModus() {
			myCopy = false;
		}

		public PointD StartMousePosition {
			get { return myStartMousePosition; }
		}

		/// <summary>
		/// SetMinMax must run first so the search uses this drag's rectangle. In Polygons mode
		/// plain polygons take priority, and radius polygons are tried only if none are found.
		/// </summary>
		public void Select(MouseCapture aMouseCapture) {
			SetMinMax(aMouseCapture);

			switch (mySelectMode) {

				case SelectorMode.All:
					if (SelectAll(true) == true) {
						mySelectorPoint.SetSelectedEvent(mySelectMode);
					}
					break;
				case SelectorMode.Vectors:
					if (SelectVectors(true) == true) {
						mySelectorPoint.SetSelectedEvent(mySelectMode);
					}
					break;
				case SelectorMode.Drills:
					if (SelectDrills(true) == true) {
						mySelectorPoint.SetSelectedEvent(mySelectMode);
					}
					break;
				case SelectorMode.Polygons:
					if (SelectPolygon(true) == true) {
						mySelectorPoint.SetSelectedEvent(mySelectMode);
					} else if (SelectRadiusPolygon(true) == true) {
						mySelectorPoint.SetSelectedEvent(mySelectMode);
					}
					break;
				case SelectorMode.RadiusPolygon:
					if (SelectRadiusPolygon(true) == true) {
						mySelectorPoint.SetSelectedEvent(mySelectMode);
					}
					break;
			}

			if (mySelectorPoint.Enabled == true || mySelectMode == SelectorMode.Point) {
				myCncEditor.View.CursorLook.Look = View.CursorLook.C_SelectedCursorLook;
			} else {
				myCncEditor.View.CursorLook.Look = View.CursorLook.C_SelectCursorLook;
			}
		}

		/// <summary>
		/// Searches the current rectangle again without the deselected event, but only in modes
		/// All, Polygons and RadiusPolygon.
		/// </summary>
		public void Update() {

			switch (mySelectMode) {

				case SelectorMode.All:
					SelectAll(false);
					return;

				case SelectorMode.Polygons:
					if (SelectPolygon(false)) {
						return;
					}
					SelectRadiusPolygon(false);
					return;

				case SelectorMode.RadiusPolygon:
					SelectRadiusPolygon(false);
					return;
			}
		}

		/// <summary>
		/// A radius hit ends the search, so vectors and drills in the same rectangle stay
		/// unselected. Otherwise the result is true if vectors or drills were found.
		/// </summary>
		private Boolean SelectAll(Boolean aSetDeSelectedEvent) {
			RemoveSelect(aSetDeSelectedEvent);

			mySelectorPoint.Reset();

			Boolean foundRadius = mySelectorPoint.SearchVectors(myCncEditor.GetRadius(), mySelectedRadiusVectorList, myMin, myMax);

			if (foundRadius == true) {
				return true;
			} else {
				Boolean foundVectors = mySelectorPoint.SearchVectors(myCncEditor.GetVectors(), mySelectedVectorList, myMin, myMax);
				Boolean foundDrills = mySelectorPoint.SearchPoints(myCncEditor.GetDrills(), mySelectedDrillList, myMin, myMax);

				if (foundVectors == true || foundDrills == true) {
					return true;
				}
			}

			return false;
		}

		private Boolean SelectDrills(Boolean aSetDeSelectedEvent) {
			RemoveSelect(aSetDeSelectedEvent);

			mySelectorPoint.Reset();

			mySelectorPoint.SearchPoints(myCncEditor.GetDrills(), mySelectedDrillList, myMin, myMax);
			if(mySelectedDrillList.List.Count > 0) {
				return true;
			}
			return false;
		}
		private Boolean SelectVectors(Boolean aSetDeSelectedEvent) {
			RemoveSelect(aSetDeSelectedEvent);

			mySelectorPoint.Reset();

			mySelectorPoint.SearchVectors(myCncEditor.GetVectors(), mySelectedVectorList, myMin, myMax);
			if(mySelectedVectorList.List.Count > 0) {
				return true;
			}
			return false;
		}

		private Boolean SelectPolygon(Boolean aSetDeSelectedEvent) {
			RemoveSelect(aSetDeSelectedEvent);

			mySelectorPoint.Reset();

			mySelectorPoint.SearchPolygon(myCncEditor.GetVectors(), mySelectedVectorList, myMin, myMax);
			if(mySelectedVectorList.List.Count > 0) {
				return true;
			}
			return false;
		}

		private Boolean SelectRadiusPolygon(Boolean aSetDeSelectedEvent) {
			RemoveSelect(aSetDeSelectedEvent);

			mySelectorPoint.Reset();

			mySelectorPoint.SearchPolygon(myCncEditor.GetRadius(), mySelectedRadiusVectorList, myMin, myMax);
			if(mySelectedRadiusVectorList.List.Count > 0) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Cancels move and rotate and clears the selected flags on vectors, drills and radius
		/// polygons, while myCopy and the mode stay as they are.
		/// </summary>
		private void RemoveSelect(Boolean aSetDeSelectedEvent) {
			myMoveModus= false;
			myRotateModus= false;


			mySelectorPoint.Reset();

			mySelectedDrillList = new PolygonList(Dimension.Level2D);
			mySelectedVectorList = new PolygonList(myCncEditor.GetVectors().GetDimension());
			mySelectedRadiusVectorList = new PolygonList(myCncEditor.GetVectors().GetDimension());

			myCncEditor.GetVectors().RemoveSelect();
			myCncEditor.GetDrills().RemoveSelect();
			myCncEditor.GetRadius().RemoveSelect();

			if (aSetDeSelectedEvent == true) {
				mySelectorPoint.SetDeSelectedEvent();
			}
		}

		/// <summary>
		/// Converts the capture rectangle's top-left and bottom-right corners to file coordinates
		/// and orders them per axis. For example, (10, 40) and (30, 5) give min (10, 5) and max
		/// (30, 40).
		/// </summary>
		private void SetMinMax(MouseCapture aMouseCapture) {

			Rectangle rectangle = aMouseCapture.ReadyMouseCapture;
			Point p0 = new Point(rectangle.X, aMouseCapture.ReadyMouseCapture.Y);
			Point p1 = new Point(p0.X + aMouseCapture.ReadyMouseCapture.Width, p0.Y + aMouseCapture.ReadyMouseCapture.Height);

			mySelectorPoint.Reset();

			PointD min = myCalculation.GetPointFFromScreenToFile(mySettings.Unit, mySettings.Factor.GetSelectedFactorXY(),p0.X, p0.Y);
			PointD max = myCalculation.GetPointFFromScreenToFile(mySettings.Unit, mySettings.Factor.GetSelectedFactorXY(),p1.X, p1.Y);

			myMin = MathEx.GetMinXY(min, max);
			myMax = MathEx.GetMaxXY(min, max);
		}

		#region Delegates
		public delegate void SelectedModusEvent(object source, SelectedEventArgs e);
		#endregion
	}/* End Class */
}/* End Namespace */
