/*
 * Runs reference moves for the machine axes through one Reference object built on a connector,
 * either directly for a single axis or through a DlgReferenceXYZA dialog. Each dialog start first
 * calls InitReference, which builds a fresh dialog over the same Reference and may relabel one
 * axis checkbox for the Rotate settings. StartAsDialog stops the external start signal while the
 * dialog is open, copies the move-from-switch setting in and back out, and then acts on the
 * dialog's status. StartAsThread only reports whether that status was 1001.
 */
using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Move;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Summary description for Reference.
	/// </summary>
	public class ReferenceTour
	{
		private CncGraFApp myParent;
		private De.Selmerex.SMC4D.Move.Reference myReference;
		private De.Selmerex.CncGraF.Dialog.Move.DlgReferenceXYZA myDlgReference;

		public ReferenceTour(CncGraFApp aParent)
		{
			myParent = aParent;
			myReference = new De.Selmerex.SMC4D.Move.Reference(myParent.Document.Connector);
		}
		public ReferenceTour(CncGraFApp aParent, Connector aConnector)
		{
			myParent = aParent;
			myReference = new De.Selmerex.SMC4D.Move.Reference(aConnector);
		}
		public void StartRefForOneAxis(SMCAxisType aType)
		{
			// Each of the four axis types sets exactly one R flag and clears the other three, so
			// an earlier single-axis choice cannot carry over. Any other axis type leaves the
			// flags as they were before Run.
			if(aType == De.Selmerex.SMC4D.Basics.SMCAxisType.X)
			{
				myReference.RX = true;
				myReference.RY = false;
				myReference.RZ = false;
				myReference.RA = false;
			}
			if(aType == De.Selmerex.SMC4D.Basics.SMCAxisType.Y)
			{
				myReference.RX = false;
				myReference.RY = true;
				myReference.RZ = false;
				myReference.RA = false;
			}
			if(aType == De.Selmerex.SMC4D.Basics.SMCAxisType.Z)
			{
				myReference.RX = false;
				myReference.RY = false;
				myReference.RZ = true;
				myReference.RA = false;
			}
			if(aType == De.Selmerex.SMC4D.Basics.SMCAxisType.A)
			{
				myReference.RX = false;
				myReference.RY = false;
				myReference.RZ = false;
				myReference.RA = true;
			}
			myReference.Run();
		}
		public void AbortRefForOneAxis()
		{
			if(myReference != null)
			{
				myReference.Abort();
			}
		}

		public De.Selmerex.SMC4D.Move.Reference Reference { get { return myReference; } }

		public void StartAsDialog(System.Windows.Forms.IWin32Window aWin32Window, bool aStart, bool aSpeedReference)
		{
			// The external start signal is stopped before the dialog opens and restarted only
			// after it closes, so it stays off for the whole dialog.
			myParent.Document.ExtStartSignal.Stop();

			InitReference(myParent);

			myDlgReference.SpeedReference = aSpeedReference;
			myDlgReference.MoveFromReferenceSwitch = myParent.Document.Settings.MoveFromReferenceSwitch.On;
			myDlgReference.ShowRefDialog(aWin32Window, aStart);
			// The user's choice is written back into the settings, so the next run starts with it.
			myParent.Document.Settings.MoveFromReferenceSwitch.On = myDlgReference.MoveFromReferenceSwitch;

			myParent.Document.ExtStartSignal.Start();

			myParent.UpdatePinStatusInManualMove();

			// Status is evaluated only when the dialog actually started a run. -1 is ignored, 1001
			// may trigger a follow-up move, 1018 and 1019 show the names of the two free signals,
			// and any other value shows the stepcontrol_ message for that number.
			if(myDlgReference.RefStarted)
			{
				switch (myDlgReference.Status)
				{
					case -1 :
						break;
					case 1001 :
						// Only the first enabled option of zero, park and measure runs, in that
						// order. Each one registers its Location with RunTime before moving.
						if(myParent.Document.Settings.Location.ZeroAfterReference)
						{
							Location location = new Location(myParent, true, true);
							myParent.Document.RunTime.Set(location);
							location.MoveZero(true);
						}
						else if(myParent.Document.Settings.Location.ParkAfterReference)
						{
							Location location = new Location(myParent, true, true);
							myParent.Document.RunTime.Set(location);
							location.MovePark(true, true, true, true, true);
						}
						else if(myParent.Document.Settings.Location.MeasuringAfterReference)
						{
							Location location = new Location(myParent, true, true);
							myParent.Document.RunTime.Set(location);
							location.MoveMeasure(true, true, true, true, false, false);
						}
						break;
					case 1018 :
						MessageBox.Show(aWin32Window,
							myParent.Document.Settings.SMC.FreeSignal1.Name,
							@"NC-EAS(Y)",
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop);
						break;
					case 1019 :
						MessageBox.Show(aWin32Window,
							myParent.Document.Settings.SMC.FreeSignal2.Name,
							@"NC-EAS(Y)",
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop);
						break;
					default :
						myParent.ShowOK("stepcontrol_" + myReference.Status, myReference.Status, MessageBoxIcon.Stop);
						break;
				}
			}
		}

		public bool StartAsThread(CncGraFApp aParent, bool aStart, bool aSpeedMove)
		{
			// This overload leaves the reset-switch flag for the speed reference false.
			return StartAsThread(aParent, aStart, aSpeedMove, false);
		}

		public bool StartAsThread(CncGraFApp aParent, bool aStart, bool aSpeedMove, bool aResetSwitchForSpeedReference)
		{
			InitReference(aParent);

			myDlgReference.ResetSwitchForSpeedReference = aResetSwitchForSpeedReference;
			myDlgReference.MoveFromReferenceSwitch = myParent.Document.Settings.MoveFromReferenceSwitch.On;
			myDlgReference.ShowRefDialog(aParent, aStart, aSpeedMove);
			
			// Returns true only for status 1001. Status -1 returns false silently; any other
			// status shows its message first and then returns false.
			switch (myDlgReference.Status)
			{
				case -1 :
					break;
				case 1001 :
					return true;
				default :
					myParent.ShowOK("stepcontrol_" + myDlgReference.Status, myDlgReference.Status, MessageBoxIcon.Stop);
					break;
			}
			return false;
		}

		public void SetReferencePoint(CncGraFApp aParent)
		{
			// The coordinates are reset only if the user answers yes. The last argument comes from
			// the DisableMessageBoxes setting of ExternStartSignals.
			if(myParent.ShowYesNo("cncGraF_50", 50, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes))
			{
				myParent.Document.CoordinateAdmin.ResetCoordinate(null, true, true, true, true, true, true);
			}
		}

		private void InitReference(CncGraFApp aParent)
		{
			// A new dialog is built on every start, so no checkbox text or status from an earlier
			// dialog is reused.
			myDlgReference = new De.Selmerex.CncGraF.Dialog.Move.DlgReferenceXYZA(myReference, aParent);

			// At most one checkbox label is replaced. X or Y is relabelled when rotation is on for
			// that axis and the A axis is off; otherwise A is relabelled when rotation and the A
			// axis are both on.
			if(myParent.Document.Settings.SMC.Rotate.On &&
				myParent.Document.Settings.SMC.Rotate.XAxis &&
				!myParent.Document.Settings.SMC.AxisA.On)
			{
				myDlgReference.CheckBoxX = myParent.Document.GetResourceString("cncGraF_135");
			}
			else if(myParent.Document.Settings.SMC.Rotate.On &&
				myParent.Document.Settings.SMC.Rotate.YAxis &&
				!myParent.Document.Settings.SMC.AxisA.On)
			{
				myDlgReference.CheckBoxY = myParent.Document.GetResourceString("cncGraF_136");
			}
			else if(myParent.Document.Settings.SMC.Rotate.On &&
				myParent.Document.Settings.SMC.AxisA.On)
			{
				myDlgReference.CheckBoxA = myParent.Document.GetResourceString("cncGraF_137");
			}
		}
	}
}
