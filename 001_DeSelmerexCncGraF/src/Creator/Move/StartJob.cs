/*
 * Starts, resumes, pauses and aborts a machining job from the loaded document. Each start path
 * first runs CheckArea, then creates a new JobExe and starts it with a group: group 1 for G-code
 * files, otherwise the group chosen in the job dialog or stored in the job settings. Before
 * starting, the editor view background is set to light gray. The most recently created JobExe is
 * kept so that Terminate and Pause can reach it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Dialog.Move;
using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.SMC4D.Keypad;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.SMC4D.Macros;
using De.Selmerex.CncGraF.SMC4D.Mill;

using De.Selmerex.GlView;

using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Summary description for StartJob.
	/// </summary>
	public class StartJob : I_KeyExecute
	{
		private I_JobExe myJobExe;
		private CncGraFDoc myDocument;
		private CncGraFApp myParent;
		/// <summary>
		/// Index given at construction and compared by IsIndex; stays 0 when the one-argument
		/// constructor is used.
		/// </summary>
		private int myIndex;

		public StartJob(CncGraFApp aParent)
		{
			myDocument = aParent.Document;
			myParent = aParent;
		}
		public StartJob(CncGraFApp aParent, int aIndex)
		{
			myDocument = aParent.Document;
			myParent = aParent;
			myIndex = aIndex;
		}

		/// <summary>
		/// Ignored entirely if the area check fails or a run is already active; for a G-code file
		/// with drill data, the user is asked which path to take.
		/// </summary>
		public void Start()
		{
			if (CheckArea())
			{
				if (!myDocument.RunTime.IsRun())
				{
					if (myDocument.FileType == "*.nc;*.ncp")
					{
						// Gcodes
						if (myDocument.CncEditor.GetDrills().IsData())
						{
							bool lok;
							lok = myParent.ShowYesNo("cncGraF_186", 186, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, false);
							// Answering No starts the L-code path even though the file holds
							// G-codes.
							if (!lok)
							{
								// Start Lcodes D01
								StartLCodes();
							}
							else
								StartGCodes();
						}
						else
							StartGCodes();
					}
					else
						StartLCodes();
				}
			}
		}

		private void StartLCodes()
		{
			DlgJob myDialog = new DlgJob(myParent);
			myDocument.Dialog.UpdateToDlgJob(myDialog);

			DialogResult result = myDialog.ShowDialog();

			myParent.Update();
			// Yes and Retry both start the job after copying the dialog values back; only Yes
			// clears the stored pause first.
			if (result == DialogResult.Yes || result == DialogResult.Retry)
			{
				myDocument.Dialog.UpdateFromDlgJob(myDialog);
				if (myDialog.IsRepetitionChanged)
				{
					myParent.Update3Dlines(GLView.ZommType.ALL);
					myDocument.SaveTools();
				}

				BackGround(System.Drawing.Color.LightGray.ToArgb());
				if (result == DialogResult.Yes)
				{
					myDocument.DelPause();
				}
				// Photo vector data needs the photo licence check to pass before a job object is
				// created.
				if (CheckPhotoLic(new Group(myDialog.SelectedGroup)))
				{
					myJobExe = new JobExe(myParent);
					myJobExe.Start(new Group(myDialog.SelectedGroup));
				}
			}
			// OK only keeps the dialog settings and does not start anything.
			if (result == DialogResult.OK)
			{
				myDocument.Dialog.UpdateFromDlgJob(myDialog);
				if (myDialog.IsRepetitionChanged)
				{
					myParent.Update3Dlines(GLView.ZommType.ALL);
					myDocument.SaveTools();
				}
			}
		}

		private void StartGCodes()
		{
			DlgJobGCodes myDialog = new DlgJobGCodes(myParent);
			myDocument.Dialog.UpdateToDlgJob(myDialog);

			DialogResult result = myDialog.ShowDialog();

			myParent.Update();
			if (result == DialogResult.Yes || result == DialogResult.Retry)
			{
				myDocument.Dialog.UpdateFromDlgJob(myDialog);

				BackGround(System.Drawing.Color.LightGray.ToArgb());
				if (result == DialogResult.Yes)
				{
					myDocument.DelPause();
				}
				myJobExe = new JobExe(myParent);
				// G-code jobs always run as group 1, without the photo licence check that
				// StartLCodes uses.
				myJobExe.Start(new Group(1));
			}
			if (result == DialogResult.OK)
			{
				myDocument.Dialog.UpdateFromDlgJob(myDialog);
			}
		}

		/// <summary>
		/// Starts directly from the stored job settings with no dialog, clearing any pause first.
		/// </summary>
		public void Execute()
		{
			if (CheckArea() && CheckPhotoLic(myParent.Document.Settings.Job.Group))
			{
				myDocument.DelPause();
				BackGround(System.Drawing.Color.LightGray.ToArgb());
				myJobExe = new JobExe(myParent);

				if (myDocument.FileType == "*.nc;*.ncp")
					myJobExe.Start(new Group(1));
				else
					myJobExe.Start(myParent.Document.Settings.Job.Group);
			}
		}

		/// <summary>
		/// Start from Pause Dlg
		/// </summary>
		public void ExecuteFromPause()
		{
			// Like Execute, but only when the pause state allows execution, and the pause is kept
			// rather than deleted.
			if (CheckArea() && CheckPhotoLic(myParent.Document.Settings.Job.Group) && myDocument.Pause.Execute)
			{
				BackGround(System.Drawing.Color.LightGray.ToArgb());

				myJobExe = new JobExe(myParent);

				if (myDocument.FileType == "*.nc;*.ncp")
					myJobExe.Start(new Group(1));
				else
					myJobExe.Start(myParent.Document.Settings.Job.Group);
			}
		}

		/// <summary>
		/// Returns false only when a failed check is enabled in the settings and the user answers
		/// No; with the check disabled, the message is still shown but its answer is ignored.
		/// </summary>
		private bool CheckArea()
		{
			if (!myDocument.CncEditor.Edit.AreaControl.IsDrawInMaterial())
			{
				if (myDocument.Settings.Check.DrawingPosition)
				{
					if (!myParent.ShowYesNo("cncGraF_43", 43, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
						myDocument.Settings.ExternStartSignals.DisableMessageBoxes))
						return false;
				}
				else
					myParent.ShowYesNo("cncGraF_43", 43, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, true);
			}
			if (!myDocument.CncEditor.Edit.AreaControl.IsMaterialInArea())
			{
				if (myDocument.Settings.Check.MaterialPosition)
				{
					if (!myParent.ShowYesNo("cncGraF_44", 44, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
						myDocument.Settings.ExternStartSignals.DisableMessageBoxes))
						return false;
				}
				else
					myParent.ShowYesNo("cncGraF_44", 44, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, true);
			}

			return true;
		}

		private bool CheckPhotoLic(Group aGroup)
		{
			// Group type 2, or data not from PhotoVec, passes without consulting the licence.
			if (aGroup.Type == 2 || myDocument.CncEditor.GetVectors().DataFrom != DataFrom.PhotoVec)
				return true;
			else
				return Lic.CheckPhoto(myParent);
		}

		public bool IsIndex(int aIndex)
		{
			if (myIndex == aIndex)
				return true;
			return false;
		}

		public void Terminate()
		{
			if (myJobExe != null)
				myJobExe.Abort();
		}

		private void BackGround(int aArgb)
		{
			((Editor.View.BitmapCreator)myDocument.CncEditor.View).SetColor(aArgb);
			myDocument.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
		}

		public void Pause()
		{
			if (myJobExe != null)
				myJobExe.Pause();
		}

	}
}
