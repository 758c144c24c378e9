/*
 * Runs a reference move on the controller as a keypad function and registers itself with the
 * document run time. Execute starts the move, the controller's status event only raises a flag,
 * and Check does the follow-up once that flag is set. On status 1001, Check resets the coordinates
 * to the reported position and may start zero, park, measure or move-off-switch moves, each
 * through a fresh Location registered with the run time. On any other status, Check ends the run.
 */
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;

using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.SMC4D.Keypad;

namespace De.Selmerex.CncGraF.SMC4D.Keypad.Functions
{
	/// <summary>
	/// Summary description for KeyReference.
	/// </summary>
	public class KeyReference : I_KeyExecute, I_Runtime
	{
		private De.Selmerex.SMC4D.Move.Reference myReference;
		private CncGraFApp myParent;
		/// <summary>
		/// Stays -1 with the one-argument constructor, so IsIndex then matches only a caller
		/// passing -1.
		/// </summary>
		private int myIndex = -1;

		/// <summary>
		/// Set by the status event and cleared by Execute; Check does nothing while it is false.
		/// </summary>
		private bool mySMCStatusEventHandler;
		private int myStatus;

		public KeyReference(CncGraFApp aParent)
		{
			myParent = aParent;
			myReference = new De.Selmerex.SMC4D.Move.Reference(myParent.Document.Connector);
			myReference.OnSMCStatusEventHandler += new De.Selmerex.SMC4D.Move.Reference.SMCStatusEventHandler(myReference_OnSMCStatusEventHandler);
		}

		public KeyReference(CncGraFApp aParent, int aIndex)
		{
			myParent = aParent;
			myIndex = aIndex;
			myReference = new De.Selmerex.SMC4D.Move.Reference(myParent.Document.Connector);
			myReference.OnSMCStatusEventHandler += new De.Selmerex.SMC4D.Move.Reference.SMCStatusEventHandler(myReference_OnSMCStatusEventHandler);
		}

		private void myReference_OnSMCStatusEventHandler(object source, SMCStatusEventArgs e)
		{
			mySMCStatusEventHandler = true;
		}

		public bool IsIndex (int aIndex)
		{
			if (myIndex == aIndex)
				return true;
			return false;
		}

		public void Execute()
		{
			// A second Execute while the reference reports 1002, the status that Terminate aborts
			// on, is ignored.
			if (myReference.Status != 1002)
			{
				mySMCStatusEventHandler = false;
				// Reported through Status until Check copies the controller's status.
				myStatus = 1002;
				
				myParent.Document.RunTime.Set(this);

				// RA is taken from whether axis A is switched on in the settings.
				myReference.RA = myParent.Document.Settings.SMC.AxisA.On;
				myReference.Run();
			}
		}

		public void Terminate()
		{
			if (myReference.Status == 1002)
			{
				myReference.Abort();
				myParent.Document.RunTime.Kill();
			}
		}
		public void Abort()
		{
			Terminate();
		}
		public void Pause()
		{
		}
		public int Status
		{
			get{return myStatus;}
		}
		public string RunName
		{
			get{return "KeyReference";}
		}

		public void Check()
		{
			if (mySMCStatusEventHandler)
			{
				if (myReference.Status == 1001)
				{
					myParent.Document.CoordinateAdmin.ResetCoordinate(myReference.GlobPosition, true, true, true, true, true, true);
					myParent.Document.CoordinateAdmin.UpdateCoordinates();

					if (myParent.Document.Settings.Location.ZeroAfterReference)
					{
                        Location tLocation = new Location(myParent, true, true);
						myParent.Document.RunTime.Set(tLocation);
						tLocation.MoveZero(true);
					}
					if (myParent.Document.Settings.Location.ParkAfterReference)
					{
                        Location tLocation = new Location(myParent, true, true);
						myParent.Document.RunTime.Set(tLocation);
						tLocation.MovePark(true, true, true, true, true);
					}
					if (myParent.Document.Settings.Location.MeasuringAfterReference)
					{
                        Location tLocation = new Location(myParent, true, true);
						myParent.Document.RunTime.Set(tLocation);
						tLocation.MoveMeasure(true, true, true, true, false, false);
					}
					// If none of the four follow-up moves is enabled, the run time is killed here.
					if (myParent.Document.Settings.MoveFromReferenceSwitch.On && myParent.Document.Settings.MoveFromReferenceSwitch.IsDistance())
					{
                        Location tLocation = new Location(myParent, true, true);
						myParent.Document.RunTime.Set(tLocation);
						tLocation.MoveFromSwitchAfterReference();
					}
					else if (!myParent.Document.Settings.Location.ZeroAfterReference &&
						!myParent.Document.Settings.Location.ParkAfterReference &&
						!myParent.Document.Settings.Location.MeasuringAfterReference)
						myParent.Document.RunTime.Kill();
				}
				else
				{
					// The error message is keyed by the status number and skipped when message
					// boxes are disabled; the run is still killed below either way.
					if (!myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes)
					{
						myParent.Document.RunTime.Kill();
						myParent.ShowOK("stepcontrol_" + myReference.Status, myReference.Status,
							MessageBoxIcon.Error);
					}
				}
				if (myReference.Status != 1001)
					myParent.Document.RunTime.Kill();
				myStatus = myReference.Status;
			}
		}

		public bool LockDialog
		{
			get{return true;}
		}

		public void TactPlus()
		{
		}
		public void TactMinus()
		{
		}

	}
}
