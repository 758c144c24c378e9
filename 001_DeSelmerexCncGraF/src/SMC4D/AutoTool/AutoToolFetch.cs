/*
 * Runs an automatic tool pick-up as a chain of machine moves, each started when the Location
 * reports that the previous one finished. Fetch starts the chain by moving to the tool, and each
 * successful completion that reaches OnLocationEventHandler advances myCourseStatus: an upward
 * move, then clamping and a timed wait. The wait is a one-shot threading timer whose callback,
 * CheckStatus, starts the final move from a timer thread. When the chain ends or any move reports
 * a non-success status, the status is stored and forwarded to subscribers, the view is redrawn,
 * and the optional motor-off and default-view actions run. Abort and Pause stop the timer and pass
 * the call on to the Location.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.CncGraF.Events ;
using De.Selmerex.CncGraF.SMC4D.Positions ;
using System.Windows.Forms ;
using System.Threading;
namespace De.Selmerex.CncGraF.SMC4D.AutoTool
{
	public class AutoToolFetch : I_Runtime
	{
		/// <summary>
		/// Tool number passed to Fetch; it is written into the settings as the selected tool only
		/// once the clamp step runs.
		/// </summary>
		private int myTxx = -1;
		private CncGraFApp myParent;
		private Location myLocation;
		/// <summary>
		/// Current step of the chain; both the location event handler and the timer callback read
		/// and change it.
		/// </summary>
		private CourseStatus myCourseStatus = new CourseStatus();
		protected TimerState myTimerState = new TimerState();
		private De.Selmerex.SMC4D.Basics.Switch mySwitch;
		/// <summary>
		/// Set by Abort and reset by Fetch; it is checked only before the upward move that follows
		/// reaching the tool.
		/// </summary>
		private bool myAborted = false;
		private CncGraF.SMC4D.AutoTool.AutoToolFetch.StatusEventHandler myStatusHandler;
		private int myStatus = Events.StatusEventArgs.THREAD_SUCCESSFULLFILLED;
		private bool myMotorPowerOff;
		private bool myViewDefault;

		public delegate void StatusEventHandler(object source, Events.StatusEventArgs e);

		public event StatusEventHandler OnStatusEventHandler
		{
			// Add and remove both combine delegates under a lock on this instance.
			add
			{
				lock (this)
				{
					this.myStatusHandler = (StatusEventHandler)(Delegate.Combine(myStatusHandler, value));
				}
			}
			remove
			{
				lock (this)
				{
					this.myStatusHandler = (StatusEventHandler)(Delegate.Remove(myStatusHandler, value));
				}
			}
		}

		public AutoToolFetch(CncGraFApp aParent, bool aViewDefault, bool aMotorPowerOff)
		{
			myParent = aParent;
			myMotorPowerOff = aMotorPowerOff;
			myLocation = new Location(aParent, false, false);
			myViewDefault =  aViewDefault;
			mySwitch = new De.Selmerex.SMC4D.Basics.Switch(myParent.Document.Connector);
			InitEvents();
			InitTimer();
		}

		private void InitEvents()
		{
			myLocation.OnStatusEventHandler += new Location.StatusEventHandler(OnLocationEventHandler);
		}

		private void SendEvent(int aStatus)
		{
			if (myStatusHandler != null)
			{
				Events.StatusEventArgs e = new CncGraF.Events.StatusEventArgs(aStatus);
				myStatusHandler(this, e);
			}
		}

		private void InitTimer()
		{
			System.Threading.TimerCallback timerDelegate = new System.Threading.TimerCallback(CheckStatus);
			// A due time of -1 creates the timer disabled; TimerOn later sets both the due time
			// and the period to the wait time.
			System.Threading.Timer stateTimer = new System.Threading.Timer(timerDelegate, myTimerState, -1, 100);
			myTimerState.Timer = stateTimer;
		}

		private void TimerOn(int aTimerInterval)
		{
			myTimerState.Stopped = false;
			myTimerState.Timer.Change(aTimerInterval, aTimerInterval);
		}

		private void TimerOff()
		{
			// The Stopped flag lets CheckStatus ignore a callback that was already queued when the
			// timer was changed.
			myTimerState.Stopped = true;
			myTimerState.Timer.Change(-1, -1);
		}

		private void CheckStatus(Object state)
		{
			TimerState timeState = (TimerState)state;
			if (!timeState.Stopped)
			{
				// Switching the timer off first makes the wait fire once, although TimerOn gave it
				// a period.
				TimerOff();
				if (myCourseStatus.Status == CourseStatus.WAIT_SPINDEL_ON)
				{
					// The case 5 branch of OnLocationEventHandler picks up this value when the
					// move completes.
					myCourseStatus.Status = 5;
					myLocation.MoveUpAutoToolFetch(false);
				}
			}
		}

		public bool Fetch(int aTxx)
		{
			// A fetch starts only when no tool is selected (-1); otherwise the method returns true
			// and nothing moves.
			if (myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber == -1)
			{ 
				// If the spindle check is enabled and the relay reads on, the fetch is refused and
				// the method returns false.
				if (myParent.Document.Settings.AutoToolChange.RelaySpindleCheckOn && mySwitch.IsOn((int)myParent.Document.Settings.AutoToolChange.RelaySpindelCheck, myParent.Document.Settings.AutoToolChange.RelaySpindelCheckInvert))
				{
					myParent.ShowOK("cncGraF_182", 170, MessageBoxIcon.Hand);
					Abort();
					myParent.Document.ExtStartSignal.Start();
					return false;
				}

				myAborted = false;
				myTxx = aTxx;
				myStatus = 1002;
				myCourseStatus.Status = CourseStatus.MOVE_TO_TOOL;
				myParent.PauseButton.Enabled = false;
				myLocation.MoveToAutoToolFetch(aTxx);
			}
			return true;
		}

		private void OnLocationEventHandler(object source, Events.StatusEventArgs e)
        {
			// A non-success status skips the step chain and goes straight to the reporting below.
			if (e.Status == Events.StatusEventArgs.THREAD_SUCCESSFULLFILLED)
			{
				switch (myCourseStatus.Status)
				{
					case CourseStatus.MOVE_TO_TOOL:
						// Free puff pin setting 3 drives output pin 4 and setting 4 drives pin 5;
						// other values set no pin. Unless the puff is permanent, the pin is reset
						// after sleeping FreePuffSec milliseconds on the handler's thread.
						if ((myParent.Document.Settings.AutoToolChange.FreePuffSec > 0) || myParent.Document.Settings.AutoToolChange.FreePuffPermanently)
						{
							switch(myParent.Document.Settings.AutoToolChange.FreePuffPin)
                            { 
								case 3:
									mySwitch.SetPin((byte)4, true);
									break;
								case 4:
									mySwitch.SetPin((byte)5, true);
									break;
							}
							if (!myParent.Document.Settings.AutoToolChange.FreePuffPermanently)
							{
								System.Threading.Thread.Sleep(myParent.Document.Settings.AutoToolChange.FreePuffSec);
								switch (myParent.Document.Settings.AutoToolChange.FreePuffPin)
								{
									case 3:
										mySwitch.SetPin((byte)4, false);
										break;
									case 4:
										mySwitch.SetPin((byte)5, false);
										break;
								}
							}
						}
						if (!myAborted)
						{
							myCourseStatus.Status = CourseStatus.MOVE_UP;
							myLocation.MoveToAutoToolFetch(true);
						}
						// Returning here keeps the status from being reported until the chain
						// finishes.
						return;
					case CourseStatus.MOVE_UP:
						// Settings 1, 2, 3, 4 and 6 map to output pins 1, 2, 4, 5 and 6, and any
						// other value sets no pin; the pin is driven to the invert flag's value.
						switch (myParent.Document.Settings.AutoToolChange.ClampingDevicePin)
						{
							case 1:
								mySwitch.SetPin((byte)1, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 2:
								mySwitch.SetPin((byte)2, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 3:
								mySwitch.SetPin((byte)4, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 4:
								mySwitch.SetPin((byte)5, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 6:
								mySwitch.SetPin((byte)6, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
						}
						// After this, later Fetch calls do nothing until SelectedToolNumber is -1
						// again.
						SetFetchSettings();
						myCourseStatus.Status = CourseStatus.WAIT_SPINDEL_ON;
						// WaitTime is used in milliseconds as the timer's due time.
						TimerOn(myParent.Document.Settings.AutoToolChange.WaitTime);
						SaveSettings();
						return;
					case 5:
						// A permanent free puff, left on since the tool move, is switched off
						// here.
						if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently)
						{
							switch (myParent.Document.Settings.AutoToolChange.FreePuffPin)
							{
								case 3:
									mySwitch.SetPin((byte)4, false);
									break;
								case 4:
									mySwitch.SetPin((byte)5, false);
									break;
							}
						}
						break;
				}
			}
			// Reached on a non-success status, after the case 5 step, or for any other step value.
			myStatus = e.Status;
			SendEvent(e.Status);
			myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
			if (myMotorPowerOff)
			{
				myParent.PauseButton.Enabled = true;
				myLocation.SetMotorPowerOff();
			}
			if (myViewDefault)
			{
				myLocation.SetDefault();
			}
		}

		private void SaveSettings()
		{
			try
			{
				CncGraF.Creator.File.SettingFile settingFile = new CncGraF.Creator.File.SettingFile();
				// The current dock layout is stored in the settings before they are written to
				// config.xml in the current directory; any exception is ignored.
				myParent.Document.Settings.SandDockLayout303 = myParent.SandDockManager.GetLayout();
				settingFile.Save(myParent.Document.CurrentDirectory + "\\config.xml", myParent.Document.Settings);
			}
			catch { }
		}

		private void SetFetchSettings()
		{
			myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber = myTxx;
		}

		public void Abort()
		{
			myAborted = true;
			TimerOff();
			myLocation.Abort();
			myParent.Document.ExtStartSignal.Start();
		}

		public void Pause()
		{
			// This drops a pending wait; TimerOn is called again only from the MOVE_UP step.
			TimerOff();
			myLocation.Pause();
		}

		/// <summary>
		/// Holds the last status received from the Location, or 1002 while a fetch is under way.
		/// </summary>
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
				return "AutoToolFetch";
			}
		}

		public bool ViewDefault
		{
			get
			{
				return myLocation.ViewDefault;
			}
			set
			{
				myLocation.ViewDefault =  value;
			}
		}

		public void Check()
        {
        }

		public bool LockDialog
		{
			get
			{
				return true;
			}
		}

		public void TactPlus()
		{
		}

		public void TactMinus()
		{
		}
	}
}
