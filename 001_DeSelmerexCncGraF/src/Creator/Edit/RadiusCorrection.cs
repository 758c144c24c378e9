/*
 * Computes tool radius compensation paths from the editor's vector list and appends them to the
 * separate radius list. The work runs as Start, either on a worker thread watched by a timer or on
 * a thread handed to a progress dialog together with this instance. Start chooses between two
 * modes. When the file carries G41/G42 tools, compensated runs are cut out between marked entries
 * in file tool order, using a shared cursor. Otherwise each active tool's pen-down runs are
 * compensated after optional route optimization. Both modes pass every run through CreateList and
 * then Radius.Create, while Label, Maximum and Current publish progress from the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.View;
using De.Selmerex.GlView;
using De.Selmerex.CncGraF.Dialog.Info;
using De.Selmerex.CncGraF.Creator.Settings;
using De.Selmerex.PolygonRoute.Correction;
using De.Selmerex.PolygonRoute.Edit;
using De.Selmerex.PolygonRoute.Optimization;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.Help;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	/// <summary>
	/// Die Klasse berechnet die Werkzeugkorrekturvektoren.
	/// </summary>
	public class RadiusCorrection
	{
		#region constant

		/// <summary>
		/// Polling period of the status timer in milliseconds, used as both due time and period in
		/// Create.
		/// </summary>
		private const int C_Interval = 50;

		#endregion
		#region private

		/// <summary>
		/// Cursor into the vector list shared by SetStartForGCodes, GetCountForGCodes and
		/// CreateForGCodes. It is reset only at the start of StartForGCodesTools, so each tool's
		/// scan continues where the previous tool's scan stopped and the cursor only moves forward.
		/// </summary>
		private int myGCodeStartIndex;

		private CncGraFApp myParent;
		private Radius myRadius;
		private Smooth mySmooth;
		private DlgProgressRadius myDlgProgressRadius;
		/// <summary>
		/// Worker thread started by Create; CheckStatus polls its state to detect completion.
		/// </summary>
		private Thread myStartThread;

		/// <summary>
		/// Raised once per compensated run and used only to build the Label text.
		/// </summary>
		private int myPolygonCounter;
		/// <summary>
		/// Number of tools to process, taken from the file tool sequence or the active tool list
		/// depending on the mode; exposed as Maximum.
		/// </summary>
		private int myMaximal;
		/// <summary>
		/// Count of tools handled so far, raised after every tool including ones StartForAllTools
		/// skips; exposed as Current.
		/// </summary>
		private int myCurrent;

		/// <summary>
		/// Startet die Werkzeugkorrekturberechnung.
		/// </summary>
		private void Start()
		{
			
			//-- Init.
			myParent.Document.Settings.Route.Unit   = myParent.Document.Settings.Editor.Unit;
			// Copies the editor unit and XY factor into the route settings before any run is
			// computed.
			myParent.Document.Settings.Route.Factor = myParent.Document.Settings.Editor.Factor.GetSelectedFactorXY();
			// Any previous compensation is discarded here because both modes only append to the
			// radius list.
			myParent.Document.CncEditor.GetRadius().List.Clear();

			//-- G41 G42 Sequenz?
			if (myParent.Document.CncEditor.GetVectors().G41G42Tools.Count > 0)
			{
				// Every entry of the file tool sequence is processed once, so the progress maximum
				// is its length.
				myMaximal = myParent.Document.CncEditor.GetVectors().ActiveToolsSequenceFromFile.Count;
				StartForGCodesTools();
			}
			else
			{
				// Route optimization runs only in this mode and before the runs are located,
				// because it replaces the vector list the runs are cut from.
				SetRoute();
				myMaximal = myParent.Document.CncEditor.GetVectors().ActiveTools.Count;
				StartForAllTools();
			}

			//-- Schreibe Daten!
			ToolSettings toolSettings = new ToolSettings(myParent);
			// After either mode the vector tool table is written to vectortools.xml in the
			// document's current directory.
			toolSettings.Save(myParent.Document.CurrentDirectory + "\\vectortools.xml", myParent.Document.CncEditor.GetVectors().Tools);

			// SetStartForGCodes stores the uncompensated moves as selected, so selection is
			// cleared on the whole radius list and its tool numbers are refreshed before the
			// redraw.
			myParent.Document.CncEditor.GetRadius().RemoveSelect();
			myParent.Document.CncEditor.GetRadius().UpdateActiveToolNumbers();
			((BitmapCreator)myParent.Document.CncEditor.View).Redraw();
		}

		/// <summary>
		/// Die Wegoptimierung wird durchgeführt.
		/// </summary>
		/// <remarks>
		/// Es wird die Wegstrategie und der Fräserweg optimiert.
		/// </remarks>
		private void SetRoute()
		{
			// Does nothing unless route optimization is enabled in the route settings.
			if (myParent.Document.Settings.Route.RouteOn)
			{
				PolygonList tmpVectors = myParent.Document.CncEditor.GetVectors();
				// Route.Create is called once per active tool on the same vector list with that
				// tool's properties; afterwards the Route object's list replaces the vector list
				// and is stored back through SetVectors.
				Route tmpRoute = new Route("Selmerex electronics", new C_cncGraF().RouteCode, myParent.Document.Settings.Route);
				ToolProperty tmpTool;
				foreach (Txx t in myParent.Document.CncEditor.GetVectors().ActiveTools)
				{
					tmpTool = myParent.Document.CncEditor.GetVectors().Tools.GetTool(t.T);
					tmpRoute.Create(tmpVectors.List, tmpTool);
				}
				tmpVectors.List = tmpRoute.List;
				myParent.Document.CncEditor.SetVectors(tmpVectors);
			}
		}

		/// <summary>
		/// Erzeugt die Werkzeugkompensationsvektoren entsprechend des G-Code Programms.
		/// </summary>
		/// <remarks>
		/// Für jede ToolNo wird ein Werkzeug angelegt!
		/// </remarks>
		private void StartForGCodesTools()
		{
			//-- Init
			myGCodeStartIndex = 0;

			//-- 
			ToolProperty pToolPropeartyCloned;
			// Tools are taken in file sequence order because the shared cursor only moves forward
			// through the vector list.
			foreach (Txx t in myParent.Document.CncEditor.GetVectors().ActiveToolsSequenceFromFile)
			{
				// Resets the progress text to zero runs for the current tool.
				this.myLabel = StringInsert.Get(myParent.Document.GetResourceString("cncGraF_74"), new string[] { "0", t.T.ToString() });

				// The working copy passed on is kept apart from the tool table, since
				// SetStartForGCodes changes its RadiusType for each run.
				pToolPropeartyCloned = (ToolProperty)myParent.Document.CncEditor.GetVectors().Tools.GetTool(t.T).Clone();
				// The radius tool table gets its own copy whose diameter is converted from
				// millimetres to file units with the X factor and halved, so it holds a radius; a
				// converted diameter of 3.0 is stored as 1.5.
				myParent.Document.CncEditor.GetRadius().Tools.List[t.T] = (ToolProperty)pToolPropeartyCloned.Clone();
				((ToolProperty)myParent.Document.CncEditor.GetRadius().Tools.List[t.T]).Diameter = myParent.Document.CncEditor.Calculation.GetNumberFromMMToFile(myParent.Document.CncEditor.Settings.Unit, myParent.Document.CncEditor.Settings.Factor.GetSelectedFactor().X, ((ToolProperty)myParent.Document.CncEditor.GetRadius().Tools.List[t.T]).Diameter) / 2;

				CreateForGCodes(pToolPropeartyCloned);

				myCurrent++;
			}
		}

		/// <summary>
		/// Builds every piece for one tool, starting at the shared cursor. Uncompensated moves
		/// collected by SetStartForGCodes alternate with compensated runs measured by
		/// GetCountForGCodes and passed to Radius.Create. All pieces are gathered in order in
		/// tmpRadius, and UpdateZDifferences appends them to the radius list at the end.
		/// </summary>
		private void CreateForGCodes(ToolProperty aToolProperty)
		{
			List<List<byte[]>> tmpRadius = new List<List<byte[]>>();

			//-------
			List<byte[]> tmpOut = new List<byte[]>();
			// Collects the tool's moves up to the first G41/G42-marked entry; true means a marked
			// entry was reached and the cursor rests on it.
			bool isFinish = SetStartForGCodes(aToolProperty, tmpOut);
			// Remembers where the compensated run begins, because GetCountForGCodes moves the
			// cursor past it.
			int tmpStartSearch = myGCodeStartIndex;
			if (tmpOut.Count > 0)
			{
				tmpRadius.Add(tmpOut);
			}

			int listCount;
			while (isFinish)
			{
				listCount = GetCountForGCodes(aToolProperty);
				// A negative count means no later unmarked entry of this tool exists, so the
				// pieces gathered so far are stored and this tool is finished.
				if (listCount < 1)
				{
					UpdateZDifferences(tmpRadius);
					return;
				}
				// The run covers the marked entry and every entry up to, but not including, the
				// next unmarked entry of this tool.
				List<byte[]> tmpList = CreateList(myParent.Document.CncEditor.GetVectors().List.GetRange(tmpStartSearch, listCount), aToolProperty);

				// Prepends a connecting point when the previous uncompensated piece ends at a
				// different XY position.
				CreateStart(tmpList, tmpOut);

				myRadius.Create(tmpList, aToolProperty, false);
				tmpRadius.Add(myRadius.OutPolygons.List);

				//-------
				tmpOut = new List<byte[]>();
				// The next uncompensated piece starts at the cursor, which now points at the
				// unmarked entry that ended the run.
				isFinish = SetStartForGCodes(aToolProperty, tmpOut);
				tmpStartSearch = myGCodeStartIndex;
				if (tmpOut.Count > 0)
				{
					tmpRadius.Add(tmpOut);
				}

				//-- Information
				myLabel = StringInsert.Get(myParent.Document.GetResourceString("cncGraF_74"), new string[] { (++myPolygonCounter).ToString(), aToolProperty.T.ToString() });
			}

			// Reached when SetStartForGCodes returns false, meaning an entry of another tool or
			// the end of the list came next.
			UpdateZDifferences(tmpRadius);
		}

		/// <summary>
		/// Für g41/g42 Kompensationen.
		/// </summary>
		/// <param name="aRList"></param>
		/// <param name="aOutList"></param>
		private void CreateStart(List<byte[]> aRList, List<byte[]> aOutList)
		{
			// Does nothing when either list is empty.
			if (aOutList.Count > 0 && aRList.Count > 0)
			{
				float tmpX = Polygon.GetX(aOutList[aOutList.Count-1]);
				float tmpY = Polygon.GetY(aOutList[aOutList.Count-1]);
				float tmpZ = Polygon.GetZ(aOutList[aOutList.Count-1]);

				// Only X and Y are compared. When they differ, a copy of the first run point moved
				// to the previous piece's end XY is inserted, keeping that point's Z and other
				// data. Example: a previous end at (10,5) and a run start at (12,5) insert a point
				// at (10,5) before (12,5).
				if (tmpX!=Polygon.GetX(aRList[0]) || tmpY!=Polygon.GetY(aRList[0]))
				{
					Polygon tmpOut = new Polygon(aRList[0]);
					tmpOut.X = tmpX;
					tmpOut.Y = tmpY;

					aRList.Insert(0, tmpOut.ToByteArray());
				}
			}
		}

		/// <summary>
		/// Appends the pieces to the radius list in order; with the AutoZCorrectForG4142 option
		/// they are first combined by RadiusG4142.GetSummarized instead of being appended one by
		/// one.
		/// </summary>
		private void UpdateZDifferences(List<List<byte[]>> aRadius)
		{
			if (myParent.Document.Settings.FileType.DinProperties.AutoZCorrectForG4142)
			{
				RadiusG4142 tmpG4142 = new RadiusG4142();
				myParent.Document.CncEditor.GetRadius().List.AddRange(tmpG4142.GetSummarized(aRadius));
			}
			else
			{
				foreach (List<byte[]> list in aRadius)
				{
					myParent.Document.CncEditor.GetRadius().List.AddRange(list);
				}
			}
		}
 

		/// <summary>
		/// Walks from the shared cursor over consecutive entries of the tool and copies each
		/// unmarked one, marked as selected, into aOutput. Returns false at an entry of another
		/// tool or at the end of the list. Returns true at the first entry with a non-zero G41/G42
		/// value, leaving the cursor on that entry.
		/// </summary>
		private bool SetStartForGCodes(ToolProperty aToolProperty, List<byte[]> aOutput)
		{
			while(myGCodeStartIndex < myParent.Document.CncEditor.GetVectors().List.Count)
			{
				if (Polygon.GetTx(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]) == aToolProperty.T)
				{
					int tmpG4142 = Polygon.GetG4142(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]);
					if (tmpG4142!=0)
					{
						// A value of 1 sets RadiusType.Right; any other non-zero value sets Left.
						if (tmpG4142==1)
						{
							aToolProperty.RadiusType = RadiusType.Right;
						}
						else
						{
							aToolProperty.RadiusType = RadiusType.Left;
						}

						Polygon tmpP = new Polygon(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]);
						// The marked entry is added to the output only when it lies at the same XY
						// as the last collected move.
						if (aOutput.Count > 0 && tmpP.X==Polygon.GetX(aOutput[aOutput.Count-1]) && tmpP.Y==Polygon.GetY(aOutput[aOutput.Count-1]))
						{
							tmpP.Select(true);
							aOutput.Add(tmpP.ToByteArray());
						}
						return true;
					}
					Polygon tmp = new Polygon(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]);
					tmp.Select(true);
					aOutput.Add(tmp.ToByteArray());
				}
				else
				{
					return false;
				}

				myGCodeStartIndex++;
			}
			return false;
		}

		/// <summary>
		/// Advances the cursor from the marked entry to the next entry of this tool whose G41/G42
		/// value is zero and returns the distance; entries of other tools in between are counted as
		/// well. Example: a cursor at 7 and the next unmarked entry of the tool at 11 return 4.
		/// Reaching the end of the list returns -1.
		/// </summary>
		private int GetCountForGCodes(ToolProperty aToolProperty)
		{
			bool isFound = false;
			int tmpIndex = myGCodeStartIndex;
 			while(myGCodeStartIndex < myParent.Document.CncEditor.GetVectors().List.Count)
			{
				Polygon tmpP = new Polygon(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]);
				if (Polygon.GetTx(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]) == aToolProperty.T &&
					Polygon.GetG4142(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]) == 0)
				{
					return myGCodeStartIndex - tmpIndex;
				}
				Polygon.GetZ(myParent.Document.CncEditor.GetVectors().List[myGCodeStartIndex]);

				myGCodeStartIndex++;
			}
			if (isFound)
			{
				return myParent.Document.CncEditor.GetVectors().List.Count - tmpIndex;
			}
			return -1;
		}

		/// <summary>
		/// Alle Werkzeuge von der Liste der aktiven Werkzeuge abarbeiten.
		/// </summary>
		/// <remarks>
		/// Die Reihenfolge beachten!
		/// </remarks>
		private void StartForAllTools()
		{
			ToolProperty pToolPropeartyCloned;
			// A tool with radius correction enabled and active is compensated. Otherwise a tool
			// marked AddToEditing is copied into the radius tool table and handed to AddToEditing
			// without compensation. Any other tool only advances Current.
			foreach (Txx t in myParent.Document.CncEditor.GetVectors().ActiveTools)
			{
				this.myLabel = StringInsert.Get(myParent.Document.GetResourceString("cncGraF_74"), new string[] { "0", t.T.ToString() });

				ToolProperty tmpToolProperty = myParent.Document.CncEditor.GetVectors().Tools.GetTool(t.T);
				if (tmpToolProperty.RadiusCorrection && tmpToolProperty.Activ)
				{
					pToolPropeartyCloned = (ToolProperty)tmpToolProperty.Clone();
					myParent.Document.CncEditor.GetRadius().Tools.List[t.T] = (ToolProperty)pToolPropeartyCloned.Clone();
					((ToolProperty)myParent.Document.CncEditor.GetRadius().Tools.List[t.T]).Diameter = myParent.Document.CncEditor.Calculation.GetNumberFromMMToFile(myParent.Document.CncEditor.Settings.Unit, myParent.Document.CncEditor.Settings.Factor.GetSelectedFactor().X, ((ToolProperty)myParent.Document.CncEditor.GetRadius().Tools.List[t.T]).Diameter) / 2;

					// The tool table entry itself is passed here, not the copy.
					CreateForAll(tmpToolProperty);
				}
				else if (tmpToolProperty.AddToEditing)
				{
					pToolPropeartyCloned = (ToolProperty)myParent.Document.CncEditor.GetVectors().Tools.GetTool(t.T).Clone();
					myParent.Document.CncEditor.GetRadius().Tools.List[t.T] = (ToolProperty)pToolPropeartyCloned.Clone();
					((ToolProperty)myParent.Document.CncEditor.GetRadius().Tools.List[t.T]).Diameter = myParent.Document.CncEditor.Calculation.GetNumberFromMMToFile(myParent.Document.CncEditor.Settings.Unit, myParent.Document.CncEditor.Settings.Factor.GetSelectedFactor().X, ((ToolProperty)myParent.Document.CncEditor.GetRadius().Tools.List[t.T]).Diameter) / 2;

					myParent.Document.CncEditor.Edit.Radius.AddToEditing(tmpToolProperty.T);
				}

				myCurrent++;
			}
		}

		/// <summary>
		/// Die Fräserkompensation für den übergebenen Fräser ausführen.
		/// </summary>
		/// <param name="aToolProperty"></param>
		private void CreateForAll(ToolProperty aToolProperty)
		{
			int tmpListCount;
			MillingDirection tmpMillingDirection = new MillingDirection();
			// Each pass compensates one pen-down run of the tool and resumes the search right
			// after it; -1 from GetStartForAll ends the loop.
			int startIndex = GetStartForAll(0, aToolProperty);

			while (startIndex != -1)
			{
				tmpListCount = GetCountForAll(startIndex);
				List<byte[]> tmpList = CreateList(myParent.Document.CncEditor.GetVectors().List.GetRange(startIndex, tmpListCount), aToolProperty);
				// Sets the milling direction on the run before Radius.Create compensates it.
				tmpMillingDirection.SetDirection(tmpList, aToolProperty);
				myRadius.Create(tmpList, aToolProperty, true);

				myParent.Document.CncEditor.GetRadius().List.AddRange(myRadius.OutPolygons.List);

				startIndex = GetStartForAll(startIndex+tmpListCount, aToolProperty);

				//-- Information
				myLabel = StringInsert.Get(myParent.Document.GetResourceString("cncGraF_74"), new string[] { (++myPolygonCounter).ToString(), aToolProperty.T.ToString() });
			}
		}

		/// <summary>
		/// Gibt den Startindex für die Liste xyz Polygone zurück, diese gehört zu dem Werkzeug.
		/// </summary>
		/// <param name="aIndex"></param>
		/// <param name="aToolProperty"></param>
		/// <returns></returns>
		private int GetStartForAll(int aIndex, ToolProperty aToolProperty)
		{
			// Finds the first pen-down entry of the tool at or after aIndex and returns the index
			// before it when there is one, so the run begins with the move leading into the cut.
			// At index 0 the entry itself is returned, and -1 means no such entry exists.
			for (int i=aIndex; i<myParent.Document.CncEditor.GetVectors().List.Count; i++)
			{
				if (Polygon.GetTx(myParent.Document.CncEditor.GetVectors().List[i]) == aToolProperty.T && Polygon.IsDown(myParent.Document.CncEditor.GetVectors().List[i]))
				{
					if (aIndex > i && !Polygon.IsDown(myParent.Document.CncEditor.GetVectors().List[i-1]))
					{
						return i;
					}
					if (i > 0)
					{
						return i-1;
					}
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Berechnet wie groß die Liste mit xyz Polygone zu dem Werkzeug ist.
		/// </summary>
		/// <param name="aIndex"></param>
		/// <returns></returns>
		private int GetCountForAll(int aIndex)
		{
			// Counts from aIndex up to the first pen-up entry that follows at least one pen-down
			// entry, without checking tool numbers; leading pen-up entries are included. Example:
			// up, down, down, up, down from aIndex 0 gives 3. From aIndex 3 the list ends while
			// the pen is down, giving 5-3=2. Without any pen-down entry the result is -1.
			bool isFound = false;
			for (int i=aIndex; i<myParent.Document.CncEditor.GetVectors().List.Count; i++)
			{
				if (!Polygon.IsDown(myParent.Document.CncEditor.GetVectors().List[i]))
				{
					if (isFound)
					{
						return i- aIndex;
					}
				}
				else
				{
					isFound = true;
				}
			}
			if (isFound)
			{
				return myParent.Document.CncEditor.GetVectors().List.Count-aIndex;
			}
			return -1;
		}

		/// <summary>
		/// Setzt die Datentypen neu, diese können falsch herum eingelesen werden.
		/// </summary>
		/// <param name="aList"></param>
		/// <param name="aToolProperty"></param>
		/// <returns></returns>
		private List<byte[]> CreateList(List<byte[]> aList, ToolProperty aToolProperty)
		{
			// Each entry is rebuilt deselected, forced to pen-down and stamped with the tool
			// number, so the leading move added by GetStartForAll and any other tool's entries in
			// the range become part of the cut. Smoothing is applied afterwards when it is
			// enabled.
			List<byte[]> tmpList = new List<byte[]>(aList.Count);
			foreach (byte[] list in aList)
			{
				Polygon tmpP = new Polygon(list);
				tmpP.Select(false);
				tmpP.SetDown();
				tmpP.T = aToolProperty.T;

				tmpList.Add(tmpP.ToByteArray());
			}
			if (myParent.Document.Settings.Route.SmoothOn)
			{
				tmpList = mySmooth.Create(tmpList, myParent.Document.Settings.Route.GetSmoothFactor(), myParent.Document.Settings.Editor.Unit);
			}
			return tmpList;
		}

		#endregion

		#region Timer private

		/// <summary>
		/// Timer-Handle
		/// </summary>
		private TimerState myTimerState = new TimerState();
		/// <summary>
		/// Progress text rewritten by the worker thread and read through Label.
		/// </summary>
		private string myLabel = "";

		#endregion

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <remarks>
		/// Für die Klasse wird ein Parent benötigt.
		/// </remarks>
		/// <param name="aParent"></param>
		public RadiusCorrection(CncGraFApp aParent)
		{
			myParent = aParent;
			// The Radius and Smooth objects are created once and reused for every run and every
			// call.
			myRadius = new Radius("Selmerex electronics", new C_cncGraF().RouteCode, myParent.Document.Settings.Route);
			mySmooth = new Smooth();
		}

		#region Timer

		/// <summary>
		/// Initialisiert den Timer.
		/// </summary>
		private void InitTimer()
		{
			// The timer is created with zero due time and period and is disabled at once with
			// Change(-1, -1); StartTimer arms it later.
			TimerCallback timerDelegate = new TimerCallback(CheckStatus);

			//-- Create a timer that signals
			System.Threading.Timer stateTimer = new System.Threading.Timer(timerDelegate, myTimerState, 0, 0);

			// Re-Cycling-Timer stoppen
			stateTimer.Change(-1, -1);

			myTimerState.Timer      = stateTimer;
			myTimerState.Stopped    = true;
		}

		/// <summary>
		/// Starte den Timer.
		/// </summary>
		/// <param name="aInterval"></param>
		private void StartTimer(int aInterval)
		{
			myTimerState.Stopped = false;

			// Due time and period are both aInterval milliseconds, so CheckStatus repeats until
			// StopTimer disables it.
			myTimerState.Timer.Change(aInterval, aInterval);
		}

		/// <summary>
		/// Stoppt den Timer.
		/// </summary>
		private void StopTimer()
		{
			myTimerState.Stopped    = true;

			myTimerState.Timer.Change(-1, -1);
		}

		/// <summary>
		/// Runs on a timer thread; once the worker thread is no longer Running, the timer is
		/// stopped and the view and 3D lines are redrawn.
		/// </summary>
		private void CheckStatus(Object state)
		{
			if (myStartThread.ThreadState != System.Threading.ThreadState.Running)
			{
				StopTimer();
				myParent.Document.CncEditor.View.Draw(Drawing.Redraw);
				myParent.Update3Dlines(GLView.ZommType.Normal);
			}
		}

		#endregion

		#region public

		/// <summary>
		/// Zeigt den Dialog mit den Werkzeugsätzen an.
		/// </summary>
		/// <remarks>
		/// Bei OK wird die Berechnung gestartet.
		/// </remarks>
		public void Show(bool aAllowAbort)
		{
			//--
			PolygonList tmpVectors = GetPolygonList();
			// GetPolygonList returns null after showing its own message.
			if (tmpVectors == null) return;
			// A non-2D vector list is refused unless G41/G42 tools are present; an empty list
			// passes this check.
			if (tmpVectors.List.Count > 0 && tmpVectors.GetDimension() != Dimension.Level2D && tmpVectors.G41G42Tools.Count == 0)
			{
				myParent.ShowOK("cncGraF_166", 166, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			// Negative minimum X or Y coordinates are refused with a message.
			if (tmpVectors.Min.X<0 || tmpVectors.Min.Y<0)
			{
				myParent.ShowOK("cncGraF_169", 169, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			//--

			HelpSettings tmpHelpSettings = new HelpSettings(System.Windows.Forms.Application.StartupPath + "\\help." + myParent.Document.Settings.CultureName + ".chm", "ToolDiameterCorrection.htm");
			// Without G41/G42 tools the general radius dialog is used, otherwise the G-code
			// variant; both branches then follow the same steps.
			if (tmpVectors.G41G42Tools.Count == 0)
			{
				DlgRadius tmpDlgRadius = new DlgRadius(myParent.Document.Settings.CultureName, System.IO.Path.GetFileName(myParent.Document.FullPath), tmpVectors, tmpHelpSettings, aAllowAbort, "NC-EAS(Y)", myParent.Document.Settings.Route.SynchronizeWithDirection);
				//-- Die Route Setup Daten anzeigen!
				myParent.Document.Settings.Route.UpdateToDialog(tmpDlgRadius);
				DialogResult tmpDialogResult = tmpDlgRadius.ShowDialog();
				if (tmpDialogResult == DialogResult.OK)
				{
					// Settings are read back from the dialog before the undo snapshot and before
					// the computation, which runs as Start on a thread given to the progress
					// dialog.
					myParent.Document.Settings.Route.UpdateToSettings(tmpDlgRadius);

					myParent.Document.CncEditor.Edit.Undo.Save();
					myDlgProgressRadius = new DlgProgressRadius("NC-EAS(Y)", new Thread(Start), this);
					myDlgProgressRadius.ShowDialog(myParent);
					// An aborted run may leave partial results, so the radius list is emptied.
					if (myDlgProgressRadius.Aborted)
					{
						myParent.Document.CncEditor.GetRadius().List.Clear();
					}
					myParent.Document.CncEditor.View.Draw(Drawing.Redraw);
					myParent.Update3Dlines(GLView.ZommType.Normal);					
				}
			}
			else
			{
				DlgRadiusGCode tmpDlgRadius = new DlgRadiusGCode(myParent.Document.Settings.CultureName, System.IO.Path.GetFileName(myParent.Document.FullPath), tmpVectors, tmpHelpSettings, aAllowAbort, "NC-EAS(Y)");
				//-- Die Route Setup Daten anzeigen!
				myParent.Document.Settings.Route.UpdateToDialog(tmpDlgRadius);
				DialogResult tmpDialogResult = tmpDlgRadius.ShowDialog();
				if (tmpDialogResult == DialogResult.OK)
				{
					myParent.Document.Settings.Route.UpdateToSettings(tmpDlgRadius);

					myParent.Document.CncEditor.Edit.Undo.Save();
					myDlgProgressRadius = new DlgProgressRadius("NC-EAS(Y)", new Thread(Start), this);
					myDlgProgressRadius.ShowDialog(myParent);
					if (myDlgProgressRadius.Aborted)
					{
						myParent.Document.CncEditor.GetRadius().List.Clear();
					}
					myParent.Document.CncEditor.View.Draw(Drawing.Redraw);
					myParent.Update3Dlines(GLView.ZommType.Normal);
				}
			}
		}

		/// <summary>
		/// Erzeugt die Werkzeugkorrekturbahn in einem anderen Thread.
		/// </summary>
		public void Create()
		{
			// The worker starts before the timer is set up, so CheckStatus finds myStartThread
			// assigned.
			myStartThread = new Thread(Start);
			myStartThread.Start();
			InitTimer();
			StartTimer(C_Interval);
		}

		/// <summary>
		/// Erzeugt die Werkzeugkorrekturbahn und startet den Information-Dialog.
		/// </summary>
		public void CreateWithProgress()
		{
			// Unlike Show, this path saves no undo snapshot and does not clear the radius list on
			// abort.
			myDlgProgressRadius = new DlgProgressRadius("NC-EAS(Y)", new Thread(Start), this);
			myDlgProgressRadius.ShowDialog(myParent);
		}

		/// <summary>
		/// Die zu Werkzeugkorrigierenden Polygone.
		/// </summary>
		private PolygonList GetPolygonList()
		{
			// Returns null, after a message, when the document has drills but no vectors;
			// otherwise it returns the vector list, which may be empty.
			if (myParent.Document.CncEditor.GetDrills().List.Count>0 && myParent.Document.CncEditor.GetVectors().List.Count==0)
			{
				myParent.ShowOK("cncGraF_70", 70, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return null;
			}
			return myParent.Document.CncEditor.GetVectors();
		}

		/// <summary>
		/// Löscht die Werkzeugkorrekturbahn aus den Listen.
		/// </summary>
		public void Del()
		{
			// Acts only when compensation exists, so nothing is saved to undo when there is
			// nothing to delete.
			if (myParent.Document.CncEditor.GetRadius().List.Count>0)
			{
				myParent.Document.CncEditor.Edit.Undo.Save();
				myParent.Document.CncEditor.GetRadius().List.Clear();
				myParent.Document.CncEditor.GetVectors().UpdateActiveToolNumbers();
				myParent.Document.CncEditor.View.Draw(Drawing.Redraw);
				myParent.Update3Dlines(GLView.ZommType.Normal);
			}
		}

		/// <summary>
		/// Gibt zurück ob die Radiuskorrektur in den Listen vorhanden ist.
		/// </summary>
		/// <returns></returns>
		public bool IsRadius()
		{
			if (myParent.Document.CncEditor.GetRadius().List.Count>0)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region public get-list 

		/// <summary>
		/// Label, Maximum and Current are read while the worker thread runs and can change between
		/// reads.
		/// </summary>
		public string Label
		{
			get
			{
				return myLabel;
			}
		}

		#endregion

		#region public get props

		public int Maximum
		{
			get
			{
				return myMaximal;
			}
		}
		public int Current
		{
			get
			{
				return myCurrent;
			}
		}

		#endregion

	}
}
