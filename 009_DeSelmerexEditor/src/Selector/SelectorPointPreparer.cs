/*
 * Finds the polygon records near a clicked point and holds them as the current point selection.
 * Select searches the radius list first and falls back to vectors only when that search finds
 * nothing. Each search resets the SelectorPoint and replaces SelectedVectorList with a fresh list
 * of the vectors' dimension, so the properties reflect only the latest search. SetOn clears any
 * earlier selection before switching the mode to Point.
 */
using System.Drawing;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.Settings;

namespace De.Selmerex.Editor.Selector
{
	public class SelectorPointPreparer
	{
		public delegate void SelectedModusEvent(object source, SelectedEventArgs e);

		CncEditor myCncEditor;
		Calculation myCalculation;
		EditorSettings mySettings;

		public SelectorPointPreparer(CncEditor aCncEditor)
		{
			mySettings = aCncEditor.Settings;
			myCalculation = aCncEditor.Calculation;
			myCncEditor = aCncEditor;
		}		

		public PolygonList SelectedVectorList
		{
			get
			{
				return (mySelectedVectorList);
			}
		}
		PolygonList mySelectedVectorList = new PolygonList();

		public SelectorPoint SelectorPoint
		{
			get
			{
				return (mySelectorPoint);
			}
		}
		SelectorPoint mySelectorPoint = new SelectorPoint();

		public SelectorMode SelectedMode
		{
			get
			{
				return (mySelectMode);
			}
		}
		SelectorMode mySelectMode;

		public void SetOn()
		{
			RemoveSelect();
			mySelectMode = SelectorMode.Point;
			myCncEditor.View.CursorLook.Look = 0;
		}

		/// <summary>
		/// On a hit, SetSelectedEvent receives the click location with mode Point, and the method
		/// returns true.
		/// </summary>
		public bool Select(PointD aLocation, bool aSelected)
		{
			myCncEditor.View.CursorLook.Look = 0;
			if (SelectRadiusPolygon(aLocation, aSelected))
			{
				mySelectorPoint.SetSelectedEvent(aLocation, SelectorMode.Point);
				return (true);  
			}
			if (SelectPolygon(aLocation, aSelected))
			{
				mySelectorPoint.SetSelectedEvent(aLocation, SelectorMode.Point);
				return (true);  
			}
			return (false);  
		}

		/// <summary>
		/// Sets the mode to None; SetOn calls this and then switches to Point.
		/// </summary>
		public void RemoveSelect()
		{
			mySelectorPoint.Reset();
			mySelectedVectorList = new PolygonList(myCncEditor.GetVectors().GetDimension());
			mySelectMode = SelectorMode.None;
		}

		private bool SelectPolygon(PointD aLocation, bool aSelected)
		{
			
			// Vectors are searched only while the radius list is empty.
			if (myCncEditor.GetRadius().List.Count == 0)
			{
				mySelectorPoint.Reset();
				mySelectedVectorList = new PolygonList(myCncEditor.GetVectors().GetDimension());
				double angle = GetFang();
				mySelectorPoint.SearchPolygon(myCncEditor.GetVectors(), 
					mySelectedVectorList, angle, aLocation, aSelected);
				if (mySelectedVectorList.List.Count > 0)
				{
					return (true); 
				}
			}
			return (false);
		}

		private bool SelectRadiusPolygon(PointD aLocation, bool aSelected)
		{
			mySelectorPoint.Reset();
			mySelectedVectorList = new PolygonList(myCncEditor.GetVectors().GetDimension());
			double angle = GetFang();
			mySelectorPoint.SearchPolygon(myCncEditor.GetRadius(), 
				mySelectedVectorList, angle, aLocation, aSelected);
			if (mySelectedVectorList.List.Count > 0)
			{
				return (true); 
			}
			return (false);
		}

		/// <summary>
		/// The value passed to SearchPolygon is 1 converted by GetNumberFromMMToFile with the unit
		/// and the X factor. A result of 0 is replaced by 1.
		/// </summary>
		private double GetFang()
		{
			double distance =
				myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit,
				myCncEditor.Settings.Factor.X, 1);
			if (distance == 0)
			{
				distance = 1;
			}
			return (distance);
		}
	}
}
