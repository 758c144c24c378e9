/*
 * Runs a vector height scan over the points of the editor's vector list, driven by two status
 * events. After each XY move finishes, OnLocationEventHandler starts a Z probe. After each probe
 * finishes, OnSMCStatusEventHandler records the point and starts the next XY move. When a repeat
 * is set, the list is walked a second time into the same output list. After the last point the
 * carriage is lifted and myLift is set. Check then ends the run and offers to save the collected
 * points as an .nc file. Any status other than 1001 from either mover stops everything through
 * Dispose.
 */
using System;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.CncGraF.Events;
using De.Selmerex.CncGraF.SMC4D.Steps.General;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Vector
{
	public class VectorScanExe : I_Runtime
	{
		private Access							myAccess;
		private CncGraFApp 						myParent;
		private VectorMove						myLocation;
		private AxisMove						myAxisMove;
		/// <summary>
		/// This holds the current target point. SavePoint fills in its measured Z and stores a
		/// copy.
		/// </summary>
		private Step							myStep = new Step();
		/// <summary>
		/// Set to 1 when Repeat is on, so the list runs twice in total.
		/// </summary>
		private byte							myRepeatCounter;
		/// <summary>
		/// The index of the next polygon to read. Check also uses it for the progress percentage.
		/// </summary>
		private int								myLineIndex;
		private System.Collections.ArrayList	myOutputList;
		/// <summary>
		/// Set once the final lift starts. It stops further probing and tells Check that the scan
		/// is complete.
		/// </summary>
		private bool							myLift;

		/// <summary>
		/// source: cncGraF application window handler
		/// </summary>
		public VectorScanExe(CncGraFApp aParent)
		{
			myParent    = aParent; 
			myLocation  = new VectorMove(aParent);
			myAxisMove  = new AxisMove(aParent.Document.Connector);
			myAccess    = new Access(aParent.Document);
			InitEvents();
		}

		private void InitEvents()
		{
			myLocation.OnStatusEventHandler += new CncGraF.SMC4D.Scan.Vector.VectorMove.StatusEventHandler(this.OnLocationEventHandler);
			myAxisMove.OnSMCStatusEventHandler += new De.Selmerex.SMC4D.Move.AxisMove.SMCStatusEventHandler(this.OnSMCStatusEventHandler);
		}

		# region Organisation

		/// <summary>
		/// Only status 1001 counts as success. After the final lift move it triggers nothing more.
		/// Any other status shows the message keyed "stepcontrol_&lt;status&gt;" and stops the run.
		/// </summary>
		private void OnLocationEventHandler(object source, Events.StatusEventArgs e)
		{
			if (e.Status == 1001)
			{
				if (myLift == false)
				{
					ScanHeight();
				}
			}
			else
			{
				myParent.ShowOK(String.Format("stepcontrol_{0}", e.Status), e.Status, System.Windows.Forms.MessageBoxIcon.Error);
				Dispose();
			}
		}

		private void ScanHeight()
		{
			// The coordinate is reset before probing, so the Z that SavePoint later reads from
			// GlobPosition is relative to this point.
			myAxisMove.ResetCoordinate();
			myAxisMove.RunScanHeightZDepth();
		}

		private void OnSMCStatusEventHandler(object source, De.Selmerex.SMC4D.Basics.SMCStatusEventArgs e)
		{
			if (e.Status == 1001)
			{
				// The point must be saved before MoveToNextPoint, because MoveToNextPoint replaces
				// myStep.
				SavePoint();
				if (MoveToNextPoint() == false)
				{
					if (myRepeatCounter > 0)
					{
						myRepeatCounter--;
						myLineIndex  = GetStartLineIndex();
						MoveToNextPoint();
					}
					else
					{
						Lift();
					}
				}
			}
			else
			{
				Dispose();
			}
		}

		/// <summary>
		/// When IgnoreFirstScanPoint is set, both the first pass and the repeat start at polygon 1
		/// and skip polygon 0.
		/// </summary>
		private int GetStartLineIndex()
		{
			if (myParent.Document.Settings.VectorScan.IgnoreFirstScanPoint == true)
			{
				return 1;
			}
			return 0;
		}

		#endregion


		# region Start & Stop

		/// <summary>
		/// Switches motor power off, resets the vector mover, releases the axis mover, removes the
		/// runtime entry and hides the scan cross. It is called on error statuses and when Check
		/// completes the scan.
		/// </summary>
		private void Dispose()
		{
			myLocation.SetMotorPowerOff();
			myLocation.SetDefault();
			myAxisMove.Dispose();
			myParent.Document.RunTime.Kill();
			myParent.Document.CoordinateAdmin.ShowScanCross = false;
		}

		#endregion

		# region Calculations



		/// <summary>
		/// The carriage is lifted to the full Z axis length at maximum Z speed.
		/// </summary>
		private void Lift()
		{
			if (myLift == false)
			{
				// Schlitten anheben
				StepList aStepList       = new De.Selmerex.SMC4D.Mill.StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.SMC);
				aStepList.AddZ(
					myParent.Document.Settings.Editor.AxisLength.Z,
					(float)myParent.Document.Settings.SMC.AxisZ.MaximumSpeed
					);
				// Für den Fall, dass der OnSMCStatusEventHandler erneut aufgerufen wird
				myLift			= true; 
				// myLift is already true at this point, so the 1001 status raised by this move
				// does not start another probe.
				myLocation.Move(aStepList);
			}
		}

		/// <summary>
		/// The stored VectorPoint combines the XY target with the absolute Z, and also keeps the Z
		/// position in steps.
		/// </summary>
		private void SavePoint()
		{
			// Koordinaten speichern
			// relative Z-Position in Abfolge der absolute Z-Position bringen
			myParent.Document.CoordinateAdmin.AddCoordinateZ(-myAxisMove.GlobPosition.Z);
			// relative Z-Position durch absolute Z-Position im z-Konzept ersetzen
			myStep.Z     = (float)myParent.Document.CoordinateAdmin.GetAbsolutZ();
			// und abspeichern
			VectorPoint aVectorPoint   = new VectorPoint();
			aVectorPoint.ZHighInSteps  = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Z;
			// A clone is stored so the list entry stays independent of myStep.
			aVectorPoint.Step          = (Step)myStep.Clone();
			myOutputList.Add(aVectorPoint);
		}

		/// <summary>
		/// Returns false when no polygon is left. Before every point except the first, Z is first
		/// raised by ScanLift above the current height: for example, at 5 mm with ScanLift 2 it
		/// goes to 7 mm, then moves in XY.
		/// </summary>
		private bool MoveToNextPoint()
		{
			myStep = GetNext();
			if (myStep != null)
			{
				StepList aStepList  = new De.Selmerex.SMC4D.Mill.StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.SMC);
				if (myOutputList.Count > 0)
				{
					float aZ     = (float)myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMZ(myParent.Document.Settings.SMC);
					aStepList.AddZ(aZ + myParent.Document.Settings.VectorScan.ScanLift, (float)myParent.Document.Settings.SMC.AxisZ.MaximumSpeed);
				}
				aStepList.AddXY(myStep.X, myStep.Y, (float)myParent.Document.Settings.SMC.MaximumSpeedXY);
				myLocation.Move(aStepList);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The loop body returns on its first pass. It converts the polygon's X and Y from file
		/// units to mm using the selected XY factor, then shifts them by the height-sensor offsets.
		/// The post-increment advances myLineIndex, so progress counts the polygons already read.
		/// </summary>
		private Step GetNext()
		{
			while(myLineIndex < myAccess.GetSize(myParent.Document.CncEditor.GetVectors()))
			{
				De.Selmerex.Utility.CNC.Polygon aPolygon = myAccess.GetPolygon(myParent.Document.CncEditor.GetVectors(), myLineIndex++);
				Step aStep = new Step();
				aStep.X = (float)myParent.Document.CncEditor.Calculation.GetNumberFromFileToMM(
					myParent.Document.CncEditor.Settings.Unit,
					myParent.Document.CncEditor.Settings.Factor.GetSelectedFactorXY().X,
					aPolygon.X
					);
				aStep.Y = (float)myParent.Document.CncEditor.Calculation.GetNumberFromFileToMM(
					myParent.Document.CncEditor.Settings.Unit,
					myParent.Document.CncEditor.Settings.Factor.GetSelectedFactorXY().Y,
					aPolygon.Y
					);
				// X,Y Vermessungsversatz einkalkulieren

				aStep.X   += myParent.Document.Settings.SMC.HeightSensor.SensorOffsetX;
				aStep.Y   += myParent.Document.Settings.SMC.HeightSensor.SensorOffsetY;
				aStep.Down = aPolygon.IsDown();
				return aStep;
			}
			return null;
		}

		/// <summary>
		/// When the list yields no point at all, the runtime entry is removed and the user is told
		/// that there are no measuring points.
		/// </summary>
		public void Start()
		{
			Init();
			if (MoveToNextPoint() == false)
			{
				myParent.Document.RunTime.Kill();
				System.Windows.Forms.MessageBox.Show(myParent, "Keine Messpunkte vorhanden", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// This must run before the first MoveToNextPoint, because it sets the start index and
		/// creates a fresh output list.
		/// </summary>
		private void Init()
		{
			myLift = false;
			if (myParent.Document.Settings.VectorScan.Repeat == true)
			{
				myRepeatCounter = 1; 
			}
			else
			{
				myRepeatCounter = 0;
			}
			myLineIndex = GetStartLineIndex();
			myOutputList = new System.Collections.ArrayList();

			myParent.Document.CoordinateAdmin.ShowScanCross = true;
		}

		#endregion

		#region I_Runtime Members

		/// <summary>
		/// Stops both movers and hides the cross. It also clears ReferenceExecuted in the settings.
		/// </summary>
		public void Abort()
		{
			myLocation.Abort();
			myAxisMove.Abort();
			myLocation.SetDefault();
			myParent.Document.CoordinateAdmin.ShowScanCross = false;
			myParent.Document.Settings.Reference.ReferenceExecuted = false;
		}

		public void Pause()
		{
			
		}

		public int Status
		{
			get
			{
				return 1002;
			}
		}

		public string RunName
		{
			get
			{
				return "VectorScanExe";
			}
		}

		/// <summary>
		/// Once the lift has started, this ends the run and shows the CompareRepeat result of the
		/// collected points. ZHeightforG00 is written back and the file saved only if both dialogs
		/// return OK. Otherwise it only updates the status-bar percentage of polygons read.
		/// </summary>
		public void Check()
		{
			if (myLift == true)
			{
				Dispose();
				OutputVectors aOutputVectors = new OutputVectors(myParent);
				De.Selmerex.CncGraF.Dialog.Move.DlgScanVectorOut aDlgScanVectorOut = new De.Selmerex.CncGraF.Dialog.Move.DlgScanVectorOut();
				aDlgScanVectorOut.Info        = aOutputVectors.CompareRepeat(myOutputList).ToString();
				aDlgScanVectorOut.ZHeightforG00 = myParent.Document.Settings.VectorScan.ZHeightforG00;
				System.Windows.Forms.DialogResult aResult = aDlgScanVectorOut.ShowDialog(myParent);
				if (aResult == System.Windows.Forms.DialogResult.OK)
				{
					System.Windows.Forms.SaveFileDialog aSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
					aSaveFileDialog.Filter			= "Din66025 (*.nc)|*.nc";
					// With this false, choosing an existing file brings no overwrite confirmation.
					aSaveFileDialog.OverwritePrompt = false;
					System.Windows.Forms.DialogResult aSaveFileResult = aSaveFileDialog.ShowDialog(myParent);
					if (aSaveFileResult == System.Windows.Forms.DialogResult.OK)
					{
						myParent.Document.Settings.VectorScan.ZHeightforG00 = aDlgScanVectorOut.ZHeightforG00;
						aOutputVectors.Save(myOutputList, aSaveFileDialog.FileName);
					}
						
				}
			}
			else
			{
				myParent.StatusBarPanelPercent = De.Selmerex.Utility.Formulary.MathEx.GetPercent(
							myAccess.GetSize(myParent.Document.CncEditor.GetVectors()), myLineIndex).ToString() + "%";
			}
		}

		/// <summary>
		/// Always true while this runtime is active.
		/// </summary>
		public bool LockDialog
		{
			get
			{
				return true;
			}
		}

		public void TactPlus()
		{
			// Interface implementation
		}

		public void TactMinus()
		{
			// Interface implementation
		}

		#endregion
	}
}
