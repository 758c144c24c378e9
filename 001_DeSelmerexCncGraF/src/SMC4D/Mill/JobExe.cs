/*
 * Runs a milling or drilling job on the SMC4D controller as a chain of asynchronous steps. Each
 * step sets myRunType and then starts a move, such as zero, park, macro, tool put-off or fetch, or
 * measurement. When that mover's status event arrives, a handler switches on myRunType to start
 * the next step, and any failure ends the job through myJobEnd. RunJob finally starts a Job on the
 * cnc.$$$ step file, and Check then watches it, handing halts and status changes to Finish. Finish
 * picks the next tool, a repetition, the end macros or saving a pause; Start opens the chain, and
 * Abort and Pause act on whichever mover is active.
 */
using System;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Events;
using System.IO;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.CncGraF.SMC4D.AutoTool;
using De.Selmerex.CncGraF.SMC4D.Positions;

namespace De.Selmerex.CncGraF.SMC4D.Mill
{
	/// <summary>
	/// The runtime receives this object in RunJob through RunTime.Set(this). From then on, Check,
	/// Abort, Pause and the Tact methods act on the running Job.
	/// </summary>
	public class JobExe : Creator, I_JobExe, I_Runtime, I_Info
	{
		/// <summary>
		/// Replaced by a fresh Job on each RunJob. The one built in the constructor has no step
		/// file and gives the position, speed and Tact members an object to call before the first
		/// run.
		/// </summary>
		private De.Selmerex.SMC4D.Mill.Job myJob = null;
		private Infos myJobInfo = null;
		private Location myLocation = null;
		private int myGCodeCounter = 0;
		private JobEnd myJobEnd = null;
		private AutoToolPutOff myAutoToolPutOff = null;
		private AutoToolFetch myAutoToolFetch = null; 
		private De.Selmerex.SMC4D.Move.AxisMove myAxisMove = null;
		private TSequence myTSequence = null;
		/// <summary>
		/// Index into myTxxList of the tool being processed. Start and SetRepeat reset it,
		/// GetLastTxx sets it in Finish, and NextTool advances it.
		/// </summary>
		private int myTxxIndex = -1;
		/// <summary>
		/// Set by Abort and read in ScanHeight, so a probe is not started once an abort has
		/// happened.
		/// </summary>
		private bool myAborted = false;
		/// <summary>
		/// Holds the step in progress. The shared event handlers use it to tell what just finished,
		/// and Abort and Pause use it to choose which mover to stop.
		/// </summary>
		private RunType myRunType = new RunType();
		private int myStatus = 1002;
		/// <summary>
		/// Gate for Check. It is cleared while Finish or a halt dialog runs and during tool
		/// probing, then set again.
		/// </summary>
		private bool myCheck = true;

        public JobExe(CncGraFApp aParent)
            : base(aParent)
        {
			myJobInfo = new Infos(myParent, true, true);
			myTSequence = new TSequence(myParent);
            myJob = new De.Selmerex.SMC4D.Mill.Job(
				aParent.Document.Connector,
				aParent.Document.CoordinateAdmin.AbsolutGlobPosition,
				De.Selmerex.SMC4D.Settings.RestrictedAreaExcept.All,
				false);
			myLocation = new Location(aParent, false, false);
			myAutoToolPutOff = new AutoToolPutOff(aParent, false, false);
			myAutoToolFetch = new AutoToolFetch(aParent, false, false);
			myJobEnd = new JobEnd(aParent);
			// Number of times RunEnd still restarts a G-code file after it finishes; each restart
			// decrements it.
			myGCodeCounter = myParent.Document.Settings.Job.GCodeRepetition;
			// Every continuation of the step chain happens in the handlers subscribed here.
			InitEvents();
			InitHeightScan();
        }
		
		private void InitEvents()
		{
			myLocation.OnStatusEventHandler += new Location.StatusEventHandler(OnLocationEventHandler);
			myAutoToolPutOff.OnStatusEventHandler += new AutoToolPutOff.StatusEventHandler(OnAutoToolPutOffHandler);
			myAutoToolFetch.OnStatusEventHandler += new AutoToolFetch.StatusEventHandler(OnAutoToolFetchHandler);
		}

		private void InitHeightScan()
		{
			// A separate AxisMove is used for probing the tool length; its status event leads to
			// CorrectionHill.
			myAxisMove = new De.Selmerex.SMC4D.Move.AxisMove(myParent.Document.Connector);
			myAxisMove.OnSMCStatusEventHandler += new De.Selmerex.SMC4D.Move.AxisMove.SMCStatusEventHandler(OnSMCStatusEventHandler);
		}

		/// <summary>
		/// Continues the chain after a location move, according to the run type set before that
		/// move. A non-OK status ends the job.
		/// </summary>
		private void OnLocationEventHandler(object aObject, StatusEventArgs aStatusEventArgs)
		{
			if (aStatusEventArgs.Status == Types.Status.ON_OK)
			{
				switch (myRunType.Type)
				{
					// Nothing follows a plain move to zero.
					case RunType.MOVE_ZERO_END:
						break;
					case RunType.MOVE_PARK_TOOL_BEFORE_START:
							// Tool 0 skips the manual change dialog unless the option for park and
							// measure with T0 is set.
							if (((Utility.CNC.Txx) myTxxList[this.myTxxIndex]).T == 0 && !myParent.Document.Settings.Options.T0ParkpositionAndMeasure)
							{
								this.RunJob();
							}
							else
							{
								Utility.CNC.ToolProperty aToolpropertie  = this.Get(((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T);  
								// Asks the operator to fit this tool at the park position. Cancel
								// ends the job; any other result goes on to measurement.
								if (new Selmerex.CncGraF.Dialog.Move.DlgPark(this.myParent, (byte)((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T, aToolpropertie.Name).ShowDialog((System.Windows.Forms.IWin32Window) this.myParent).Equals(System.Windows.Forms.DialogResult.Cancel))
								{
									this.Reset();
								}
								else
								{
									this.RunMeasure(false);
								}
							}
						break;
					case RunType.MOVE_MEASURE_TOOL_BEFORE_START:
						// The measuring position has been reached, so the tool length probe starts
						// now.
						this.ScanHeight();
						break;
					// Reached after CorrectionHill moved Z up. With a rotary or tangential A axis,
					// height correction or start-at-zero, another zero move runs under run type
					// 18, and its event starts the job. Otherwise the job starts now.
					case 13:
						if ((this.myParent.Document.Settings.SMC.AxisA.On && (this.myParent.Document.Settings.SMC.Rotate.On || this.myParent.Document.Settings.SMC.Tangential.On)) ||
							this.myParent.Document.Settings.HeightCorrection || this.myParent.Document.Settings.Job.ForBeginMoveToZero)
						{
                            this.myRunType.Type = 18;
							this.myParent.Document.RunTime.AfterEndDialogStatusDefault = false;
							if (this.myParent.Document.Settings.HeightCorrection)
							{
								if (!this.myLocation.MoveZeroWithZAndHill(false))
								{
									this.myJobEnd.SetDefault();
								}
							}
							else if (!this.myLocation.MoveZero(false, false))
							{
								this.myJobEnd.SetDefault();
							}
							if (this.myParent.Document.Settings.Poti.ShowIfJobStart)
							{
								this.myParent.ShowTactDialog();
							}
						}
						else
						{
							this.RunJob();
						}
						break;
					// Each macro stage goes on when its macro finishes: the beginning macros lead
					// to RunStart, the after-processing macros to the tool put-off, and the end
					// macros to RunEnd. The initial zero move leads to the beginning macros.
					case RunType.MOVE_MACRO_BEFORE_PROCESSING:
						this.RunStart();
						break;
					case RunType.MOVE_MACRO_AFTER_PROCESSING:
						this.RunAutoToolPutOff();
						break;
					case RunType.MOVE_MACRO_END:
						this.RunEnd();
						break;
					case RunType.MOVE_ZERO_XY_BEFORE_MEASURE_TOOL_BEFORE_START:
						this.RunMacroAtTheBeginning();
						break;
                    case 18:
                        this.RunJob();
                        break;
				}
			}
			else
			{
				this.Reset();
			}
			// Restored after every location event, including the branch above that cleared it
			// before starting its zero move.
			this.myParent.Document.RunTime.AfterEndDialogStatusDefault = true;
		}

		/// <summary>
		/// Looks up a tool's properties by tool number in the tool list of the current group's
		/// type; for example, T3 reads List[3]. Any group type other than vectors or drills yields
		/// null.
		/// </summary>
		private Utility.CNC.ToolProperty Get(int aTxx)
		{
			Utility.CNC.ToolProperty result = null;
			switch (myGroup.Type)
			{
				case Types.GroupType.VECTORS:
					result = (Utility.CNC.ToolProperty) myParent.Document.CncEditor.GetVectors().Tools.List[aTxx];
					break;
				case Types.GroupType.DRILLS:
					result = (Utility.CNC.ToolProperty) myParent.Document.CncEditor.GetDrills().Tools.List[aTxx];
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Result of the tool length probe. Success corrects the Z zero; failure ends the job.
		/// </summary>
		private void OnSMCStatusEventHandler(object aObject, De.Selmerex.SMC4D.Basics.SMCStatusEventArgs aStatusEventArgs)
		{
			if (aStatusEventArgs.Status == Types.Status.ON_OK)
			{
				this.CorrectionHill();
			}
			else
			{
				this.Reset();
			}
		}
		
		/// <summary>
		/// Put-off finished, so the current tool is fetched next. A failure ends the job.
		/// </summary>
		private void OnAutoToolPutOffHandler(object source, StatusEventArgs e)
		{
			if (e.Status == Types.Status.ON_OK)
			{
				RunAutoToolFetch();
			}
			else
			{
				Reset();
			}
		}
		
		/// <summary>
		/// Fetch finished, so the newly fetched tool is measured.
		/// </summary>
		private void OnAutoToolFetchHandler(object source, StatusEventArgs e)
		{
			if (e.Status == Types.Status.ON_OK)
			{
				RunMeasure(false);
			}
			else
			{
				Reset();
			}
		}

		private void CorrectionHill()
		{
			// Offsets the Z coordinate by the negative probed Z position. It then reads the
			// resulting absolute Z and writes it into the Z zero and the editor's zero position.
			myParent.Document.CoordinateAdmin.AddCoordinateZ(-myAxisMove.GlobPosition.Z);
			double mMAbs = myParent.Document.CoordinateAdmin.GetAbsolutZ();
			myZeroZ.UpdateZ(mMAbs, myParent.Document.CncEditor.Edit.Positions.GetZero());
			myParent.Document.CncEditor.Edit.Positions.UpdateZero(mMAbs, myZeroZ.GetZeroZ());
			// The absolute Z must lie strictly between 0 and the Z axis length. For example, with
			// a length of 100, a value of 0 or 100 stops the job with message 52, while 37.5
			// continues.
			if (mMAbs <= 0 || mMAbs >= myParent.Document.Settings.SMC.AxisZ.AxisLength)
			{
				myParent.ShowOK("cncGraF_52",52, mMAbs.ToString(), System.Windows.Forms.MessageBoxIcon.Error);
				myJobEnd.SetDefault();
			}
			else
			{
				// Re-enables Check and sets run type 13, so the coming location event runs the
				// case that continues toward the job.
				myCheck = true;
				this.myRunType.Type = 13;

				// Non-G-code files pass false; G-code files follow the AfterMeasureMoveToZeroPoint
				// setting.
				if (myParent.Document.FileType != de.selmerex.cncgraf.Keys.MenuItemFileTypeGCode)
				{
					myLocation.MoveUpAfterToolLength(false);
				}
				else
				this.myLocation.MoveUpAfterToolLength(this.myParent.Document.Settings.Measure.AfterMeasureMoveToZeroPoint);
			}
		}

		private void ScanHeight()
		{
			// Blows free only when the editor's auto tool is on and a blow time is set. Pin
			// setting 3 switches output 4 and setting 4 switches output 5; any other value
			// switches nothing.
			if (myParent.Document.CncEditor.Settings.AutoTool.On && myParent.Document.Settings.AutoToolChange.FreePuffSec > 0)
			{
				De.Selmerex.SMC4D.Basics.Switch aSmcSwitch = new De.Selmerex.SMC4D.Basics.Switch(myParent.Document.Connector);
				byte aPin = myParent.Document.Settings.AutoToolChange.FreePuffPin;
				switch (aPin)
				{
					case 3:
						aSmcSwitch.SetPin(4,true);
						break;
					case 4:
						aSmcSwitch.SetPin(5,true);
						break;
				}
				// Unless blowing is permanent, this blocks the calling thread for FreePuffSec
				// milliseconds, since Thread.Sleep counts in ms, and then switches the same output
				// off.
				if (!myParent.Document.Settings.Measure.FreePuffPermanently)
				{
					System.Threading.Thread.Sleep(myParent.Document.Settings.AutoToolChange.FreePuffSec);
					switch (myParent.Document.Settings.AutoToolChange.FreePuffPin)
					{
						case 3:
							aSmcSwitch.SetPin(4,false);
							break;
						case 4:
							aSmcSwitch.SetPin(5,false);
							break;
					}
				}
			}
			// An Abort issued before this point returns without starting the probe.
			if (myAborted) return;
			// Run type MEASURE lets Abort stop myAxisMove. Check stays off while the probe runs.
			myRunType.Type = RunType.MEASURE;
			myAxisMove.ResetCoordinate();
			myCheck = false;
			// With permanent blowing the output must stay on, so the probe is told not to reset
			// switches.
			if (myParent.Document.Settings.Measure.FreePuffPermanently)
			{
				myAxisMove.ResetSwitches = false;
			}
			myAxisMove.RunMeasureToolZDepth();
		}

		public void Start(Group aGroup)
		{
			// && binds tighter than ||, so the group must be vectors with vector data or drills
			// with drill data. Any other case ends the job at once.
			if (aGroup.Type == Types.GroupType.VECTORS && 
				myParent.Document.CncEditor.GetVectors().IsData() ||
				aGroup.Type == Types.GroupType.DRILLS && 
				myParent.Document.CncEditor.GetDrills().IsData())
			{
                // A created reference is needed unless the start-reference check is off; otherwise
                // message 77 is shown and the job ends.
                if (myParent.Document.Connector.ReferenceCreated || !myParent.Document.Settings.Check.StartReference)
				{
					myGroup = aGroup;
					myAborted = false;
					myIndex = 0;
					// Builds the active tool list for the group and takes the starting tool index
					// from TSequence.
					myTxxList = myTSequence.SetActiveTxx(aGroup);
					myTxxIndex = myTSequence.TxxIndex;
					// The extra zero move is considered only when neither list holds a pause, that
					// is, when IsPause() returns -1 for both.
					if (myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList().IsPause() == -1 &&
						myParent.Document.CncEditor.GetDrills().IsPause() == -1)
					{
						// Reads as (!ChangeTools && ((A axis with rotate or tangential) ||
						// HeightCorrection)) || ForBeginMoveToZero. When true, the machine first
						// moves to zero, with Z and hill under height correction, and the location
						// event then starts the beginning macros.
						if (!myParent.Document.Settings.Job.ChangeTools &&
							(myParent.Document.Settings.SMC.AxisA.On && (myParent.Document.Settings.SMC.Rotate.On || myParent.Document.Settings.SMC.Tangential.On) ||
							myParent.Document.Settings.HeightCorrection) || myParent.Document.Settings.Job.ForBeginMoveToZero)
						{
							this.myRunType.Type = RunType.MOVE_ZERO_XY_BEFORE_MEASURE_TOOL_BEFORE_START;
							this.myParent.Document.RunTime.AfterEndDialogStatusDefault = false;
							if (this.myParent.Document.Settings.HeightCorrection)
							{
								if (!this.myLocation.MoveZeroWithZAndHill(false))
								{
									this.myJobEnd.SetDefault();
								}
							}
							else if (!this.myLocation.MoveZero(false, false))
							{
								this.myJobEnd.SetDefault();
							}
							if (this.myParent.Document.Settings.Poti.ShowIfJobStart)
							{
								this.myParent.ShowTactDialog();
							}
							// The rest of the chain runs from OnLocationEventHandler once the zero
							// move reports.
							return;
						}
					}
					// Without the zero move, the current position must pass CheckZeroPointArea, or
					// the job ends.
					if (myLocation.CheckZeroPointArea())
					{
						this.RunMacroAtTheBeginning();
						return;
					}
					myJobEnd.SetDefault();
				}
				else
				{
					myParent.ShowOK("cncGraF_77",77, System.Windows.Forms.MessageBoxIcon.Information);
					myJobEnd.SetDefault();
				}
			}
			else
			{
				this.myJobEnd.SetDefault();
			}
		}

		private void RunStart()
		{
            // With auto tool change active, no loaded tool (-1) fetches one and a different tool
            // is put off first. If the right tool is already loaded, it goes to measurement.
            // Without auto tool change, RunPark decides.
            if (this.myParent.Document.Settings.Editor.AutoTool.On && this.myParent.Document.Settings.Job.ChangeTools)
			{
				int aToolNumber = this.myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber;
				if (aToolNumber == -1)
				{
					this.RunAutoToolFetch();
					return;
				}
				if (((Utility.CNC.Txx)this.myTxxList[this.myTxxIndex]).T != this.myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber)
				{
					this.RunAutoToolPutOff();
					return;
				}
				// With a stored pause, the operator chooses to measure again (Yes), resume without
				// measuring (No) or stop (Cancel). With message boxes disabled, it measures.
				if (this.myParent.Document.Pause.Execute)
				{
                    if (myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes)
                    {
                        this.RunMeasure(false);
                        return;
                    }

					System.Windows.Forms.DialogResult aDialogResult = this.myParent.ShowYesNoCancel("cncGraF_83",83, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					if (aDialogResult == System.Windows.Forms.DialogResult.Yes)
					{
						this.RunMeasure(false);
					}
					if (aDialogResult == System.Windows.Forms.DialogResult.No)
					{
						this.RunJob();
					}
					if (aDialogResult == System.Windows.Forms.DialogResult.Cancel)
					{
						this.Reset();
						this.myParent.PauseButton.Enabled = true;
						return;
					}
				}
				else
				{
					this.RunMeasure(false);
					return;
				}
			}
			else
			{
				RunPark();
			}
		}

		private void RunJob()
		{
			try
			{
				// Prepare creates the data for the current tool; false means Prepare has already
				// ended the job.
				if (Prepare())
				{
					System.GC.Collect();
					// The Job runs from cnc.$$$ in the current directory. Dispose deletes that
					// file, and both pause searches read it back.
					this.myJob = new De.Selmerex.SMC4D.Mill.Job(
						this.myParent.Document.Connector,this.myParent.Document.CurrentDirectory + "\\cnc.$$$",
						this.myParent.Document.CoordinateAdmin.AbsolutGlobPosition,
						De.Selmerex.SMC4D.Settings.RestrictedAreaExcept.All,
						false);
					this.myJob.AAxisUnit = base.AAxisUnit;
					this.myJob.UseDeflectorA = base.UseDeflectorA;
					this.myJob.Init();
					// A stored pause is cleared once a new run starts. Run type JOB and status
					// JOB_OK let Check supervise the run after RunTime.Set registers this object.
					this.myParent.Document.DelPause();
					this.myRunType.Type = RunType.JOB;
					this.myStatus = De.Selmerex.CncGraF.Status.JOB_OK;
					myParent.Document.RunTime.Set(this);
					if (this.myParent.Document.Settings.Poti.StartSpeedOn)
					{
						this.myJob.Tact(this.myParent.Document.Settings.Poti.StartSpeed);
					}
					if (this.myParent.Document.Settings.Poti.ShowIfJobStart)
					{
						this.myParent.ShowTactDialog();
					}
					this.myJob.Start();
					this.myParent.PauseButton.Enabled = true;
				}
			}
			catch (CNCException anExeption)
			{
				this.myJobEnd.SetDefault();
				this.Dispose();
				this.myParent.ShowOK(anExeption.Message + anExeption.ID, anExeption.ID, anExeption.AddMessage, System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		private bool Prepare()
		{
			try
			{
				this.myParent.Document.CncEditor.View.Progress.Clear();
				// Creates the data for the current tool index. The second argument is true when
				// tools are not changed, and the third follows height correction.
				if (!this.CreateData(this.myTxxIndex, !this.myParent.Document.Settings.Job.ChangeTools, this.myParent.Document.Settings.HeightCorrection))
				{
					this.myJobEnd.SetDefault();
					return false;
				}
				// For G-code files with the M03 check on and no spindle-on in the steps, the
				// operator must confirm (default No), unless message boxes are disabled. Declining
				// ends the job and removes the step file.
				if (!this.mySteps.SpindleOn && this.myParent.Document.Settings.Check.M03 && this.myParent.Document.FileType == de.selmerex.cncgraf.Keys.MenuItemFileTypeGCode && !this.myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes && !this.myParent.ShowYesNo("cncGraF_60",60, this.myParent.Document.FullPath, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2))
				{
					this.myJobEnd.SetDefault();
					this.Dispose();
					return false;
				}
			}
			catch (CNCException ex)
			{
				CNCException anExeption = ex;
				throw anExeption;
			}
			return true;
		}

		private void RunPark()
		{
			// Tool 0 without the T0 option, or a job without tool changes, goes straight to the
			// job. Otherwise the park move runs, and its event shows the tool change dialog.
			if (((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T == 0 && !this.myParent.Document.Settings.Options.T0ParkpositionAndMeasure)
			{
				this.RunJob();
			}
			else if (this.myParent.Document.Settings.Job.ChangeTools)
			{
				this.myRunType.Type = RunType.MOVE_PARK_TOOL_BEFORE_START;
				if (!this.myLocation.MovePark(true, true, true, true, true))
				{
					this.myJobEnd.SetDefault();
				}
			}
			else
			{
				this.RunJob();
			}
		}

		private void RunMeasure(bool aSpindleWaitTime)
		{
			// With tool measuring on, this moves to the measuring position and lets the event
			// start ScanHeight; aSpindleWaitTime is passed to MoveMeasure. Otherwise the job
			// starts directly.
			if (this.myParent.Document.Settings.Job.MeasureTools)
			{
				this.myRunType.Type = RunType.MOVE_MEASURE_TOOL_BEFORE_START;
				if (!this.myLocation.MoveMeasure(true, true, true, true, true, aSpindleWaitTime))
				{
					this.myJobEnd.SetDefault();
				}
				return;
			}
			this.RunJob();
		}

		/// <summary>
		/// Same pattern as RunMacroAtTheBeginning, using kind 2; the started macro's event leads to
		/// RunEnd.
		/// </summary>
		private void RunMacroAtTheEnd()
		{
			if (this.myParent.Document.Settings.Macro.ON)
			{
				int num = 0;
				while (true)
				{
					num = this.myParent.Document.Settings.Macro.IndexOf(num, 2);
					if (num == -1)
					{
						break;
					}
					this.myRunType.Type = RunType.MOVE_MACRO_END;
					if (this.myLocation.MoveMacro(((De.Selmerex.CncGraF.Settings.MacroLink) this.myParent.Document.Settings.Macro.MacroLinks[num]).File))
					{
						return;
					}
					num++;
				}
			}
			RunEnd();
		}

		/// <summary>
		/// Same pattern as RunMacroAtTheBeginning, using kind 4; the started macro's event leads to
		/// the tool put-off.
		/// </summary>
		private void RunMacroAfterProcessing()
		{
			if (this.myParent.Document.Settings.Macro.ON)
			{
				int num = 0;
				while (true)
				{
					num = this.myParent.Document.Settings.Macro.IndexOf(num, 4);
					if (num == -1)
					{
						break;
					}
					this.myRunType.Type = RunType.MOVE_MACRO_AFTER_PROCESSING;
					if (this.myLocation.MoveMacro(((De.Selmerex.CncGraF.Settings.MacroLink) this.myParent.Document.Settings.Macro.MacroLinks[num]).File))
					{
						return;
					}
					num++;
				}
			}
			RunAutoToolPutOff();
		}

		/// <summary>
		/// Tries macro links of kind 1 from index 0 upward. The first link whose MoveMacro returns
		/// true ends the method, and its completion event calls RunStart, so one macro runs per
		/// stage. Links that fail to start are skipped; when none start, or macros are off,
		/// RunStart follows directly.
		/// </summary>
		private void RunMacroAtTheBeginning()
		{
			if (this.myParent.Document.Settings.Macro.ON)
			{
				int num = 0;
				while (true)
				{
					num = this.myParent.Document.Settings.Macro.IndexOf(num, 1);
					if (num == -1)
					{
						break;
					}
					this.myRunType.Type = RunType.MOVE_MACRO_BEFORE_PROCESSING;
					if (this.myLocation.MoveMacro(((De.Selmerex.CncGraF.Settings.MacroLink) this.myParent.Document.Settings.Macro.MacroLinks[num]).File))
					{
						return;
					}
					num++;
				}
			}
			RunStart();
		}

		private void RunAutoToolPutOff()
		{
			// Applies only when the auto tool changer holds the current tool. If that tool is
			// already selected the job starts; otherwise the loaded tool is put off, and the event
			// then fetches the current one. A put-off that fails to start aborts and starts
			// ExtStartSignal; other cases go to RunPark.
			if (this.myParent.Document.Settings.Editor.AutoTool.On && this.myParent.Document.Settings.Job.ChangeTools && this.myParent.Document.Settings.AutoToolChange.IsUsed((De.Selmerex.Editor.Settings.AutoToolSettings) this.myParent.Document.Settings.Editor.AutoTool, ((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T))
			{
				if (this.myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber == ((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T)
				{
					this.RunJob();
				}
				else
				{
					this.myRunType.Type = RunType.MOVE_AUTOTOOLPUTOFF;
					if (!this.myAutoToolPutOff.PutOff(this.myParent.Document.Settings.AutoToolChange.Reference, this.myParent.Document.Settings.AutoToolChange.SpeedReference, true))
					{
						this.Abort();
                        this.myParent.Document.ExtStartSignal.Start();
					}
				}
			}
			else
			{
				this.RunPark();
			}
		}

		private void RunAutoToolFetch()
		{
			// Fetches the current tool under the same conditions. Success leads to measurement
			// through its event, and a fetch that fails to start aborts.
			if (this.myParent.Document.Settings.Editor.AutoTool.On && this.myParent.Document.Settings.Job.ChangeTools && this.myParent.Document.Settings.AutoToolChange.IsUsed((De.Selmerex.Editor.Settings.AutoToolSettings) this.myParent.Document.Settings.Editor.AutoTool, ((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T))
			{
				this.myRunType.Type = RunType.MOVE_AUTOTOOLFETCH;
				if (!this.myAutoToolFetch.Fetch(((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T))
				{
					this.Abort();
				}
			}
			else
			{
				this.RunPark();
			}
		}

		/// <summary>
		/// Handles the end of a Job run by aStatus. Check calls it with (pause status, false, true)
		/// when the operator declines to continue after a halt, and with (job status, true, false)
		/// when the job status leaves JOB_OK.
		/// </summary>
		private void Finish(int aStatus, bool aRunAtEndIfReady, bool aM00)
		{
			// Garbage collection is skipped for both abort statuses.
			if (aStatus != De.Selmerex.CncGraF.Status.JOB_ABORTED_BY_PAUSE && aStatus != De.Selmerex.CncGraF.Status.JOB_ABORTED)
			{
				System.GC.Collect();
			}
			this.myParent.Document.CncEditor.View.Progress.Clear();
			this.myParent.Document.CncEditor.View.Draw(0);
			this.myTxxIndex = GetLastTxx();
			switch (aStatus)
			{
				// Saves the pause position, searching for the step after the flagged step when
				// aM00 is set. It then resets outputs, ends the job and deletes the step file.
				// Finally it either shows the pause message and sets status 1001, or calls
				// MoveAfterPause with the Z zero.
				case De.Selmerex.CncGraF.Status.JOB_ABORTED_BY_PAUSE:
					Pause(true, aM00);
					myParent.Document.Connector.Get().ResetSwitches();
					Dispose();
					myJobEnd.SetDefault();
					if (myJobEnd.NotPUafterPause())
					{
						myStatus = 1001;
						myParent.ShowYesNo(("stepcontrol_" + De.Selmerex.CncGraF.Status.JOB_ABORTED_BY_PAUSE.ToString()), De.Selmerex.CncGraF.Status.JOB_ABORTED_BY_PAUSE, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button2, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes);
					}
					else
					{
						myJobEnd.MoveAfterPause(myZeroZ);
					}
					return;
				// Status 1001 clears any stored pause and continues the sequence with the next
				// tool (through the after-processing macros and tool change), a repetition, or the
				// end macros.
				case 1001:
				{
					Pause(false, false);
					if (aRunAtEndIfReady)
					{
						Dispose();
						if (NextTool())
						{
							// A new tool restarts the pass count only for per-tool repetition,
							// where each tool counts its own passes.
							if (this.myParent.Document.Settings.Job.IsRepetition(this.myParent.Document.FileType))
							{
								this.myRepeat.Reset();
							}
							this.RunMacroAfterProcessing();
						}
						else if (this.IS_NEXT_MACRO_AFTER_PROCESSING_AND_AFTER_EACH_TOOL_CHANGE() || this.NextRepeat())
						{
							if (this.SetRepeat())
							{
								this.RunMacroAfterProcessing();
							}
							else
							{
								this.RunMacroAtTheEnd();
							}
						}
						else
						{
							this.RunMacroAtTheEnd();
						}
					}
					else
					{
						this.myJob.Abort();
						this.Dispose();
						this.myJobEnd.SetDefault();
                        this.myStatus = aStatus;
					}
					return;
				}
				// The operator's answer to message 51 decides whether the pause position is saved.
				case De.Selmerex.CncGraF.Status.JOB_ABORTED:
						myParent.Document.Connector.Get().ResetSwitches();
						Pause(myParent.ShowYesNo(("cncGraF_51"), 51, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes), false);
						myJobEnd.SetDefault();
						Dispose();
						myStatus = aStatus;
					break;
				default:
				{
					// Other statuses first clear the pause. Input-port errors show the signal name
					// and ask whether to save; any other error shows its message or the restricted
					// area text and saves. Outputs are then reset, the step file removed, the
					// runtime killed and the job ended.
					this.Pause(false, false);
					switch (aStatus)
					{
						case De.Selmerex.CncGraF.Status.ERROR_IN_RESERVED_AREA_ON_INPUT_PORT_1:
							System.Windows.Forms.MessageBox.Show(myParent.Document.Settings.SMC.FreeSignal1.Name, "NC-EAS(Y)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							Pause(myParent.ShowYesNo("cncGraF_51",51, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes), false);
							break;
						case De.Selmerex.CncGraF.Status.ERROR_IN_RESERVED_AREA_ON_INPUT_PORT_2:
							System.Windows.Forms.MessageBox.Show(myParent.Document.Settings.SMC.FreeSignal2.Name, "NC-EAS(Y)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							Pause(myParent.ShowYesNo("cncGraF_51",51, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes), false);
							break;
						default:
							if (null == myJob.RestrictedArea)
							{
								myParent.ShowOK(("stepcontrol_" + aStatus.ToString()), aStatus, System.Windows.Forms.MessageBoxIcon.Error);
							}
							else
							{
								myParent.ShowOK((myParent.Document.GetResourceString("cncGraF_172") + myJob.RestrictedArea.Text), System.Windows.Forms.MessageBoxIcon.Error);
							}
							Pause(true, false);
							break;
					}
					myParent.Document.Connector.Get().ResetSwitches();
					Dispose();
					myParent.Document.RunTime.Kill();
					myJobEnd.SetDefault();
					myStatus = aStatus;
					break;
				}
			}
		}

		/// <summary>
		/// True only for whole-job repetition (not per tool) that is switched on and not used up.
		/// For example, RepetitionCounter 3 with myRepeat.Number 1 gives true.
		/// </summary>
		private bool NextRepeat()
		{
			if (!this.myParent.Document.Settings.Job.IsRepetition(this.myParent.Document.FileType) && this.myParent.Document.Settings.Job.Repetition && (this.myParent.Document.Settings.Job.RepetitionCounter > this.myRepeat.Number))
			{
				return true;
			}
			return false;
		}

		private bool SetRepeat()
		{
			// Whole-job repetition counts one pass, adds CorrectionOfImmersion to the depth, and
			// rebuilds the tool list from its start. float.Parse throws if that text is not a
			// number in the current culture.
			if (!this.myParent.Document.Settings.Job.IsRepetition(this.myParent.Document.FileType))
			{
				if ((this.myParent.Document.Settings.Job.RepetitionCounter > this.myRepeat.Number) && this.myParent.Document.Settings.Job.Repetition)
				{
					this.myRepeat.Number++;
					this.myRepeat.Depth += float.Parse(this.myParent.Document.Settings.Job.CorrectionOfImmersion);
					this.myTxxList = this.myTSequence.SetActiveTxx(this.myGroup);
					this.myTxxIndex = this.myTSequence.TxxIndex;
					return true;
				}
			}
			else
			{
				// Per-tool repetition repeats the current tool while its RepetitionOfProcessing
				// exceeds the pass count, and the tool list stays unchanged. For example, with a
				// value of 2 and Number 0, two calls return true (Number becomes 1, then 2) and
				// the third returns false.
				int aToolNumber = ((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T;
				Utility.CNC.ToolProperty aToolProperty = Get(aToolNumber);
				if (aToolProperty != null && aToolProperty.RepetitionOfProcessing > 0 && aToolProperty.RepetitionOfProcessing > myRepeat.Number)
				{
					this.myRepeat.Number++;
					this.myRepeat.Depth += (float) aToolProperty.CorrectionOfImmersionDepth;
					return true;
				}
			}
			return false;
		}

		private bool NextTool()
		{
			// Advances only when another tool follows; for example, 3 tools at index 2 gives
			// false. Before advancing, the finished tool's number is passed to the view for the
			// group type.
			if (this.myTxxIndex + 1 < this.myTxxList.Count)
			{
				switch (this.myGroup.Type)
				{
					case De.Selmerex.CncGraF.Types.GroupType.VECTORS:
						this.myParent.Document.CncEditor.View.AddVectorTxxColorTypical((byte) ((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T);
						break;
					case De.Selmerex.CncGraF.Types.GroupType.DRILLS:
						this.myParent.Document.CncEditor.View.AddDrillTxxColorTypical((byte) ((Utility.CNC.Txx) this.myTxxList[this.myTxxIndex]).T);
						break;
				}
				this.myTxxIndex++;
				return true;
			}
			return false;
		}

		private void Dispose()
		{
			// Disposes the Job and deletes the step file. File.Delete does not throw when the file
			// is already gone.
			myJob.Dispose();
			System.IO.File.Delete(myParent.Document.CurrentDirectory + "\\cnc.$$$");
		}

		private void RunEnd()
		{
			// G-code files restart through Start with a vectors group while myGCodeCounter is
			// above zero. With GCodeRepetition 2, the file runs three times in total for this
			// object; otherwise the end move runs.
			if (myParent.Document.FileType == de.selmerex.cncgraf.Keys.MenuItemFileTypeGCode && myGCodeCounter > 0)
			{
				myGCodeCounter--;
				Group aGroup = new Group(Types.GroupType.VECTORS);
				this.Start(aGroup);
			}
			else
			{
				myJobEnd.SetDefault();
				myJobEnd.MoveAfterEnd(myAutoToolPutOff, myZeroZ);
			}
		}

		/// <summary>
		/// With aSave, records where to resume. The found step's index is marked as the pause on
		/// the group's list, and the document stores the step ID, the repeat count, the X/Y/A
		/// position with Z stored as 0, and the tool index for that polygon's tool. Without aSave,
		/// the stored pause is deleted.
		/// </summary>
		private void Pause(bool aSave, bool aM00)
		{
			if (aSave)
			{
				De.Selmerex.SMC4D.Mill.Step aStep;
				Utility.CNC.Polygon aPolygon = null;
				if (aM00)
				{
					aStep = SearchM00PausePosition();
				}
				else
				{
					aStep = SearchPausePosition();
				}
				// When no step is found, nothing is stored and any earlier pause stays as it was.
				if (aStep == null) return;
				switch (myGroup.Type)
				{
					case Types.GroupType.VECTORS:
						myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList().SetPause(aStep.Index);
						aPolygon = myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList().GetPolygon(aStep.Index);
						break;
					case Types.GroupType.DRILLS:
						myParent.Document.CncEditor.GetDrills().SetPause(aStep.Index);
						aPolygon = myParent.Document.CncEditor.GetDrills().GetPolygon(aStep.Index);
						break;
				}
				myParent.Document.Pause.Execute = true;
				myParent.Document.Pause.Repeat = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.Repeat;
				myParent.Document.Pause.ID = aStep.ID;
				myParent.Document.CncEditor.Settings.Pause.Position =
					new De.Selmerex.Utility.Formulary.PointD4D(
					myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC),
					myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC),
					0,
					myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC));
				if (aPolygon != null)
				{
					myParent.Document.Pause.SetTxxIndex(myTxxList, aPolygon.T);
				}
			}
			else
			{
				myParent.Document.DelPause();
			}
		}

		private De.Selmerex.SMC4D.Mill.Step SearchPausePosition()
		{
			int aPauseIndex = myJob.GetPosition().LineIndex;
			// The job's line index is shifted by PauseToMoveVector only when the sum is positive;
			// otherwise the raw index is used.
			if (aPauseIndex + myParent.Document.Settings.Job.PauseToMoveVector > 0)
			{
				aPauseIndex = aPauseIndex + myParent.Document.Settings.Job.PauseToMoveVector;
			}
			int aIndex = aPauseIndex;
			De.Selmerex.SMC4D.Mill.StepReader aStepReader = new De.Selmerex.SMC4D.Mill.StepReader(myParent.Document.CurrentDirectory + "\\cnc.$$$");
			De.Selmerex.SMC4D.Mill.Step aStep = null;
			De.Selmerex.SMC4D.Mill.Step aFound = null;
			int aStepDirection = 0;
			try
			{
				while (true)
				{
					aStep = aStepReader.ReadStep(aIndex);
					int aDirection = (aStep == null || aStep.LineIndex > aPauseIndex) ? -1 : (aStep.LineIndex < aPauseIndex ? 1 : 0);
					if (aStep != null)
					{
						aFound = aStep;
					}
					if (aDirection == 0 || aDirection == -aStepDirection || aIndex + aDirection < 0)
					{
						break;
					}
					aStepDirection = aDirection;
					aIndex += aDirection;
				}
			}
			finally
			{
				// The reader is closed even if ReadStep throws.
				aStepReader.Close();
			}
			return aFound;
		}

		/// <summary>
		/// Reads forward from the job's line index until it has read a step whose InByte passes
		/// ControlByte.IsOne(4, ...). It returns the step read after that one, or null at the end
		/// of the file. For example, with steps 5, 6 and 7 and step 6 flagged, it reads 5, 6 and 7
		/// and returns step 7.
		/// </summary>
		private De.Selmerex.SMC4D.Mill.Step SearchM00PausePosition()
		{
			int aPauseIndex = myJob.GetPosition().LineIndex;
			bool bM00 = false;
			De.Selmerex.SMC4D.Mill.StepReader aStepReader = new De.Selmerex.SMC4D.Mill.StepReader(myParent.Document.CurrentDirectory + "\\cnc.$$$");
			De.Selmerex.SMC4D.Mill.Step aStep = null;
			do
			{
				if (aStep != null && ControlByte.IsOne(4, aStep.InByte))
				{
					bM00 = true;
				}
				aStep = aStepReader.ReadStep(aPauseIndex++);
			}
			while (!bM00 && aStep != null);
			aStepReader.Close();
			return aStep;
		}

		private void Reset()
		{
			myJobEnd.SetDefault();
		}

		/// <summary>
		/// Reads from the current myJob, which before the first RunJob is the Job built in the
		/// constructor.
		/// </summary>
		public De.Selmerex.SMC4D.Basics.GlobPosition Position
		{
			get
			{
				return myJob.GetPosition();
			}
		}

		public int LastLineIndex
		{
			get 
			{
				return myJob.LastStepLineIndex;
			}
		}

		public float GetSpeed()
		{
			return myJob.GetSpeed();
		}

		public int GCodeCounter
		{
			get
			{
				return myGCodeCounter;
			}
		}

		/// <summary>
		/// Stops the mover that belongs to the current run type. A running Job only gets Abort, and
		/// its status reaches Finish through Check. The other cases set JOB_ABORTED directly, and
		/// the fetch, put-off and location cases also start ExtStartSignal. Every path ends the job
		/// and re-enables the pause button.
		/// </summary>
		public void Abort()
		{
			myAborted = true;
			switch (myRunType.Type)
			{
				case RunType.MEASURE:
					myAxisMove.Abort();
					myStatus = De.Selmerex.CncGraF.Status.JOB_ABORTED;
					break;
				case RunType.JOB:
					myJob.Abort();
					break;
				case RunType.MOVE_AUTOTOOLFETCH:
					myAutoToolFetch.Abort();
                    myParent.Document.ExtStartSignal.Start();
					myStatus = De.Selmerex.CncGraF.Status.JOB_ABORTED;
					break;
				case RunType.MOVE_AUTOTOOLPUTOFF:
					myAutoToolPutOff.Abort();
					myParent.Document.ExtStartSignal.Start();
					myStatus = De.Selmerex.CncGraF.Status.JOB_ABORTED;
					break;
				default:
					myLocation.Abort();
					myParent.Document.ExtStartSignal.Start();
					myStatus = De.Selmerex.CncGraF.Status.JOB_ABORTED;
					break;
			}
			Reset();
			myParent.PauseButton.Enabled = true;
		}

		/// <summary>
		/// Pauses the Job while it runs; in any other step, the location mover is paused.
		/// </summary>
		public void Pause()
		{
			switch (myRunType.Type)
			{
				case RunType.JOB:
					this.myJob.Pause();
					break;
				default:
					this.myLocation.Pause();
					break;
			}
			this.myParent.PauseButton.Enabled = true;
		}

		public int Status
		{
			get
			{
				return myStatus;
			}
		}

		public string RunName
		{
			get
			{
				return "JobExe";
			}
		}

		/// <summary>
		/// Acts only while myCheck is set and the run type is JOB. It refreshes the job info and,
		/// on a halt, asks whether to continue (default No); declining finishes as a pause with the
		/// flagged-step search. A status other than JOB_OK goes to Finish. myCheck is cleared
		/// around both, so a Check arriving meanwhile does nothing.
		/// </summary>
		public void Check()
		{
			if (myCheck)
			{
				switch (myRunType.Type)
				{
					case RunType.JOB:
						myJobInfo.Set(this, this.myGroup);
						if (myJob.IsHalt())
						{
							myCheck = false;
							if (myParent.ShowYesNo("cncGraF_112",112, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes))
							{
								myJob.Continue();
							}
							else
							{
								Finish(De.Selmerex.CncGraF.Status.JOB_ABORTED_BY_PAUSE, false, true);
							}
							myCheck = true;
						}
						else if (myJob.Status != De.Selmerex.CncGraF.Status.JOB_OK)
						{
							myCheck = false;
							Finish(myJob.Status, true, false);
							myCheck = true;
						}
						break;
				}
			}
		}

		public bool LockDialog
		{
			get
			{
				return true;
			}
		}
		
		/// <summary>
		/// Forwards to whichever Job myJob currently holds; TactMinus does the same.
		/// </summary>
		public void TactPlus()
		{
			this.myJob.TactPlus();
		}
		
		public void TactMinus()
		{
			this.myJob.TactMinus();
		}
	}
}
