/*
 * Builds the step list for a mill or drill job from the tool entries in myTxxList, with repeated
 * passes at growing immersion depth and a pause point that a job can resume from. CreateData is
 * the entry point. SetSteps picks a step generator from the group type and the geometry.
 * CreateSteps hands CreateStepList, on a lowest-priority thread, to a modal progress dialog.
 * Afterwards the pause is restored or cleared. Exceptions from the worker thread are stored and
 * rethrown on the calling thread once the dialog has closed. The protected myTxxList and myGroup
 * are not filled in this class.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.SMC4D.Scan.Area;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.CncGraF.Dialog.Info;
using De.Selmerex.CncGraF.SMC4D.Toolpath;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Mill
{
	/// <summary>
	/// Summary description for Creator.
	/// </summary>
	public class Creator
	{
		/// <summary>
		/// This field is set by CreateSteps. CreateData reads its Aborted flag afterwards, so
		/// CreateSteps must run before those checks.
		/// </summary>
		private DlgProgressSMC myDlgProgress;
		private int            myTxxIndex;
		/// <summary>
		/// Index of the pause removed from the geometry when the first step is created, or -1 when
		/// there is none. SetPause puts it back.
		/// </summary>
		private int            myPauseIndex = -1;
		private bool           myResetPauseAfterStart = true;
		private bool           myAll;
		private bool           myDrawing;

		protected CncGraFApp                        myParent;
		protected System.Collections.ArrayList      myTxxList = new ArrayList();
		protected Group                             myGroup = new Group();
		protected ZeroZ                             myZeroZ;
		protected De.Selmerex.CncGraF.SMC4D.Steps.I_Steps mySteps;
		protected int                               myIndex;
		protected Repeat                            myRepeat = new Repeat();
		/// <summary>
		/// Holds the exception caught on the worker thread. CreateSteps rethrows it after the
		/// dialog has closed.
		/// </summary>
		private CNCException                        myCreateStepListException;
		private bool                                myUseDeflectorA;
		private De.Selmerex.SMC4D.Settings.AAxisUnit myAxisUnit;
		private int                                 myLastTxx;

		public Creator(CncGraFApp aParent)
		{
			myParent = aParent;
			myZeroZ = new ZeroZ(myParent.Document.CncEditor.Edit.Positions.GetZero().Z, myParent.Document.Settings.HeightSensor);
		}
		/// <summary>
		/// Returns false when the progress dialog was aborted. Scan correction and adding the
		/// polygons to the view's progress run only when the dialog was not aborted.
		/// </summary>
		protected bool CreateData(int aTxxIndex, bool aAll, bool aCorrection)
		{
			myTxxIndex = aTxxIndex;
			myAll = aAll;

			try
			{
				SetSteps();
				CreateSteps();

				// When ResetPauseAfterStart is false, the removed pause is restored. Otherwise the
				// document gets a new Pause object, which replaces the earlier pause state.
				if(!ResetPauseAfterStart)
				{
					SetPause();
				}
				else
				{
					myParent.Document.Pause = new De.Selmerex.CncGraF.Document.Pause();
				}
				if(!myDlgProgress.Aborted)
				{
					CreateScanCorrection(aCorrection);
					((De.Selmerex.Editor.View.BitmapCreator)myParent.Document.CncEditor.View).Progress.AddPolygonList(mySteps.PolygonList);
				}
			}
			catch(CNCException ex)
			{
				throw ex;
			}
			return !myDlgProgress.Aborted;
		}
		private void SetSteps()
		{
			myDrawing = true;

			try
			{
				SetAAxisUnit();
				// Group type 1 uses a 2D generator only for 2D mill geometry outside *.nc;*.ncp
				// files: Step2DZtoZ2Tan when Z is doubled and OnZ2toZ is on, Step2D otherwise. All
				// other type 1 cases use Step34D. Type 2 uses Step2D with drawing off. Any other
				// type leaves mySteps unchanged.
				switch(myGroup.Type)
				{
					case 1 :
						if(myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList().GetDimension() == Dimension.Level2D && myParent.Document.FileType != "*.nc;*.ncp")
						{
							if(myParent.Document.Settings.SMC.AxisZ.Double && myParent.Document.Settings.SMC.Z2.OnZ2toZ)
							{
								mySteps = new De.Selmerex.CncGraF.SMC4D.Steps.Step2DZtoZ2Tan(myParent, myZeroZ.GetZeroZ(), myRepeat);
							}
							else
							{
								mySteps = new De.Selmerex.CncGraF.SMC4D.Steps.Step2D(myParent, myZeroZ.GetZeroZ(), myRepeat);
							}
						}
						else
						{
							mySteps = new De.Selmerex.CncGraF.SMC4D.Steps.Step34D(myParent, myZeroZ.GetZeroZ());
							// Grad can also be set here, not only in SetAAxisUnit, which sets it
							// only for *.nc;*.ncp files. SetAAxisUnit must run first because it
							// resets the unit to Degree.
							if(myParent.Document.CncEditor.GetVectors().Axis4InGrad)
							{
								myAxisUnit = AAxisUnit.Grad;
							}
						}
						break;
					case 2 :
						mySteps = new De.Selmerex.CncGraF.SMC4D.Steps.Step2D(myParent, myZeroZ.GetZeroZ(), myRepeat);
						myDrawing = false;
						break;
				}
				// SetDeflector reads myDrawing, so it has to run after the switch has set it.
				SetDeflector();
			}
			catch(CNCException ex)
			{
				throw ex;
			}
		}
		private void CreateSteps()
		{
			try
			{
				ThreadStart threadStart = new ThreadStart(CreateStepList);
				System.Threading.Thread thread = new System.Threading.Thread(threadStart);
				thread.Name = "De.Selmerex.CncGraF.SMC4D.Mill.Creator.CreateStepList()";
				// The thread is not started here. It is passed to DlgProgressSMC, and ShowDialog
				// blocks until that dialog closes.
				thread.Priority = System.Threading.ThreadPriority.Lowest;
			
				myDlgProgress = new DlgProgressSMC(mySteps, thread);
				myDlgProgress.ShowDialog();

				if(myCreateStepListException != null)
				{
					throw myCreateStepListException;
				}
			}
			catch(CNCException ex)
			{
				throw ex;
			}
		}
		private void CreateStepList()
		{
			try
			{
				// Only the first Create gets a start step taken from the current absolute
				// position; later calls pass null.
				bool firstStart = true;

				myLastTxx = myTxxIndex;
				
				InitRepeat(myTxxIndex);

				do
				{
					// With myAll false, only the tool entry at myTxxIndex is processed. With myAll
					// true, every following entry is processed up to the end of the list.
					if(myTxxIndex >= myTxxList.Count)
					{
						break;
					}
					do
					{
						myLastTxx = myTxxIndex;

						mySteps.Depth = myRepeat.Depth;

						if(firstStart)
						{
							// A false return from Create ends the whole list. A true return on the
							// first call removes the pause marker through ResetPause.
							if(mySteps.Create(GetStartStep(), myDrawing, ((Txx)myTxxList[myTxxIndex]).T, myIndex, myRepeat.Number))
							{
								ResetPause();

								firstStart = false;
							}
							else
							{
								return;
							}
						}
						else if(!mySteps.Create(null, myDrawing, ((Txx)myTxxList[myTxxIndex]).T, myIndex, myRepeat.Number))
						{
							return;
						}
						// The index returned by the generator is fed into the next Create call.
						myIndex = mySteps.Index;
						myParent.IsSelectedEntityInSyntaxEditor = mySteps.IsLineNumber;

						// When the macro setting contains the value 4 and the current tool has
						// repetitions outside job repetition, the list ends after this single
						// pass.
						if(IS_NEXT_MACRO_AFTER_PROCESSING_AND_AFTER_EACH_TOOL_CHANGE())
						{
							if(IsRepeating(myTxxIndex))
							{
								return;
							}
						}
					}
					while(NextRepeat(myTxxIndex));

					// Repeat number and depth are cleared between tool entries, except when
					// Job.Repetition is on and IsRepetition is false for this file type. In that
					// case they carry over to the next tool.
					if(myParent.Document.Settings.Job.IsRepetition(myParent.Document.FileType) || !myParent.Document.Settings.Job.Repetition)
					{
						myRepeat.Reset();
					}

					myTxxIndex++;
				}
				while(myAll);
			}
			catch(CNCException cncException)
			{
				myCreateStepListException = cncException;
			}
			catch(Exception exception)
			{
				// Other exceptions are wrapped and only their message is kept, so CreateSteps only
				// ever rethrows a CNCException.
				myCreateStepListException = new CNCException(exception.Message);
			}
			finally
			{
				// Close runs on every exit from the worker, including the early returns.
				mySteps.Close();
			}
		}
		/// <summary>
		/// Example: with RepetitionOfProcessing 2 and CorrectionOfImmersionDepth 0.5, starting from
		/// Number 0 and Depth 0, passes run at Depth 0, 0.5 and 1.0, and then this returns false
		/// because Number is 2. The *.nc;*.ncp file type, job repetition and object sequencing
		/// never repeat a pass.
		/// </summary>
		private bool NextRepeat(int aTxxIndex)
		{
			if(myParent.Document.FileType == "*.nc;*.ncp")
			{
				return false;
			}

			int txxIndex = ((Txx)myTxxList[aTxxIndex]).T;
			ToolProperty toolProperty = GetToolProperty(txxIndex);
		
			if(toolProperty != null &&
				toolProperty.RepetitionOfProcessing > myRepeat.Number &&
				!myParent.Document.Settings.Job.IsRepetition(myParent.Document.FileType) &&
				!myParent.Document.Settings.Job.ObjectSequencing)
			{
				myRepeat.Number++;
				myRepeat.Depth += (float)toolProperty.CorrectionOfImmersionDepth;
				return true;
			}
			return false;
		}
		private void SetDeflector()
		{
			// The A deflector is used only when the A axis and rotation are both on and the
			// geometry in use is not 4D. That geometry is the vectors when drawing and the drills
			// otherwise.
			myUseDeflectorA = false;

			if(myParent.Document.Settings.SMC.AxisA.On && myParent.Document.Settings.SMC.Rotate.On)
			{
				if(myDrawing)
				{
					if(myParent.Document.CncEditor.GetVectors().GetDimension() != Dimension.Level4D)
					{
						myUseDeflectorA = true;
					}
				}
				else
				{
					if(myParent.Document.CncEditor.GetDrills().GetDimension() != Dimension.Level4D)
					{
						myUseDeflectorA = true;
					}
				}
			}
		}
		private void SetAAxisUnit()
		{
			myAxisUnit = AAxisUnit.Degree;
			if(myParent.Document.FileType == "*.nc;*.ncp")
			{
				if(myParent.Document.CncEditor.GetVectors().Axis4InGrad)
				{
					myAxisUnit = AAxisUnit.Grad;
				}
			}
		}
		public bool UseDeflectorA { get { return myUseDeflectorA; } }
		protected AAxisUnit AAxisUnit { get { return myAxisUnit; } }
		private void ResetPause()
		{
			// Records the index of the pause found in the current geometry and deletes it from the
			// geometry. The editor's pause position is cleared in every case.
			myPauseIndex = -1;
			switch(myGroup.Type)
			{
				case 1 :
					myPauseIndex = myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList().IsPause();
					if(myPauseIndex != -1)
					{
						myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList().DelPause(myPauseIndex);
					}
					break;
				case 2 :
					myPauseIndex = myParent.Document.CncEditor.GetDrills().IsPause();
					if(myPauseIndex != -1)
					{
						myParent.Document.CncEditor.GetDrills().DelPause(myPauseIndex);
					}
					break;
			}
			myParent.Document.CncEditor.Settings.Pause.Position = null;
		}
		public bool ResetPauseAfterStart
		{
			get { return myResetPauseAfterStart; }
			set { myResetPauseAfterStart = value; }
		}
		private void SetPause()
		{
			switch(myGroup.Type)
			{
				case 1 :
					if(myPauseIndex != -1)
					{
						myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList().SetPause(myPauseIndex);
					}
					break;
				case 2 :
					if(myPauseIndex != -1)
					{
						myParent.Document.CncEditor.GetDrills().SetPause(myPauseIndex);
					}
					break;
			}
		}
		private void InitRepeat(int aTxxIndex)
		{
			// When resuming from a pause on this same tool entry, the repeat counters restart at
			// the paused pass. For example, Pause.Repeat 2 with correction 0.5 gives Number 2 and
			// Depth 1.0. If the tool allows fewer repetitions than Pause.Repeat, the counters stay
			// unchanged.
			if(myParent.Document.Pause.Execute	&& myParent.Document.Pause.TxxIndex == aTxxIndex && myParent.Document.FileType != "*.nc;*.ncp")
			{
				ToolProperty toolProperty = GetToolProperty(((Txx)myTxxList[aTxxIndex]).T);
				if(toolProperty != null)
				{
					if(toolProperty.RepetitionOfProcessing >= myParent.Document.Pause.Repeat)
					{
						myRepeat.Number = myParent.Document.Pause.Repeat;
						myRepeat.Depth = (float)(myRepeat.Number * toolProperty.CorrectionOfImmersionDepth);
					}
				}
			}
		}
		protected int GetLastTxx()
		{
			return myLastTxx;
		}
		protected bool IS_NEXT_MACRO_AFTER_PROCESSING_AND_AFTER_EACH_TOOL_CHANGE()
		{
			if(myParent.Document.Settings.Macro.ON && myParent.Document.Settings.Macro.IndexOf((byte)4) != -1)
			{
				return true;
			}
			return false;
		}
		protected ToolProperty GetToolProperty(int aTxx)
		{
			ToolProperty toolProperty = null;

			switch(myGroup.Type)
			{
				case 1 :
					// Returns null for any group type other than 1 or 2. Every caller checks for
					// null.
					toolProperty = (ToolProperty)myParent.Document.CncEditor.GetVectors().Tools.List[aTxx];
					break;
				case 2 :
					toolProperty = (ToolProperty)myParent.Document.CncEditor.GetDrills().Tools.List[aTxx];
					break;
			}
			return toolProperty;
		}
		private bool IsRepeating(int aStartTxxIndex)
		{
			int txx = ((Txx)myTxxList[aStartTxxIndex]).T;
			ToolProperty toolProperty = null;

			switch(myGroup.Type)
			{
				case 1 :
					toolProperty = (ToolProperty)myParent.Document.CncEditor.GetVectors().Tools.List[txx];
					break;
				case 2 :
					toolProperty = (ToolProperty)myParent.Document.CncEditor.GetDrills().Tools.List[txx];
					break;
			}
			if(toolProperty != null)
			{
				if(toolProperty.RepetitionOfProcessing > 0 && !myParent.Document.Settings.Job.IsRepetition(myParent.Document.FileType))
				{
					return true;
				}
			}
			return false;
		}
		private De.Selmerex.SMC4D.Mill.Step GetStartStep()
		{
			// Positions are compared after rounding to one decimal. For example, X = -0.04 rounds
			// to 0 and passes, while -0.06 rounds to -0.1 and is out of range.
			int Round = 1;
			De.Selmerex.SMC4D.Mill.Step step = new De.Selmerex.SMC4D.Mill.Step(myParent.Document.CoordinateAdmin.GetAbsolutX(), myParent.Document.CoordinateAdmin.GetAbsolutY(), myParent.Document.CoordinateAdmin.GetAbsolutZ(), myParent.Document.CoordinateAdmin.GetAbsolutA());
			step.Z2 = myParent.Document.CoordinateAdmin.GetAbsolutZ2();
			step.A2 = myParent.Document.CoordinateAdmin.GetAbsolutA2();

			if(Math.Round(step.X,Round) < 0 ||
				Math.Round(step.Y,Round) < 0 ||
				Math.Round(step.Z,Round) > myParent.Document.Settings.SMC.AxisZ.AxisLength ||
				Math.Round(step.Z2,Round) > myParent.Document.Settings.SMC.AxisZ.AxisLength ||
				Math.Round(step.X,Round) > myParent.Document.Settings.SMC.AxisX.AxisLength ||
				Math.Round(step.Y,Round) > myParent.Document.Settings.SMC.AxisY.AxisLength)
			{
				// An out-of-range start throws, with ID 113, only when the DrawingPosition check
				// is enabled. Otherwise the step is returned as it is.
				if(myParent.Document.Settings.Check.DrawingPosition)
				{
					throw new CNCException("cncGraF_", 113);
				}
			}
			return step;
		}
		private void CreateScanCorrection(bool aCorrection)
		{
			if(aCorrection && myParent.Document.ScanData != null)
			{
				Position zero = myParent.Document.CncEditor.Edit.Positions.GetZero();

				// For centred material, the zero is shifted by half the material size. For
				// example, a width of 200 moves zero.X down by 100.
				if(myParent.Document.Settings.Editor.Material.Centre)
				{
					zero.X -= myParent.Document.Settings.Editor.Material.Size.X / 2;
					zero.Y -= myParent.Document.Settings.Editor.Material.Size.Y / 2;
				}
				ScanCorrection scanCorrection = new ScanCorrection(myParent.Document.ScanData, new System.Drawing.PointF((float)zero.X, (float)zero.Y));
				scanCorrection.Correction(myParent.Document.CurrentDirectory + @"\cnc.$$$");
			}
		}
	}
}
