/*
 * Moves the results of a FileReader into the open document and refreshes the UI to match. Set
 * replaces the editor's vectors, drills and radius data, and SetUnit picks the editor unit from
 * the file type. Check reports failed tool numbers and a missing zero point, and switches the app
 * to read-only when the editor holds byte data. Insert runs a unit dialog and an insert dialog,
 * rescales the read data, and places it. SetFormat derives the status bar text and the dialog mode
 * from the file type and the vector dimension.
 */
using System;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Dialog;
using De.Selmerex.CncGraF.Dialog.File;
using De.Selmerex.CncGraF.Dialog.Settings;
using De.Selmerex.CncGraF.Document;

using De.Selmerex.Editor.Settings;

using De.Selmerex.Utility.CNC;

using De.Selmerex.CncGraF.SMC4D.Mill;

using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.SMC4D.Macros;


namespace De.Selmerex.CncGraF.Document {

	/// <summary>
	/// Works on the document that the parent exposes at construction time; the static SetFormat
	/// instead reads aParent.Document on every call.
	/// </summary>
	public class Data {
		/// <summary>
		/// Captured once in the constructor, so a later replacement of the parent's Document is not
		/// seen by the instance methods.
		/// </summary>
		CncGraFDoc           myDocument         = null;
		CncGraFApp           myParent           = null;
		DialogUpdater        myDialogUpdater    = null;

		public Data(CncGraFApp aParent, DialogUpdater aDialogUpdater) {
			myParent = aParent;
			myDocument = myParent.Document;
			myDialogUpdater = aDialogUpdater;
		}

		/// <summary>
		/// The unit dialog's result is not checked, and only its Unit is read, so closing it still
		/// continues to the file dialog. Cancel on the file dialog stops everything. If both the
		/// editor and the file have a nonzero dimension and they differ, a message shows each
		/// dimension plus one (for example, 1 and 2 show as "2" and "3") and nothing is inserted. A
		/// zero on either side lets the insert go on.
		/// </summary>
		public void Insert(CncGraFApp aParent, FileReader aFileReader) {
			DlgInsertUnit myDlgInsertUnit = new DlgInsertUnit(aParent);
			myDlgInsertUnit.ShowDialog();

			DlgInsertFile myDlgInsertFile = new DlgInsertFile();
			myDialogUpdater.UpdateToDlgInsertFile(myDlgInsertFile);
			DialogResult res = myDlgInsertFile.ShowDialog();
			if (res != DialogResult.Cancel) {
				myDialogUpdater.UpdateFromDlgInsertFile(myDlgInsertFile);
				if (aFileReader.Vectors != null) {
					aFileReader.Vectors.Init(0);
					if (myParent.CNCEditor.GetVectors().GetDimension() != aFileReader.Vectors.GetDimension()) {
						if (myParent.CNCEditor.GetVectors().GetDimension() > 0 && aFileReader.Vectors.GetDimension() > 0) {
							myParent.ShowOK("cncGraF_132", 132, new String[] {((int)myParent.CNCEditor.GetVectors().GetDimension() + 1).ToString(), ((int)aFileReader.Vectors.GetDimension() + 1).ToString()}, MessageBoxIcon.Information);
							return;
						}
					}
					SetUnitCalculated(aFileReader.Vectors, myDlgInsertUnit.Unit);
				}
				if (aFileReader.Drills != null) {
					aFileReader.Drills.Init(0);
					SetUnitCalculated(aFileReader.Drills, myDlgInsertUnit.Unit);
				}

				Insert(res, myDlgInsertFile, aFileReader);
			}
		}

		/// <summary>
		/// Converts each point from the editor's current unit to the chosen unit by dividing, then
		/// multiplying. For example, X = 100 with editor unit 10 and chosen unit 1 gives 10.
		/// UpdateMinMax then refreshes the bounds, which Insert reads as Min for the
		/// original-position case.
		/// </summary>
		void SetUnitCalculated(PolygonList aPolygonList, float aUnit) {
			if (aPolygonList != null) {
				for (int i = 0; i < aPolygonList.List.Count; i++) {
					Polygon.SetX(aPolygonList.List[i], (float)(Polygon.GetX(aPolygonList.List[i]) / myDocument.CncEditor.Settings.Unit) * aUnit);
					Polygon.SetY(aPolygonList.List[i], (float)(Polygon.GetY(aPolygonList.List[i]) / myDocument.CncEditor.Settings.Unit) * aUnit);
				}
				aPolygonList.UpdateMinMax();
			}
		}

		/// <summary>
		/// OK places the data at its file position or at the stored insert position. Any other
		/// result adds it with AddToSet instead. Vectors go in as DataType.Vectors, drills as DataType.Drills.
		/// </summary>
		void Insert(DialogResult aRes, DlgInsertFile aDlgInsertFile, FileReader aFileReader) {
			if (aFileReader.Vectors != null) {
				if (aRes == DialogResult.OK) {
					if (aDlgInsertFile.OriginalPosition) {
						// Keeps the file's own offset: the file minimum, converted to mm with the
						// editor unit and the selected XY factor, is added to the zero position.
						Position myPosNull = myDocument.CncEditor.Edit.Positions.GetZero();
						Selmerex.Utility.Formulary.PointD myPointD = myDocument.CncEditor.Calculation.GetPointFFromFileToMM(myDocument.Settings.Editor.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY(), aFileReader.Vectors.Min.X, aFileReader.Vectors.Min.Y);

						myDocument.CncEditor.Edit.Insert.Set(aFileReader.Vectors, myPosNull.X + myPointD.X, myPosNull.Y + myPointD.Y, Selmerex.Editor.DataType.Vectors);
					} else {
						// Ignores the file's coordinates and uses the stored insert position from
						// the settings.
						myDocument.CncEditor.Edit.Insert.Set(aFileReader.Vectors, myDocument.Settings.Insert.Position.X, myDocument.Settings.Insert.Position.Y, Selmerex.Editor.DataType.Vectors);
					}
				} else {
					myDocument.CncEditor.Edit.Insert.AddToSet(aFileReader.Vectors, Selmerex.Editor.DataType.Vectors);
				}
			}
			// Independent of the vector branch, so a file that holds both kinds of data inserts
			// both.
			if (aFileReader.Drills != null) {
				if (aRes == DialogResult.OK) {
					if (aDlgInsertFile.OriginalPosition) {
						Position myPosNull = myDocument.CncEditor.Edit.Positions.GetZero();
						Selmerex.Utility.Formulary.PointD myPointD = myDocument.CncEditor.Calculation.GetPointFFromFileToMM(myDocument.Settings.Editor.Unit, myDocument.CncEditor.Settings.Factor.GetSelectedFactorXY(), aFileReader.Drills.Min.X, aFileReader.Drills.Min.Y);

						myDocument.CncEditor.Edit.Insert.Set(aFileReader.Drills, myPosNull.X + myPointD.X, myPosNull.Y + myPointD.Y, Selmerex.Editor.DataType.Drills);
					} else {
						myDocument.CncEditor.Edit.Insert.Set(aFileReader.Drills, myDocument.Settings.Insert.Position.X, myDocument.Settings.Insert.Position.Y, Selmerex.Editor.DataType.Drills);
					}
				} else {
					myDocument.CncEditor.Edit.Insert.AddToSet(aFileReader.Drills, Selmerex.Editor.DataType.Drills);
				}
			}
		}

		/// <summary>
		/// Each non-null list's failed tools are reported separately. With aGrf set, IsExist
		/// returning -1 means the grf4 zero point is not among the editor positions. The read-only
		/// test looks at the editor's current data, not at the reader's.
		/// </summary>
		public void Check(CncGraFApp aParent, FileReader aFileReader, bool aGrf) {
			if (aFileReader != null) {
				if (aFileReader.Vectors != null) {
					CheckFailedToolNumbers(aFileReader.Vectors.FailedTools, aParent);
				}
				if (aFileReader.Drills != null) {
					CheckFailedToolNumbers(aFileReader.Drills.FailedTools, aParent);
				}
				if (aGrf == true) {
					if (myDocument.CncEditor.Edit.Positions.IsExist(new Position((int)Position.TypeEnum.ZeroPoint, aFileReader.Grf4Data.Zero)) == -1) {
						myParent.ShowOK("cncGraF_39", 39, "'" + System.IO.Path.GetFileName(aFileReader.FileName) + "'", MessageBoxIcon.Information);
					}
				}

				if (myDocument.CncEditor.GetVectors().Bytes != null || myDocument.CncEditor.GetDrills().Bytes != null) {
					myParent.ShowOK("cncGraF_68", 68, "'" + System.IO.Path.GetFileName(aFileReader.FileName) + "'", myDocument.GetResourceString("cncGraF_69"), MessageBoxIcon.Information);
					myParent.SetReadOnly(true);
					myParent.Update();
				} else {
					myParent.SetReadOnly(false);
				}
			}
		}

		/// <summary>
		/// Order matters. Undo is cleared first. A missing list is replaced by an empty PolygonList
		/// so that both are always set. When both lists exist, Job.Group ends as C_Drills because
		/// the drill branch runs last. For "*.grf4", the Grf4Data vectors, radius and drills
		/// overwrite whatever the earlier branches set.
		/// </summary>
		public void Set(FileReader aFileReader) {
			if (aFileReader != null) {
				myParent.SetProductName();
				myDocument.CncEditor.Edit.Undo.Clear();
				if (aFileReader.Vectors != null) {
					myDocument.CncEditor.SetVectors(aFileReader.Vectors);
					myDocument.CncEditor.GetVectors().Init(myDocument.Settings.FileType.FileSize);
					myDocument.Settings.Job.Group = new SMC4D.Mill.Group(SMC4D.Mill.Group.C_Vectors);
					DXFLayer(aFileReader);
					
					if (aFileReader.Drills == null) {
						myDocument.CncEditor.SetDrills(new PolygonList());
					}

					// Takes the radius correction from Grf4Data for every file type that has
					// vectors, not only grf4.
					myDocument.CncEditor.SetRadius(aFileReader.Grf4Data.RadiusCorrection);
				} else {
					// Without vectors, the radius list is cleared and its deleted event is raised.
					myDocument.CncEditor.RadiusListClear();
					myDocument.CncEditor.RadiusListDeletedEvent();
				}
				if (aFileReader.Drills != null) {
					myDocument.CncEditor.SetDrills(aFileReader.Drills);
					myDocument.CncEditor.GetDrills().Init(myDocument.Settings.FileType.FileSize);
					myDocument.Settings.Job.Group = new SMC4D.Mill.Group(SMC4D.Mill.Group.C_Drills);

					if (aFileReader.Vectors == null) {
						myDocument.CncEditor.SetVectors(new PolygonList());
					}

				}
				if (aFileReader.FileType == "*.grf4") {
					myDocument.CncEditor.SetVectors(aFileReader.Grf4Data.Vectors);

					myDocument.CncEditor.SetRadius(aFileReader.Grf4Data.RadiusCorrection);

					myDocument.CncEditor.SetDrills(aFileReader.Grf4Data.Drills);
				}

				myDocument.CncEditor.Settings.View.ViewPointsAsCrossesDIN66025 = myDocument.Settings.FileType.DinProperties.ViewPointsAsCrosses;
				
				Data.SetFormat(myParent);
			}
		}

		/// <summary>
		/// The extension is taken from the FileType pattern, so "*.dxf" gives ".dxf", then "DXF".
		/// </summary>
		void DXFLayer(FileReader aFileReader) {
			if ( System.IO.Path.GetExtension(aFileReader.FileType).Substring(1).ToUpper() == "DXF") {
				aFileReader.DxfInterpreter.startLayerDlg();
				// the problem is that the polygon numbers were not associated to the table correctly
				myDocument.CncEditor.GetVectors().ChangeToolNumber(myDocument.Settings.FileType.DXFProperties.ToolSet);
			}
		}

		/// <summary>
		/// After a save, the document is always treated as grf4, whatever was loaded, and the title
		/// and path take the written file's name.
		/// </summary>
		public void Set(FileWriter aFileWriter) {
			if (aFileWriter != null) {
				myParent.Text = "NC-EAS(Y) [" + aFileWriter.FileName + "]";
				myDocument.FullPath = aFileWriter.FileName;
				myDocument.FileType = "*.grf4";
				
				Data.SetFormat(myParent);
			}
		}

		/// <summary>
		/// "*.nc;*.ncp" gets the fixed DIN 66025 label. Any other non-empty type uses its
		/// extension, for example "*.plt" gives "PLT, 2D". Level3D passes false to
		/// InitDialogsForDataType, and every other dimension passes true. An empty FileType leaves
		/// everything unchanged.
		/// </summary>
		public static void SetFormat(CncGraFApp aParent) {
			if (aParent.Document.FileType == "*.nc;*.ncp") {
				if( aParent.Document.CncEditor.GetVectors().GetDimension() == Dimension.Level3D) {
					aParent.StatusBarFormat = "DIN 66025, 3D";
					aParent.InitDialogsForDataType(false);
				} else {
					aParent.StatusBarFormat = "DIN 66025, 2D";
					aParent.InitDialogsForDataType(true);
				}
			} else if (aParent.Document.FileType != "") {
				if( aParent.Document.CncEditor.GetVectors().GetDimension() == Dimension.Level3D) {
					aParent.StatusBarFormat = System.IO.Path.GetExtension(aParent.Document.FileType).Substring(1).ToUpper() + ", 3D";
					aParent.InitDialogsForDataType(false);
				} else {
					aParent.StatusBarFormat = System.IO.Path.GetExtension(aParent.Document.FileType).Substring(1).ToUpper() + ", 2D";
					aParent.InitDialogsForDataType(true);
				}
			}
		}

		/// <summary>
		/// grf4 restores the unit, factor, factor type, material offset and zero point saved in the
		/// file. Otherwise a known unit in either list forces 1. Failing that, DXF or PLT vectors
		/// take their format's unit, and any drills take the SiebMaier unit. Vectors of another
		/// type with no drills leave the unit as it was.
		/// </summary>
		public void SetUnit(CncGraFApp aParent, FileReader aFileReader) {
			if (aFileReader != null) {
				if (aFileReader.FileType.Equals("*.grf4")) {
					myDocument.Settings.Editor.Unit = aFileReader.Grf4Data.Unit;
					myDocument.Settings.Editor.Factor = new De.Selmerex.Editor.Settings.Factor(aFileReader.Grf4Data.Factor);
					myDocument.Settings.Editor.Factor.Type = aFileReader.Grf4Data.FactorType;
					myDocument.CncEditor.Settings.MaterialOffset = aFileReader.Grf4Data.Offset;
					myDocument.CncEditor.Edit.Positions.SetToUsed(new Position((int)Position.TypeEnum.ZeroPoint, aFileReader.Grf4Data.Zero));
				} else {
					if ((aFileReader.Vectors != null && aFileReader.Vectors.IsKnowUnit == true) || (aFileReader.Drills != null && aFileReader.Drills.IsKnowUnit == true)) {
						myDocument.Settings.Editor.Unit = 1;
					} else {
						if ((aFileReader.Vectors != null) && (aFileReader.FileType == "*.dxf")) {
							myDocument.Settings.Editor.Unit = myDocument.Settings.FileType.DXFProperties.Unit;
						} else if ((aFileReader.Vectors != null) && (aFileReader.FileType == "*.plt")) {
							myDocument.Settings.Editor.Unit = myDocument.Settings.FileType.HpglProperties.Unit;
						} else if (aFileReader.Drills != null) {
							myDocument.Settings.Editor.Unit = myDocument.Settings.FileType.SiebMaierProperties.Unit;
						}
					}
				}
			}
		}

		/// <summary>
		/// Joins the T values with commas, for example tools 3 and 7 give "3,7". An empty list
		/// shows no message.
		/// </summary>
		void CheckFailedToolNumbers(System.Collections.ArrayList aFailedToolNumbers, CncGraFApp aParent) {
			string myFailedTools = "";
			foreach (Selmerex.Utility.CNC.Txx myFailedTool in aFailedToolNumbers) {
				if (myFailedTools.Length > 0) {
					myFailedTools += ",";
				}
				myFailedTools += myFailedTool.T.ToString();
			}
			if (myFailedTools.Length > 0) {
				myParent.ShowOK("cncGraF_7", 7, myFailedTools, MessageBoxIcon.Information);
			}
		}
	}
}
