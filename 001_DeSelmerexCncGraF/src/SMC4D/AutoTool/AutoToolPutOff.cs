/*
 * Runs an automatic tool put-off as a chain of Location moves, advancing a step code in
 * myCourseStatus each time the Location reports ready (1001). Step 3 moves to the put-off position
 * and may pulse the free-puff output, step 4 moves on, switches the clamping output, clears the
 * selected tool and starts a wait timer, step 2 is that wait, and step 5 moves up and resets the
 * outputs. Statuses that end no step go out through OnStatusEventHandler and finish the run with a
 * redraw, optional motor power-off and default view.
 */
using System.Threading;
using De.Selmerex.CncGraF.Events;

namespace De.Selmerex.CncGraF.SMC4D.AutoTool
{
	public class AutoToolPutOff : I_Runtime
	{
		private CncGraFApp myParent;
		private De.Selmerex.CncGraF.SMC4D.Positions.Location myLocation;
		private bool myViewDefault;
		private bool myMotorPowerOff;
		/// <summary>
		/// Step code of the sequence, taken in the order 3, 4, 2, 5; the Location handler and the
		/// timer callback both read and set it.
		/// </summary>
		private CourseStatus myCourseStatus = new CourseStatus();
		private De.Selmerex.SMC4D.Basics.Switch mySwitch;
		protected TimerState myTimerState = new TimerState();
		public delegate void StatusEventHandler(object source, De.Selmerex.CncGraF.Events.StatusEventArgs e);
		public event StatusEventHandler OnStatusEventHandler;
		/// <summary>
		/// Last status given out: starts at 1001, becomes 1002 while a put-off runs and then each
		/// forwarded Location status.
		/// </summary>
		private int myStatus = 1001;
		/// <summary>
		/// Set by Abort and cleared when a put-off starts; step 3 checks it after its free-puff
		/// wait.
		/// </summary>
		private bool myAborted = false;

		public AutoToolPutOff(CncGraFApp aParent,  bool aViewDefault, bool aMotorPowerOff)
		{
			myParent = aParent;
			myMotorPowerOff = aMotorPowerOff;
			myLocation = new De.Selmerex.CncGraF.SMC4D.Positions.Location(aParent, false, false);
			myViewDefault = aViewDefault;
			mySwitch = new De.Selmerex.SMC4D.Basics.Switch(myParent.Document.Connector);
			InitEvents();
			InitTimer();
		}

		private void InitEvents()
		{
			myLocation.OnStatusEventHandler+=new De.Selmerex.CncGraF.SMC4D.Positions.Location.StatusEventHandler(OnLocationEventHandler);
		}
		
		private void SendEvent(int aStatus)
		{
			if(OnStatusEventHandler != null)
			{
				StatusEventArgs e = new StatusEventArgs(aStatus);
				OnStatusEventHandler(this, e);
			}
		}

		private void InitTimer()
		{
			TimerCallback timerDelegate = new TimerCallback(CheckStatus);
			// A due time of Infinite keeps the timer idle until TimerOn sets a real interval,
			// which also replaces this period of 100.
			Timer newTimer = new Timer(timerDelegate, myTimerState, Timeout.Infinite, 100);
			myTimerState.Timer = newTimer;
		}

		private void TimerOn(int aTimerInterval)
		{
			myTimerState.Stopped = false;
			myTimerState.Timer.Change(aTimerInterval, aTimerInterval);
		}

		private void TimerOff()
		{
			myTimerState.Stopped = true;
			myTimerState.Timer.Change(Timeout.Infinite, Timeout.Infinite);
		}

		/// <summary>
		/// Runs on a timer thread; in step 2 it stops the timer before starting the move-up, so the
		/// move-up starts only once, and enters step 5.
		/// </summary>
		private void CheckStatus(object state) 
		{
			TimerState currentState = (TimerState)state;
			if (!currentState.Stopped) 
			{
				switch(myCourseStatus.Status) 
				{
					case 2:
						TimerOff();
						myCourseStatus.Status = 5;
						myLocation.MoveUpAutoToolPutOff(true);
						break;
				}
			}
		}
        
		/// <summary>
		/// Returns false only when a requested reference tour fails to start, after aborting;
		/// otherwise it starts the put-off and returns true, even when no tool is selected.
		/// </summary>
		public bool PutOff(bool aReference, bool aSpeedReference, bool aSpindleWaitTime)
		{
			if (aReference)
			{
				De.Selmerex.CncGraF.Creator.Move.ReferenceTour tour = new De.Selmerex.CncGraF.Creator.Move.ReferenceTour(this.myParent);
				if (!tour.StartAsThread(myParent, true, aSpeedReference))
				{
					this.Abort();
					return false;
				}
			}
			PutOff(aSpindleWaitTime);
			return true;
		}

		private void PutOff(bool aSpindleWaitTime)
		{
			// A selected tool number of -1 ends the run at once with a ready event instead of
			// moving.
			if (myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber != -1)
			{
				myAborted = false;
				myStatus = 1002;
				myCourseStatus.Status = 3;
				myParent.PauseButton.Enabled = false;
				myLocation.MoveToAutoToolPutOff(myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber, aSpindleWaitTime);
			}
			else
			{
				myStatus = 1001;
				SendEvent(myStatus);

				if (myViewDefault)
				{
					myLocation.SetDefault();
				}
			}
		}

		/// <summary>
		/// Only a ready status advances the sequence; steps 3 and 4 return after starting the next
		/// move, so their ready events are not forwarded, while step 5 and every other status fall
		/// through to the end handling below.
		/// </summary>
		private void OnLocationEventHandler(object source, De.Selmerex.CncGraF.Events.StatusEventArgs e)
		{
			if(e.Status==1001)
			{
				switch(myCourseStatus.Status)
				{
					case 3:
						if (myParent.Document.Settings.AutoToolChange.FreePuffSec>0 || 
							myParent.Document.Settings.AutoToolChange.FreePuffPermanently)
						{
							// FreePuffPin setting 3 drives switch pin 4 and setting 4 drives pin
							// 5; other values switch nothing.
							switch(myParent.Document.Settings.AutoToolChange.FreePuffPin)
							{
								case 3:
									mySwitch.SetPin(4, true);
									break;
								case 4:
									mySwitch.SetPin(5, true);
									break;
							}
							if (!myParent.Document.Settings.AutoToolChange.FreePuffPermanently)
							{
								// Blocks this handler for FreePuffSec milliseconds while the
								// output is on; with FreePuffPermanently set, the output stays on
								// until step 5.
								Thread.Sleep(myParent.Document.Settings.AutoToolChange.FreePuffSec);
								switch(myParent.Document.Settings.AutoToolChange.FreePuffPin)
								{
									case 3:
										mySwitch.SetPin(4, false);
										break;
									case 4:
										mySwitch.SetPin(5, false);
										break;
								}
							}
						}

						if (myAborted)
						{
							return;
						}
						myCourseStatus.Status = 4;										
						myLocation.MoveToAutoToolPutOff(false);
						return;
					case 4:
						// ClampingDevicePin settings 1, 2, 3, 4 and 6 map to switch pins 1, 2, 4,
						// 5 and 6; the level written is true unless ClampingDevicePinInvert is
						// set, and step 5 writes the opposite level.
						switch(myParent.Document.Settings.AutoToolChange.ClampingDevicePin)
						{
							case 1:
								mySwitch.SetPin(1, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 2:
								mySwitch.SetPin(2, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 3:
								mySwitch.SetPin(4, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 4:
								mySwitch.SetPin(5, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 6:
								mySwitch.SetPin(6, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
						}

						// From here the tool counts as put off, so the selected tool becomes -1
						// before the settings are saved.
						SetPutOffSettings();

						myCourseStatus.Status = 2;
						// WaitTime serves as both due time and period; CheckStatus stops the timer
						// on its first tick in step 2.
						TimerOn(myParent.Document.Settings.AutoToolChange.WaitTime);
						this.SaveSettings();
						return;
					case 5:
						if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently)
						{
							switch(myParent.Document.Settings.AutoToolChange.FreePuffPin)
							{
								case 3:
									mySwitch.SetPin(4, false);
									break;
								case 4:
									mySwitch.SetPin(5, false);
									break;
							}
						}
						
						switch(myParent.Document.Settings.AutoToolChange.ClampingDevicePin)
						{
							case 1:
								mySwitch.SetPin(1, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 2:
								mySwitch.SetPin(2, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 3:
								mySwitch.SetPin(4, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 4:
								mySwitch.SetPin(5, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
							case 6:
								mySwitch.SetPin(6, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
								break;
						}
						break;
				}
			}

			// Reached by step 5 and by every status not ended by a return above; the status is
			// forwarded and the run is finished.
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
				De.Selmerex.CncGraF.Creator.File.SettingFile aSettings;
				aSettings = new De.Selmerex.CncGraF.Creator.File.SettingFile();
				
				// The current dock layout is stored in the settings before they are written to
				// config.xml; any exception while saving is ignored.
				myParent.Document.Settings.SandDockLayout303 = myParent.SandDockManager.GetLayout();
				
				aSettings.Save(myParent.Document.CurrentDirectory + "\\config.xml", myParent.Document.Settings);
			}
			catch
			{
			}
		}

		private void SetPutOffSettings()
		{
			myParent.Document.Settings.Editor.AutoTool.SelectedToolNumber = -1;
		}

		public bool ViewDefault
		{
			get
			{
				return myLocation.ViewDefault;
			}
			set 
			{
				myLocation.ViewDefault = value;
			}
		}

		/// <summary>
		/// The flag is set before the timer and the Location are stopped, so a step-3 handler still
		/// in its free-puff wait returns without starting the next move.
		/// </summary>
		public void Abort()
		{
			myAborted = true;
			TimerOff();
			myLocation.Abort();
		}

		public void Pause()
		{
			TimerOff();
			myLocation.Pause();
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
				return "AutoToolPutOff";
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
