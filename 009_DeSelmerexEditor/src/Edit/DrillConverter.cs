/*
 * Turns vector records into drills, three records each (up, down, up) at one position. Start loads
 * the saved settings into the dialog and writes them back after OK. It then runs point conversion,
 * cross conversion or both, deletes the selected source records if DelInputDrills is set, and
 * refreshes drill tool numbers, bounds and the view. Each conversion saves an undo state once,
 * just before its first drill is added, so nothing is saved when nothing converts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using De.Selmerex.Editor.Settings;
using De.Selmerex.Editor.Dialogs;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Edit
{
	public class DrillConverter
	{
		#region privates:
		private CncEditor myCncEditor;
		/// <summary>
		/// Intersection helper. After a successful Search, its CutPoint holds the crossing used as
		/// the drill position.
		/// </summary>
		private Cut myCut = new Cut(); 
		#endregion
		public DrillConverter(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
			myCut.Tolerance = 1f;
		}

		private void Disposed(object sender, EventArgs e)
		{
		}

		public void Start()
		{
			DlgDrillConverter oDlgDrillConverter = new DlgDrillConverter(
				myCncEditor.GetVectors().ActiveTools);
			myCncEditor.Settings.DrillConverterSettings.UpdateToDialog(oDlgDrillConverter);
			// With zero or one vector record nothing can pair up, so DisableConver is called on
			// the dialog before it is shown.
			if(myCncEditor.GetVectors().List.Count <= 1)
				oDlgDrillConverter.DisableConver();
			DialogResult aDialogResult = oDlgDrillConverter.ShowDialog();
			if(aDialogResult == DialogResult.OK)
			{
				myCncEditor.Cursor = Cursors.WaitCursor;
				// Settings must be copied back from the dialog before the flags below are read.
				myCncEditor.Settings.DrillConverterSettings.UpdateToSettings(oDlgDrillConverter);
				if(myCncEditor.Settings.DrillConverterSettings.Points)
					SetDrillsFromPoints();
				if(myCncEditor.Settings.DrillConverterSettings.Crosses)
					SetDrillsFromCrosses();
				myCncEditor.Cursor = Cursors.Default;
				// DelAllSelected removes whatever is selected, which includes the point records
				// SetDrillsFromPoints marked. Cross conversion has already replaced the vector
				// list on its own.
				if(myCncEditor.Settings.DrillConverterSettings.DelInputDrills)
				{
					Deletor oDeletor = new Deletor(myCncEditor);
					oDeletor.DelAllSelected(false);
				}
				myCncEditor.GetDrills().UpdateActiveToolNumbers();
				myCncEditor.GetDrills().UpdateMinMax();
				myCncEditor.View.Redraw();
			}
		}
	
		/// <summary>
		/// Groups the vector records into lines. For each two-record line whose second record is
		/// down, it adds a drill where a later line crosses it. With DelInputDrills, both lines
		/// leave the grouping and the vector list is rebuilt from what remains.
		/// </summary>
		private void SetDrillsFromCrosses()
		{
			bool aEditState = false;
			PolygonGroup oPolygonGroup = new PolygonGroup();
			List<List<Polygon>> aLines = oPolygonGroup.CreateGroups(myCncEditor.GetVectors().List);
			for(int ii=0; ii <aLines.Count; ii++)
			{
				List<Polygon> oLine = aLines[ii];
				if(oLine.Count == 2)
				{
					if(oLine[1].IsDown())
					{
						// The search fills myCut.CutPoint, which the drill position below reads.
						int aIndexOfCross = SearchCrosses(aLines, ii);
						if(aIndexOfCross != -1)
						{
							if(!aEditState)
							{
								myCncEditor.Edit.Undo.Save();
								aEditState = true;
							}
							// Only X and Y are overwritten with the crossing point; every other
							// field comes from the clone of the line's second record.
							Polygon oDrill = oLine[1].Clone();
							oDrill.X = myCut.CutPoint.X;
							oDrill.Y = myCut.CutPoint.Y;
							oDrill.SetUp();
                            myCncEditor.GetDrills().List.Add(oDrill.ToByteArray());
							oDrill.SetDown();
                            myCncEditor.GetDrills().List.Add(oDrill.ToByteArray());
							oDrill.SetUp();
                            myCncEditor.GetDrills().List.Add(oDrill.ToByteArray());
							if(myCncEditor.Settings.DrillConverterSettings.DelInputDrills)
							{
								aLines.RemoveAt(aIndexOfCross);
								aLines.Remove(oLine);
								ii--;
							}
						}
					}
				}
			}
			// The vector list is rebuilt only when something converted. The remaining groups go
			// through LinkGroups and CreateOutList, and the result replaces the vector list.
			if(myCncEditor.Settings.DrillConverterSettings.DelInputDrills)
			{
				if(aEditState)
				{
					oPolygonGroup.LinkGroups(aLines, 0d);
					oPolygonGroup.CreateOutList();
					myCncEditor.GetVectors().List = oPolygonGroup.List;
					myCncEditor.GetVectors().UpdateMinMax();
					myCncEditor.GetVectors().UpdateActiveToolNumbers();
					GC.Collect();
				}
			}
		}
		/// <summary>
		/// Returns the index of the first later line that passes the tool filter, has a down second
		/// record and meets the first line according to myCut.Search; returns -1 otherwise. Only
		/// the first two records of the later line are tested.
		/// </summary>
		private int SearchCrosses(List<List<Polygon>> aList, int aIndexOfFirstLine)
		{
			List<Polygon>oLine1 = aList[aIndexOfFirstLine];
			for(int ii=aIndexOfFirstLine + 1; ii < aList.Count; ii++)
			{
				List<Polygon> oLine2 = aList[ii];
				// With OnlyTool off every line qualifies; with it on, only lines whose second
				// record uses the configured Tool qualify.
				bool aOk = !myCncEditor.Settings.DrillConverterSettings.OnlyTool;
				if(myCncEditor.Settings.DrillConverterSettings.OnlyTool)
					if(myCncEditor.Settings.DrillConverterSettings.Tool == oLine2[1].T)
						aOk = true;
				if(aOk)
				{
					if(oLine1.Count == 2)
					{
						if(oLine2[1].IsDown())
						{
							if(myCut.Search(
								oLine1[0].GetPointF(), 
								oLine1[1].GetPointF(), 
								oLine2[0].GetPointF(), 
								oLine2[1].GetPointF()))
							{
								return ii;
							}
						}
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Scans the raw records and turns an isolated down record into a drill in three cases. The
		/// first record counts when the next one is up. A middle record counts when both neighbours
		/// are up and it matches the previous record in X, Y, Z and A. The last record counts when
		/// the previous one is up.
		/// </summary>
		private void SetDrillsFromPoints()
		{
			bool aEditState = false;
			Polygon oPolygon = null;
			for(int ii=0; ii < myCncEditor.GetVectors().List.Count; ii++)
			{
				oPolygon = new Polygon(myCncEditor.GetVectors().List[ii]);
				if(oPolygon.IsDown())
				{
					// Count > 1 guarantees List[1] exists before it is tested.
					if(ii == 0 && 
						myCncEditor.GetVectors().List.Count > 1 &&
						!Polygon.IsDown(myCncEditor.GetVectors().List[ii +1]))
					{
						if(!aEditState)
						{
							myCncEditor.Edit.Undo.Save();
							aEditState = true;
						}
						oPolygon.SetUp();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						oPolygon.SetDown();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						oPolygon.SetUp();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						if(myCncEditor.Settings.DrillConverterSettings.DelInputDrills)
						{
							// Marks the source record so that Start's DelAllSelected removes it
							// later.
							Polygon.Select(myCncEditor.GetVectors().List[ii], true);
						}
					}
					// Example: up at (5,5), down at (5,5), up gives a drill at (5,5). A down
					// record whose position differs from the preceding up record is skipped.
					if(ii > 0 &&
						myCncEditor.GetVectors().List.Count > ii + 1 &&
						!Polygon.IsDown(myCncEditor.GetVectors().List[ii -1]) &&
						!Polygon.IsDown(myCncEditor.GetVectors().List[ii +1]) &&
						oPolygon.EqualsXYZA(new Polygon(myCncEditor.GetVectors().List[ii -1])))
					{
						if(!aEditState)
						{
							myCncEditor.Edit.Undo.Save();
							aEditState = true;
						}
						oPolygon.SetUp();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						oPolygon.SetDown();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						oPolygon.SetUp();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						if(myCncEditor.Settings.DrillConverterSettings.DelInputDrills)
						{
							Polygon.Select(myCncEditor.GetVectors().List[ii], true);
						}
					}
					// Count == ii + 1 restricts this case to the final record, which has no
					// successor to check.
					if(ii > 0 &&
						myCncEditor.GetVectors().List.Count == ii + 1 &&
						!Polygon.IsDown(myCncEditor.GetVectors().List[ii -1]))
					{
						if(!aEditState)
						{
							myCncEditor.Edit.Undo.Save();
							aEditState = true;
						}
						oPolygon.SetUp();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						oPolygon.SetDown();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						oPolygon.SetUp();
                        myCncEditor.GetDrills().List.Add(oPolygon.ToByteArray());
						if(myCncEditor.Settings.DrillConverterSettings.DelInputDrills)
						{
							Polygon.Select(myCncEditor.GetVectors().List[ii], true);
						}
					}
				}
			}
		}
	}
}
