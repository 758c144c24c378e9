/*
 * Builds and runs machine tours for a CNC controller: moves to the zero, park and measuring
 * positions and to auto-tool slots, macros, commute runs and recovery moves after referencing.
 * Each public move method fills the shared step list myMove, most of them starting from GetBegin,
 * whose first entry holds the current position. Many of them then check the list with CheckArea
 * before handing it to Start. Start creates a Job, registers this object as the document's runtime
 * and sets the status to 1002. Check must then be called repeatedly; once the job's status leaves
 * 1002, Finish shows a message for that status, may repeat a commute, switch motor power off or
 * trigger an X2/Y2 adjust, and raises OnStatusEventHandler with the final status.
 */
using System.Diagnostics;
using System;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Events;
using De.Selmerex.Utility.CNC;
using System.Drawing;
using De.Selmerex.Utility.Parser;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.CncGraF.SMC4D.Mill;
using De.Selmerex.CncGraF.SMC4D.Scan.Area;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.Creator.File;
using De.Selmerex.CncGraF.Creator.Move;
using Basics = De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.CncGraF.SMC4D.Positions {

	/// <summary>
	/// Implements I_Runtime so the document can poll, pause and abort the running tour, and
	/// Mill.I_Info so myLocationInfo can show its progress.
	/// </summary>
	public class Location: GeneralLocation, I_Runtime, Mill.I_Info {

		#region Event

		public delegate void StatusEventHandler(object source, StatusEventArgs e);
		public event StatusEventHandler OnStatusEventHandler;

		/// <summary>
		/// Does nothing when nobody has subscribed. Statuses sent are 1001 after a macro only
		/// changed the zero position, 1003 when a tour is refused before it starts, and otherwise
		/// the final status that Finish passes in.
		/// </summary>
		private void SendEvent(int aStatus) {
			if (OnStatusEventHandler != null) {
				Events.StatusEventArgs e1 = new Events.StatusEventArgs(aStatus);
				OnStatusEventHandler(this, e1);
			}
		}

		#endregion

		#region Attribute

		/// <summary>
		/// Built once from the SMC settings; its SetAxis appends the X/Y/A part of the zero, park
		/// and measure tours according to the chosen move mode.
		/// </summary>
		private LocationAxis myLocationAxis;
		private bool myViewAbortMessage = true;
		protected Mill.Infos myLocationInfo;
		private Job myJob;
		/// <summary>
		/// Stays 1001 until the first Start, is 1002 while a job runs, and afterwards holds the
		/// job's final status as copied in Check.
		/// </summary>
		private int myStatus = 1001;
		/// <summary>
		/// Set by Commute together with myCommute; while it is true, a 1001 result in Finish
		/// restarts Commute, and Finish clears it for every other outcome.
		/// </summary>
		private bool myIsCommute = false;
		private bool myMotorPower = false;
		private Commute myCommute = null;
		/// <summary>
		/// Raised by CheckZHeight when a step had to be lowered; Finish then shows message 184 and
		/// reports 1003 instead of 1001.
		/// </summary>
		private bool myMovePUTooHigh = false;
		/// <summary>
		/// Set while the move-off-switch tour is built; Finish clears it and runs X2Y2AxesAdjust
		/// only if that tour ended with 1001.
		/// </summary>
		private bool myIsMoveFromSwitchAfterReference = false;

		#endregion

		#region Accessor

		/// <summary>Get/set percent marks?</summary>
		public bool ViewPercent {
			get {
				return myLocationInfo.ViewPercent;
			}
			set {
				myLocationInfo.ViewPercent = value;
			}
		}

		/// <summary>Get/set Message-Box abort?</summary>
		public bool ViewAbortMessage {
			get {
				return myViewAbortMessage;
			}
			set {
				myViewAbortMessage = value;
			}
		}

		/// <summary>Get/set Motor power off?</summary>
		public bool MotorPower {
			get {
				return myMotorPower;
			}
			set {
				// When true, Finish switches motor power off through the job after every tour,
				// whatever its status.
				myMotorPower = value;
			}
		}

		#endregion

		#region Constructor

		public Location(CncGraFApp aParent, bool aMotorPower) : base(aParent) {
			myLocationAxis = new LocationAxis(aParent.Document.Settings.SMC);
			myLocationInfo = new Mill.Infos(myParent, true, false);
			myMotorPower = aMotorPower;
		}

		/// <summary>
		/// Also sets myViewDefault; when that is true, Finish calls SetDefault after each tour.
		/// </summary>
		public Location(CncGraFApp aParent, bool aViewDefault, bool aMotorPower) : base(aParent) {
			myLocationAxis = new LocationAxis(aParent.Document.Settings.SMC);
			myLocationInfo = new Mill.Infos(myParent, true, false);
			myMotorPower = aMotorPower;
			myViewDefault = aViewDefault;
		}

		#endregion

		#region Public

		/// <summary>
		/// Has no effect before the first Start, since myJob is still null then.
		/// </summary>
		public void SetMotorPowerOff() {
			if (myJob != null) {
				myJob.SetMotorPowerOff();
			}
		}

		/// <summary>
		/// Builds a list of the start step plus one clone that moves only in Z, to the tool Z minus
		/// Way, at the auto tool change speed and with the relay output byte. It runs with
		/// monitoring active and the auto tool area excepted.
		/// </summary>
		public void MoveToAutoToolFetch(bool aRelay) {

			myMove = GetBegin();

			// The clone keeps the current X, Y, A and output byte; only the fields assigned below
			// change.
			Step aStep = (Step)((Step)myMove.List[0]).Clone();

			aStep.Z = myDocument.Settings.Editor.AutoTool.Position.Z - myDocument.Settings.AutoToolChange.Way;
			aStep.Speed = myDocument.Settings.AutoToolChange.Speed;

			// The clamping pins listed map to single bits: 1 to 1, 2 to 2, 3 to 8, 4 to 16 and 6
			// to 32, so the byte holds just that output. With aRelay false, every output in the
			// byte is cleared.
			if(aRelay) {
				switch(myDocument.Settings.AutoToolChange.ClampingDevicePin) {

					case 1: {
						aStep.OutBytes[0] = 1;

						break;
					}
					case 2: {
						aStep.OutBytes[0] = 2;

						break;
					}
					case 3: {
						aStep.OutBytes[0] = 8;

						break;
					}
					case 4: {
						aStep.OutBytes[0] = 16;

						break;
					}
					case 6: {
						aStep.OutBytes[0] = 32;

						break;
					}
				}
			} else {
				aStep.OutBytes[0] = 0;
			}

			// The free puff bit is added only when IsOne reports it unset. For example, clamping
			// pin 1 gives 1 and free puff pin 3 makes it 9; if clamping pin 3 already gave 8, the
			// byte stays 8 rather than becoming 16.
			if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently) {
				switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
					case 3: {
						
						if (!ControlByte.IsOne(8, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 8;
						}

						break;
					}
					case 4: {
				
						if (!ControlByte.IsOne(16, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 16;
						}

						break;
					}
				}
			}

			myMove.Add(aStep);

			Start(false, RestrictedAreaExcept.RESTRICTED_AUTO_TOOL, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Builds one step toward the tool position along the axes enabled by the WayIn flags; Z
		/// only goes down to the tool Z minus Way. The job is started with monitoring ignored.
		/// </summary>
		public void MoveToAutoToolPutOff(bool aRelay) {
			myMove = GetBegin();

			Step aStep = (Step)((Step)myMove.List[0]).Clone();

			aStep.Speed = myDocument.Settings.AutoToolChange.Speed;

			// With only WayInX set, for example, X becomes the tool X while Y and Z keep their
			// current values.
			if (myDocument.Settings.AutoToolChange.WayInX) {
				aStep.X = myDocument.Settings.Editor.AutoTool.Position.X;
			}

			if (myDocument.Settings.AutoToolChange.WayInY) {
				aStep.Y = myDocument.Settings.Editor.AutoTool.Position.Y;
			}

			if (myDocument.Settings.AutoToolChange.WayInZ) {
				aStep.Z = myDocument.Settings.Editor.AutoTool.Position.Z - myDocument.Settings.AutoToolChange.Way;
			}

			// Same pin-to-bit mapping as in MoveToAutoToolFetch(bool).
			if (aRelay) {
				switch (myDocument.Settings.AutoToolChange.ClampingDevicePin) {

					case 1: {
						aStep.OutBytes[0] = 1;

						break;
					}
					case 2: {
						aStep.OutBytes[0] = 2;

						break;
					}
					case 3: {
						aStep.OutBytes[0] = 8;

						break;
					}
					case 4: {
						aStep.OutBytes[0] = 16;

						break;
					}
					case 6: {
						aStep.OutBytes[0] = 32;

						break;
					}
				}
			} else {
				aStep.OutBytes[0] = 0;
			}

			if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently) {
				switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
					case 3: {
						
						if (!ControlByte.IsOne(8, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 8;
						}

						break;
					}
					case 4: {
				
						if (!ControlByte.IsOne(16, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 16;
						}

						break;
					}
				}
			}

			myMove.Add(aStep);

			Start(true, RestrictedAreaExcept.RESTRICTED_AUTO_TOOL, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Backs the clone away by WayXY along each enabled X or Y way, or lifts it to the tool Z
		/// at PUSpeed when WayInZ is set. It then appends further entries built from the same step,
		/// and the job runs with monitoring ignored.
		/// </summary>
		public void MoveUpAutoToolFetch(bool aRelay) {
			myMove = GetBegin();

			Step aStep = (Step)((Step)myMove.List[0]).Clone();

			// Maximum XY speed is the default; it is replaced by PUSpeed when the Z way applies.
			aStep.Speed = mySettings.MaximumSpeedXY;

			// Example: tool X 300 and WayXY 40 with WayInX give X = 260.
			if (myDocument.Settings.AutoToolChange.WayInX) {
				aStep.X = myDocument.Settings.Editor.AutoTool.Position.X - myDocument.Settings.AutoToolChange.WayXY;
			}

			if (myDocument.Settings.AutoToolChange.WayInY) {
				aStep.Y = myDocument.Settings.Editor.AutoTool.Position.Y - myDocument.Settings.AutoToolChange.WayXY;
			}

			if (myDocument.Settings.AutoToolChange.WayInZ) {
				aStep.Z = myDocument.Settings.Editor.AutoTool.Position.Z;
				aStep.Speed = myDocument.Settings.AutoToolChange.PUSpeed;
			}

			if (aRelay) {
				switch (myDocument.Settings.AutoToolChange.ClampingDevicePin) {

					case 1: {
						aStep.OutBytes[0] = 1;

						break;
					}
					case 2: {
						aStep.OutBytes[0] = 2;

						break;
					}
					case 3: {
						aStep.OutBytes[0] = 8;

						break;
					}
					case 4: {
						aStep.OutBytes[0] = 16;

						break;
					}
					case 6: {
						aStep.OutBytes[0] = 32;

						break;
					}
				}
			} else {
				aStep.OutBytes[0] = 0;
			}

			if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently) {
				switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
					case 3: {
						
						if (!ControlByte.IsOne(8, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 8;
						}

						break;
					}
					case 4: {
				
						if (!ControlByte.IsOne(16, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 16;
						}

						break;
					}
				}
			}

			myMove.Add(aStep);

			// With WayInZ and a non-zero MoveAfterAutoToolUp, aStep is shifted by that offset at
			// the maximum XY speed and added again.
			if (myDocument.Settings.AutoToolChange.WayInZ) {
				if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X != 0 || myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y != 0) {
					aStep.X += myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X;
					aStep.Y += myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y;
					aStep.Speed = myDocument.Settings.SMC.MaximumSpeedXY;
					myMove.Add(aStep);
				}
			}

			// For the X or Y way, aStep gets the tool Z at the maximum Z speed and is added again.
			if (myDocument.Settings.AutoToolChange.WayInX) {
				aStep.Z = myDocument.Settings.Editor.AutoTool.Position.Z;
				aStep.Speed = mySettings.AxisZ.MaximumSpeed;
				myMove.Add(aStep);
			}

			if (myDocument.Settings.AutoToolChange.WayInY) {
				aStep.Z = myDocument.Settings.Editor.AutoTool.Position.Z;
				aStep.Speed = mySettings.AxisZ.MaximumSpeed;
				myMove.Add(aStep);
			}

			Start(true, RestrictedAreaExcept.RESTRICTED_AUTO_TOOL, false, AAxisUnit.UNIT_DEGREE);
		}

		/// <summary>
		/// Lifts Z to the tool Z at PUSpeed while keeping X and Y, optionally side-steps by
		/// MoveAfterAutoToolUp, then retreats by WayXY along the enabled X or Y way at the maximum
		/// XY speed. It runs with monitoring active.
		/// </summary>
		public void MoveUpAutoToolPutOff(bool aRelay) {
			myMove = GetBegin();

			Step aStep = (Step)((Step)myMove.List[0]).Clone();

			aStep.Z = myDocument.Settings.Editor.AutoTool.Position.Z;
			aStep.Speed = myDocument.Settings.AutoToolChange.PUSpeed;

			if (aRelay) {
				switch (myDocument.Settings.AutoToolChange.ClampingDevicePin) {

					case 1: {
						aStep.OutBytes[0] = 1;

						break;
					}
					case 2: {
						aStep.OutBytes[0] = 2;

						break;
					}
					case 3: {
						aStep.OutBytes[0] = 8;

						break;
					}
					case 4: {
						aStep.OutBytes[0] = 16;

						break;
					}
					case 6: {
						aStep.OutBytes[0] = 32;

						break;
					}
				}
			} else {
				aStep.OutBytes[0] = 0;
			}

			if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently) {
				switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
					case 3: {
						
						if (!ControlByte.IsOne(8, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 8;
						}

						break;
					}
					case 4: {
				
						if (!ControlByte.IsOne(16, aStep.OutBytes[0])) {
							aStep.OutBytes[0] += 16;
						}

						break;
					}
				}
			}

			myMove.Add(aStep);

			if (myDocument.Settings.AutoToolChange.WayInZ) {
				if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X != 0 || myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y != 0) {
					aStep.X += myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X;
					aStep.Y += myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y;
					aStep.Speed = myDocument.Settings.SMC.MaximumSpeedXY;
					myMove.Add(aStep);
				}
			}

			// Example: tool X 300 and WayXY 40 give X = 260; Y is left as the previous entry had
			// it.
			if (myDocument.Settings.AutoToolChange.WayInX) {
				aStep.X = myDocument.Settings.Editor.AutoTool.Position.X - myDocument.Settings.AutoToolChange.WayXY;
				aStep.Speed = myDocument.Settings.SMC.MaximumSpeedXY;
				myMove.Add(aStep);
			}

			if (myDocument.Settings.AutoToolChange.WayInY) {
				aStep.Y = myDocument.Settings.Editor.AutoTool.Position.Y - myDocument.Settings.AutoToolChange.WayXY;
				aStep.Speed = myDocument.Settings.SMC.MaximumSpeedXY;
				myMove.Add(aStep);
			}

			Start(false, RestrictedAreaExcept.RESTRICTED_AUTO_TOOL, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// The tour to tool slot aTxx is built first, but it is only started when the tool hood
		/// reports open. Otherwise event 1003 is sent and the built list just stays in myMove.
		/// </summary>
		public void MoveToAutoToolPutOff(int aTxx, bool aSpindleWaitTime) {

			myMove = CreateMoveToAutoToolPutOff(aTxx, aSpindleWaitTime);

			Document.AutoToolHoodMonitoring aMonitoring = new Document.AutoToolHoodMonitoring();

			if (!aMonitoring.IsAutoToolHoodOpen(myParent)) {
				SendEvent(1003);
				return;
			}

			Start(false, RestrictedAreaExcept.RESTRICTED_AUTO_TOOL, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Order of the tour: lift, clear the outputs, optional offset travel, optional free puff,
		/// approach along the enabled way, optional spindle wait.
		/// </summary>
		private StepList CreateMoveToAutoToolPutOff(int aTxx, bool aSpindleWaitTime) {

			// GetPosition returns the slot coordinates for aTxx, taken from the editor's auto tool
			// settings.
			PointF3D aPointF3D = myDocument.Settings.AutoToolChange.GetPosition(myDocument.Settings.Editor.AutoTool, aTxx);

			StepList aMove = GetBegin();

			// With WayInZ, Z rises only when it is below the slot Z. Otherwise Z always goes to
			// the axis length minus 1, whatever the current height.
			if (myDocument.Settings.AutoToolChange.WayInZ) {
				if (myDocument.CoordinateAdmin.GetAbsolutZ() < aPointF3D.Z) {
					aMove.AddZ(aPointF3D.Z, mySettings.AxisZ.MaximumSpeed);
				}
			}
			else {
				aMove.AddZ((float)(myDocument.Settings.SMC.AxisZ.AxisLength - 1), mySettings.AxisZ.MaximumSpeed);
			}

			// Outputs are cleared after the lift and before any XY travel.
			aMove.AddSwitchByte(0);

			// When only one offset component is non-zero, a single-axis move comes first and keeps
			// the other axis at its current value. Offset (50, 0), for instance, first goes to
			// (slot X + 50, current Y), then the move at 505 goes to (slot X + 50, slot Y).
			if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X != 0 && myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y == 0) {
				aMove.AddXY(aPointF3D.X + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X, myDocument.CoordinateAdmin.GetAbsolutY(), mySettings.MaximumSpeedXY);
			}

			if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y != 0 && myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X == 0) {
				aMove.AddXY(myDocument.CoordinateAdmin.GetAbsolutX(), aPointF3D.Y + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y, mySettings.MaximumSpeedXY);
			}

			// The free puff byte is switched after the general switch-off, so only that output is
			// set for the rest of the tour.
			if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently) {
				switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
					case 3: {
						aMove.AddSwitchByte(8);

						break;
					}
					case 4: {
						aMove.AddSwitchByte(16);

						break;
					}
				}
			}

			// With both components non-zero, this single diagonal move is the only offset travel.
			if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X != 0 || myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y != 0) {
				aMove.AddXY(aPointF3D.X + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X, aPointF3D.Y + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y, mySettings.MaximumSpeedXY);
			}


			// Example: slot (300, 100, 50), WayXY 40 and Way 20 give XY (260, 100) and then Z 30.
			if (myDocument.Settings.AutoToolChange.WayInX) {
				aMove.AddXY(aPointF3D.X - myDocument.Settings.AutoToolChange.WayXY, aPointF3D.Y, mySettings.MaximumSpeedXY);
				aMove.AddZ(aPointF3D.Z - myDocument.Settings.AutoToolChange.Way, mySettings.AxisZ.MaximumSpeed);
			}

			if (myDocument.Settings.AutoToolChange.WayInY) {
				aMove.AddXY(aPointF3D.X, aPointF3D.Y - myDocument.Settings.AutoToolChange.WayXY, mySettings.MaximumSpeedXY);
				aMove.AddZ(aPointF3D.Z - myDocument.Settings.AutoToolChange.Way, mySettings.AxisZ.MaximumSpeed);
			}

			// With WayInZ, the tool goes straight above the slot and then down to the slot Z.
			if (myDocument.Settings.AutoToolChange.WayInZ) {
				aMove.AddXY(aPointF3D.X, aPointF3D.Y, mySettings.MaximumSpeedXY);
				aMove.AddZ(aPointF3D.Z, mySettings.AxisZ.MaximumSpeed);
			}

			// The wait is added only when the setting is positive and the caller asks for it.
			if(myDocument.Settings.AutoToolChange.SpindleWaitTime > 0) {
				if (aSpindleWaitTime) {
					aMove.AddWait(myDocument.Settings.AutoToolChange.SpindleWaitTime);
				}
			}

			return aMove;

		}

		public void MoveToAutoToolFetch(int aTxx) {

			myMove = CreateMoveToAutoToolFetch(aTxx);

			Document.AutoToolHoodMonitoring aMonitoring = new Document.AutoToolHoodMonitoring();

			if (!aMonitoring.IsAutoToolHoodOpen(myParent)) {
				SendEvent(1003);
				return;
			}

			Start(false, RestrictedAreaExcept.RESTRICTED_AUTO_TOOL, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Unlike the put-off tour, this one never lifts to the axis length: it raises Z only to
		/// the slot Z when below it, and it ends exactly at the slot X, Y and Z.
		/// </summary>
		private StepList CreateMoveToAutoToolFetch(int aTxx) {

			PointF3D aPointF3D = myDocument.Settings.AutoToolChange.GetPosition(myDocument.Settings.Editor.AutoTool, aTxx);

			StepList aMove = GetBegin();

			if (myDocument.CoordinateAdmin.GetAbsolutZ() < aPointF3D.Z) {
				aMove.AddZ(aPointF3D.Z, mySettings.AxisZ.MaximumSpeed);
			}

			aMove.AddSwitchByte(0);

			if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X != 0 && myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y == 0) {
				aMove.AddXY(aPointF3D.X + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X, myDocument.CoordinateAdmin.GetAbsolutY(), mySettings.MaximumSpeedXY);
			}

			if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y != 0 && myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X == 0) {
				aMove.AddXY(myDocument.CoordinateAdmin.GetAbsolutX(), aPointF3D.Y + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y, mySettings.MaximumSpeedXY);
			}

			if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently) {
				switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
					case 3: {
						aMove.AddSwitchByte(8);

						break;
					}
					case 4: {
						aMove.AddSwitchByte(16);

						break;
					}
				}
			}

			if (myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X != 0 || myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y != 0) {
				aMove.AddXY(aPointF3D.X + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.X, aPointF3D.Y + myDocument.Settings.Editor.AutoTool.MoveAfterAutoToolUp.Y, mySettings.MaximumSpeedXY);
			}

			aMove.AddXY(aPointF3D.X, aPointF3D.Y, mySettings.MaximumSpeedXY);
			aMove.AddZ(aPointF3D.Z, mySettings.AxisZ.MaximumSpeed);

			return aMove;

		}

		/// <summary>
		/// Returns false only when the StartIf input is not on. A missing macro shows message 54,
		/// sends 1003 and returns true. A reference tour that fails to start returns true without
		/// moving.
		/// </summary>
		public bool MoveMacro(string aFullPath) {

			MacroFile aMacro = new MacroFile(myParent, aFullPath);

			Macro aSettings = aMacro.Load();

			if (aSettings != null) {

				if (aSettings.StartIf) {

					Basics.Switch aSwitch = new Basics.Switch(myParent.Document.Connector);

					if (!aSwitch.IsOn(aSettings.StartIfPin, aSettings.StartIfPinInvert)) {
						return false;
					}

				}

				// With a reference at the beginning, the reference tour is started as a thread
				// before anything else, and RunDialogStatus(true) follows.
				if (aSettings.ReferenceMove == Macro.Reference.AtBeginning) {
					ReferenceTour aReferenceTour = new ReferenceTour(myParent);

					if (!aReferenceTour.StartAsThread(myParent, true, aSettings.SpeedReference, false)) {
						return true;
					}

					myParent.RunDialogStatus(true);
				}

				// SetMacroZero returns true whenever the macro carries a zero. Such a macro only
				// changes the zero position, redraws and sends 1001; no job is started, so its
				// steps are not run.
				if (SetMacroZero(aSettings)) {

					myDocument.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
					SendEvent(1001);

				} else {

					myMove = GetBegin();

					// Placeholder coordinates in the macro steps take the current position before
					// the steps are appended after the start step.
					AdjustList(aSettings.StepList, (Step)myMove.List[0]);

					myMove.List.AddRange(aSettings.StepList);

					Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				}

			} else {
				myParent.ShowOK("cncGraF_54", 54, System.Windows.Forms.MessageBoxIcon.Hand);
				SendEvent(1003);
			}

			return true;

		}

		/// <summary>
		/// The value -1.0E30f marks an axis the macro leaves unchanged. A step (-1e30, 50, -1e30,
		/// -1e30) with start (10, 20, 30, 0) becomes (10, 50, 30, 0). The macro's own step objects
		/// are modified in place.
		/// </summary>
		private void AdjustList(System.Collections.ArrayList aStepList, Step aStartPosition) {

			foreach (Step aStep in aStepList) {
				if (aStep.X == -1.0E30f) {
					aStep.X = aStartPosition.X;
				}
				if (aStep.Y == -1.0E30f) {
					aStep.Y = aStartPosition.Y;
				}
				if (aStep.Z == -1.0E30f) {
					aStep.Z = aStartPosition.Z;
				}
				if (aStep.A == -1.0E30f) {
					aStep.A = aStartPosition.A;
				}
			}

		}

		/// <summary>
		/// GetUsedIndex(3) selects the position entry to change. MoveZero adds the macro zero to
		/// it, for example X 100 + 5 = 105; otherwise the macro zero replaces it. The method
		/// returns true even when no index is found.
		/// </summary>
		private bool SetMacroZero(Settings.Macro aMacro) {

			if(aMacro.MacroZero != null) {

				int aIndex = myDocument.CncEditor.Edit.Positions.GetUsedIndex(3);

				if (aIndex >= 0) {
					if(aMacro.MacroZero.MoveZero) {
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).X += aMacro.MacroZero.Zero.X;
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).Y += aMacro.MacroZero.Zero.Y;
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).Z += aMacro.MacroZero.Zero.Z;
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).A += aMacro.MacroZero.Zero.A;
					} else {
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).X = aMacro.MacroZero.Zero.X;
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).Y = aMacro.MacroZero.Zero.Y;
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).Z = aMacro.MacroZero.Zero.Z;
						((De.Selmerex.Utility.CNC.Position)myDocument.CncEditor.Settings.PositionList[aIndex]).A = aMacro.MacroZero.Zero.A;
					}
				}
				return true;
			}
			return false;

		}

		/// <summary>
		/// Takes a ready-made list and starts it only if CheckArea accepts it; the message then
		/// names no tour.
		/// </summary>
		public void Move(StepList aMove) {

			myMove = aMove;

			if (CheckArea("")) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
			}

		}

		/// <summary>
		/// Returns true when the list may run. The first step outside the axis range shows message
		/// 62 and ends the check, with the offending axis letters gathered in aString (for example
		/// "XZ") and a detail text for each axis.
		/// </summary>
		private bool CheckArea(string aName) {

			string aString;
			string aAreaString;

			if (myMove.List.Count > 0) {
				foreach (Step aStep in myMove.List) {
					// The upper limit allows 0.1 above the axis length, so with a length of 400, X
					// = 400.05 passes and 400.2 fails. The lower check rounds to two decimals, so
					// -0.004 becomes 0.00 and passes, while -0.006 becomes -0.01 and fails.
					if (aStep.X - myParent.Document.Settings.Editor.AxisLength.X > 0.1f || (Math.Round(aStep.X, 2) < 0)
						|| aStep.Y - myParent.Document.Settings.Editor.AxisLength.Y > 0.1f || (Math.Round(aStep.Y, 2) < 0)
						|| aStep.Z - myParent.Document.Settings.Editor.AxisLength.Z > 0.1f || (Math.Round(aStep.Z, 2) < 0)) {

						aString = "";
						aAreaString = "";

						if (aStep.X - myParent.Document.Settings.Editor.AxisLength.X > 0.1f || (Math.Round(aStep.X, 2) < 0)) {
							aString += "X";
							aAreaString += StringInsert.Get
							(
								myParent.Document.GetResourceString("cncGraF_163"),
								new string[]
									{
										" X= " + aStep.X.ToString(),
										" X= " + myParent.Document.Settings.Editor.AxisLength.X.ToString() + ". "
									}
							);
						}
						if (aStep.Y - myParent.Document.Settings.Editor.AxisLength.Y > 0.1f || (Math.Round(aStep.Y, 2) < 0)) {
							aString += "Y";
							aAreaString += StringInsert.Get
							(
								myParent.Document.GetResourceString("cncGraF_163"),
								new string[]
									{
										" Y= " + aStep.Y.ToString(),
										" Y= " + myParent.Document.Settings.Editor.AxisLength.Y.ToString() + ". "
									}
							);
						}
						if (aStep.Z - myParent.Document.Settings.Editor.AxisLength.Z > 0.1f || (Math.Round(aStep.Z, 2) < 0)) {
							aString += "Z";
							aAreaString += StringInsert.Get
							(
								myParent.Document.GetResourceString("cncGraF_163"),
								new string[]
									{
										" Z= " + aStep.Z.ToString(),
										" Z= " + myParent.Document.Settings.Editor.AxisLength.Z.ToString() + ". "
									}
							);
						}

						// When drawing position checking is off, the message is still shown but
						// true is returned, so the tour starts anyway.
						if (!myDocument.Settings.Check.DrawingPosition) {
							myParent.ShowOKWithExtraText("cncGraF_62", 62, new string[] { aName, aString }, aAreaString, MessageBoxIcon.Asterisk, true);
							return true;
						}

						// Returning false here makes the callers skip Start.
						myParent.ShowOKWithExtraText("cncGraF_62", 62, new string[] { aName, aString }, aAreaString, MessageBoxIcon.Asterisk, myDocument.Settings.ExternStartSignals.DisableMessageBoxes);
						return false;

					}					

				}
			}
			
			// An empty list or one fully within range passes.
			return true;
		}

		/// <summary>
		/// Builds the full zero tour into myMove and checks it without starting, so myMove is
		/// overwritten.
		/// </summary>
		public bool CheckZeroPointArea() {
			myMove = CreateZero(true, true, true, true, true, false);

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_178"))) {
				return true;
			}
			return false;

		}

		public void MoveToZeroAfterToolLengthMeasuring(bool aSwitchOff, PointD4D aXYZA) {

			myMove = CreateMoveToZeroAfterToolLengthMeasuring(aSwitchOff, aXYZA);

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Lifts Z only when it is below the target, where the target is the higher of aXYZA.Z +
		/// Hill and the measure Z plus tool length. Example: aXYZA.Z 20, Hill 5 and measure Z 15
		/// give 25. X, Y and A then go to aXYZA; Z is not lowered afterwards.
		/// </summary>
		private StepList CreateMoveToZeroAfterToolLengthMeasuring(bool aSwitchOff, PointD4D aXYZA) {

			Position aStartPosition = new Position(3, aXYZA);

			StepList aMove = GetBegin();

			Position aMeasure = myDocument.CncEditor.Edit.Positions.GetMeasure();

			aMeasure.Z += myDocument.Settings.Location.ToolLength;

			if(aXYZA.Z + mySettings.HeightSensor.Hill > aMeasure.Z) {
				if (aXYZA.Z + mySettings.HeightSensor.Hill > myDocument.CoordinateAdmin.GetAbsolutZ()) {
					aMove.AddZ(aXYZA.Z + mySettings.HeightSensor.Hill, mySettings.AxisZ.MaximumSpeed);
				}
			} else if (aMeasure.Z > myDocument.CoordinateAdmin.GetAbsolutZ()) {
				aMove.AddZ(aMeasure.Z, mySettings.AxisZ.MaximumSpeed);
			}

			if (aSwitchOff) {
				aMove.AddSwitchByte(0);
			}

			myLocationAxis.SetAxis(aMove, aStartPosition, true, true, true, myDocument.Settings.Location.ZeroMove);

			return aMove;

		}

		/// <summary>Tour to the 'zero position'</summary>
		public bool MoveZero(bool aSwitchOff, bool aZ) {

			// Here aZ alone decides the final Z descent; the ZeroMoveInZ setting is not consulted.
			myMove = CreateZero(true, true, aZ, true, aSwitchOff, false);

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_178"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;
		}

		public bool MoveZeroWithZAndHill(bool aSwitchOff) {

			// Always descends at the end, but only to the zero Z plus Hill.
			myMove = CreateZero(true, true, true, true, aSwitchOff, true);

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_178"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;
		}

		public bool MoveZero(bool aSwitchOff) {
			
			// The ZeroMoveInZ setting decides whether the tour ends by lowering Z to the zero Z.
			if(myDocument.Settings.Location.ZeroMoveInZ) {
				myMove = CreateZero(true, true, true, true, aSwitchOff, false);
			}else{
				myMove = CreateZero(true, true, false, true, aSwitchOff, false);
			}

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_178"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;
		}

		/// <summary>
		/// The tour ends at the zero Z plus Hill when ZeroMoveInZ is set. With height correction
		/// and scan data present, the steps are corrected before CheckArea, so the corrected
		/// heights are what gets checked.
		/// </summary>
		public bool MoveZeroWithScanCorrection(bool aSwitchOff) {

			myMove = CreateZero(true, true, myDocument.Settings.Location.ZeroMoveInZ, true, aSwitchOff, true);

			if (myDocument.Settings.HeightCorrection) {
				if (myDocument.ScanData != null) {

					Position aPosition = myParent.Document.CncEditor.Edit.Positions.GetZero();

					// For centred material, the reference moves to the material corner: zero (200,
					// 150) and size 100 x 80 give (150, 110).
					if (myParent.Document.Settings.Editor.Material.Centre) {
						aPosition.X -= myParent.Document.Settings.Editor.Material.Size.X / 2;
						aPosition.Y -= myParent.Document.Settings.Editor.Material.Size.Y / 2;
					}

					ScanCorrection aScanCorrection = new ScanCorrection(myDocument.ScanData, new PointF((float)aPosition.X, (float)aPosition.Y));

					aScanCorrection.Correction(myMove.List);
				}

			}

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_178"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;

		}

		public bool MoveZero(bool aX, bool aY, bool aZ, bool aA, bool aSwitchOff) {

			// A true aZ only counts when ZeroMoveInZ is also set.
			if (myDocument.Settings.Location.ZeroMoveInZ && aZ != false) {
				myMove = CreateZero(aX, aY, true, aA, aSwitchOff, false);
			}
			else {
				myMove = CreateZero(aX, aY, false, aA, aSwitchOff, false);
			}

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_178"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Order of the tour: optional Z2 lift, lift Z (and A with Z2) to the zero plus Hill,
		/// optional switch-off, X/Y/A travel, optional final Z. Example: zero Z 20, Hill 5, current
		/// Z 10 go up to 25, travel, then down to 20 (or 25 with aZHill).
		/// </summary>
		private StepList CreateZero(bool aX, bool aY, bool aZ, bool aA, bool aSwitchOff, bool aZHill) {

			// Without a stored zero, X, Y and A are 0 and Z is the editor axis length.
			Position aStartPosition = new Position(3, 0.0f, 0.0f, myDocument.CncEditor.Settings.AxisLength.Z, 0.0f);

			if (myDocument.CncEditor.Edit.Positions.IsZeroUsed()) {
				aStartPosition = myDocument.CncEditor.Edit.Positions.GetZero();
			}

			StepList aMove = GetBegin();

			// With OnZ2toZ, an extra Z move to the full axis length carrying control byte
			// BIT00|BIT03 comes first.
			if(mySettings.Z2.OnZ2toZ){
				aMove.AddZ((float)myParent.Document.Settings.SMC.AxisZ.AxisLength, mySettings.AxisZ.MaximumSpeed, (byte)(ControlByte.BIT00 | ControlByte.BIT03));
			}


			if (myDocument.CoordinateAdmin.GetAbsolutZ() < aStartPosition.Z + mySettings.HeightSensor.Hill) {
				aMove.AddZ(aStartPosition.Z + mySettings.HeightSensor.Hill, mySettings.AxisZ.MaximumSpeed);
			}

			// With Z2 on, A is lifted by the same rule as Z and at the Z axis speed.
			if (mySettings.Z2.On && myDocument.CoordinateAdmin.GetAbsolutA() < aStartPosition.A + mySettings.HeightSensor.Hill) {
				aMove.AddA(aStartPosition.A + mySettings.HeightSensor.Hill, mySettings.AxisZ.MaximumSpeed);
			}

			if (aSwitchOff) {
				aMove.AddSwitchByte(0);
			}

			// With Z2 on, SetAxis is told not to move A, so only the lift above changes A.
			if (mySettings.Z2.On) {
				myLocationAxis.SetAxis(aMove, aStartPosition, aX, aY, false, myDocument.Settings.Location.ZeroMove);
			} else {
				myLocationAxis.SetAxis(aMove, aStartPosition, aX, aY, aA, myDocument.Settings.Location.ZeroMove);
			}

			if (aZ) {
				// Let the Z position at the end of the tour!
				if(aZHill) {
					aMove.AddZ(aStartPosition.Z + mySettings.HeightSensor.Hill, mySettings.AxisZ.MaximumSpeed);
				} else {
					aMove.AddZ(aStartPosition.Z, mySettings.AxisZ.MaximumSpeed);
				}
			}

			return aMove;

		}

		/// <summary>
		/// Lifts to the editor Z length minus 1, then moves so that the height sensor, not the
		/// spindle, sits over the zero XY.
		/// </summary>
		public void MoveScanZero() {

			Position aStartPosition = new Position(3, 0.0f, 0.0f, myDocument.CncEditor.Settings.AxisLength.Z, 0.0f);

			if (myDocument.CncEditor.Edit.Positions.IsZeroUsed()) {
				aStartPosition = myDocument.CncEditor.Edit.Positions.GetZero();
			}

			myMove = GetBegin();

			myMove.AddZ(myDocument.Settings.Editor.AxisLength.Z - 1, mySettings.AxisZ.MaximumSpeed);

			// Example: zero X 5 and sensor offset -10 give -5, so message 65 is shown, 1003 is
			// sent and nothing starts.
			if (aStartPosition.X + mySettings.HeightSensor.SensorOffsetX < 0 || aStartPosition.Y + mySettings.HeightSensor.SensorOffsetY < 0) {
				myParent.ShowOK("cncGraF_65", 65, System.Windows.Forms.MessageBoxIcon.Hand);
				SendEvent(1003);
				return;
			}

			myMove.AddXY(aStartPosition.X + mySettings.HeightSensor.SensorOffsetX, aStartPosition.Y + mySettings.HeightSensor.SensorOffsetY, mySettings.MaximumSpeedXY);

			if (CheckArea("")) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
			}

		}

		public bool MovePark(bool aX, bool aY, bool aZ, bool aA, bool aSwitchOff) {

			myMove = CreatePark(aX, aY, aZ, aA, aSwitchOff);

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_179"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;

		}

		/// <summary>
		/// When no park position is stored, the list only gets the park output signal, if one is
		/// configured.
		/// </summary>
		private StepList CreatePark(bool aX, bool aY, bool aZ, bool aA, bool aSwitchOff) {

			StepList aMove = GetBegin();

			if (myDocument.CncEditor.Edit.Positions.IsParkUsed()) {

				Position aStartPosition = myDocument.CncEditor.Edit.Positions.GetPark();

				// When Z is below the park Z, Z rises first and the other axes move afterwards.
				if(myDocument.CoordinateAdmin.GetAbsolutZ() < aStartPosition.Z) {

					if (myDocument.CncEditor.Edit.Positions.IsZeroUsed()) {
						// When the zero Z lies between the current and park heights and a
						// switch-off is wanted, Z stops at the zero Z to clear the outputs.
						// Current Z 10, zero Z 30 and park Z 50 give Z 30, switch off, then Z 50.
						if (myDocument.CncEditor.Edit.Positions.GetZero().Z < aStartPosition.Z && myDocument.CncEditor.Edit.Positions.GetZero().Z > myDocument.CoordinateAdmin.GetAbsolutZ()) {
							if (aSwitchOff) {
								aMove.AddZ(myDocument.CncEditor.Edit.Positions.GetZero().Z, mySettings.AxisZ.MaximumSpeed);
								aMove.AddSwitchByte(0);
								aMove.AddZ(aStartPosition.Z, mySettings.AxisZ.MaximumSpeed);
							} else {
								aMove.AddZ(aStartPosition.Z, mySettings.AxisZ.MaximumSpeed);
							}

						} else {

							aMove.AddZ(aStartPosition.Z, mySettings.AxisZ.MaximumSpeed);
							if(aSwitchOff) {
								aMove.AddSwitchByte(0);
							}
						
						}
					} else {

						aMove.AddZ(aStartPosition.Z, mySettings.AxisZ.MaximumSpeed);
						if(aSwitchOff) {
							aMove.AddSwitchByte(0);
						}

					}

					if(mySettings.Z2.On && myDocument.CoordinateAdmin.GetAbsolutA() < aStartPosition.A) {
						aMove.AddA(aStartPosition.A, mySettings.AxisZ.MaximumSpeed);
					}

					myLocationAxis.SetAxis(aMove, aStartPosition, aX, aY, aA, myDocument.Settings.Location.ParkMove);
				
				} else {

					// Z is already at or above the park Z: outputs are cleared and X/Y/A travel
					// first, and Z comes down only when aZ is true. In the lifting branch, Z
					// always ends at the park Z.
					if (aSwitchOff) {
						aMove.AddSwitchByte(0);
					}

					if (mySettings.Z2.On && myDocument.CoordinateAdmin.GetAbsolutA() < aStartPosition.A) {
						aMove.AddA(aStartPosition.A, mySettings.AxisZ.MaximumSpeed);
					}
					
					myLocationAxis.SetAxis(aMove, aStartPosition, aX, aY, aA, myDocument.Settings.Location.ParkMove);
					
					if (aZ == true) {
						aMove.AddZ(aStartPosition.Z, mySettings.AxisZ.MaximumSpeed);
					}

				}

			}

			// A configured park output on pins 1 to 4 goes into the first switch byte and one on
			// pins 5 to 8 into the second; other pins add nothing.
			OutputSignal aOutputSignals = mySettings.OutputSignals.Get(OutputSignal.OutputType.Park);

			if (aOutputSignals != null && aOutputSignals.ON) {

				if (aOutputSignals.Pin > 0 && aOutputSignals.Pin < 5 ) {

					aMove.AddSwitchByte(mySettings.OutputSignals.GetRelay(aOutputSignals));

				}
				if (aOutputSignals.Pin > 4 && aOutputSignals.Pin < 9) {
					aMove.AddSwitch2Byte(mySettings.OutputSignals.GetRelay(aOutputSignals));
				}

			}

			return aMove;

		}

		/// <summary>Tour to the 'measure'</summary>
		public bool MoveMeasure(bool aX, bool aY, bool aA, bool aMonitoring, bool aCheckRelay, bool aSpindleWaitTime) {

			// With the spindle relay check enabled, a relay input that is not on shows message 170
			// and nothing is built.
			if(aCheckRelay) {
				if (myParent.Document.Settings.AutoToolChange.RelaySpindleCheckOn){

					Basics.Switch aSwitch = new Basics.Switch(myDocument.Connector);

					if (!aSwitch.IsOn((int)myParent.Document.Settings.AutoToolChange.RelaySpindelCheck, myParent.Document.Settings.AutoToolChange.RelaySpindelCheckInvert)) {
						myParent.ShowOK("cncGraF_170", 170, System.Windows.Forms.MessageBoxIcon.Hand);
						return false;
					}

				}
			}

			// The caller's aA is overwritten here, so only the IgnoreAWhenMeasuringMove setting
			// decides whether A moves.
			aA = !myDocument.Settings.Location.IgnoreAWhenMeasuringMove;

			myMove = CreateMeasure(aX, aY, aA, aSpindleWaitTime);

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_180"))) {
				// Passing false for aMonitoring makes the job ignore monitoring; the measure area
				// is excepted.
				Start(!aMonitoring, RestrictedAreaExcept.RESTRICTED_MEASURE, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;

		}

		/// <summary>Tour to the 'measure'</summary>
		public bool MoveMeasureForSetNewZeroPoint(bool aSpindleWaitTime) {

			myMove = CreateMeasure(aSpindleWaitTime);

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_180"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
				return true;
			}

			return false;

		}

		private StepList CreateMeasure(bool aX, bool aY, bool aA, bool aSpindleWaitTime) {

			// The list starts from the absolute position instead of GetBegin. Without a stored
			// measure position it is returned with no added moves.
			StepList aMove = new StepList(myDocument.CoordinateAdmin.AbsolutGlobPosition, myDocument.Settings.SMC);

			if (myDocument.CncEditor.Edit.Positions.IsMeasureUsed()) {

				Position aMeasure = myDocument.CncEditor.Edit.Positions.GetMeasure();

				aMeasure.Z += myDocument.Settings.Location.ToolLength;

				aMove.AddSwitchByte(0);

				if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently && myParent.Document.Settings.Measure.FreePuffPermanently) {
					switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
						case 3: {
							aMove.AddSwitchByte(8);

							break;
						}
						case 4: {
							aMove.AddSwitchByte(16);

							break;
						}
					}
				}

				// Lift rule: if MoveToAxisLength is set, Z goes to the full length. Otherwise Z
				// goes to the measure Z when below it, else up by SecurityZHeight when that fits,
				// else to the length minus 1. Length 100 and security 10: Z 80 goes to 90, Z 95
				// goes to 99.
				if(myParent.Document.Settings.Location.MoveToAxisLength) {

					aMove.AddZ((float)myDocument.Settings.SMC.AxisZ.AxisLength, mySettings.AxisZ.MaximumSpeed);
				
				} else {

					if (myDocument.CoordinateAdmin.GetAbsolutZ() < aMeasure.Z) {
						aMove.AddZ(aMeasure.Z, mySettings.AxisZ.MaximumSpeed);
					}
					else if (myDocument.CoordinateAdmin.GetAbsolutZ() + myDocument.Settings.Measure.SecurityZHeight < myDocument.Settings.SMC.AxisZ.AxisLength) {
						aMove.AddZ(myDocument.CoordinateAdmin.GetAbsolutZ() + myDocument.Settings.Measure.SecurityZHeight, mySettings.AxisZ.MaximumSpeed);
					}
					else {
						aMove.AddZ((float)(myDocument.Settings.SMC.AxisZ.AxisLength - 1), mySettings.AxisZ.MaximumSpeed);
					}

				}

				// With Z2 on, A follows the same rule, bounded by the Z axis length.
				if (mySettings.Z2.On) {
					if (myDocument.CoordinateAdmin.GetAbsolutA() < aMeasure.A) {
						aMove.AddA(aMeasure.A, mySettings.AxisZ.MaximumSpeed);
					}
					else if (myDocument.CoordinateAdmin.GetAbsolutA() + myDocument.Settings.Measure.SecurityZHeight < myDocument.Settings.SMC.AxisZ.AxisLength) {
						aMove.AddA(myDocument.CoordinateAdmin.GetAbsolutA() + myDocument.Settings.Measure.SecurityZHeight, mySettings.AxisZ.MaximumSpeed);
					}
					else {
						aMove.AddA((float)(myDocument.Settings.SMC.AxisZ.AxisLength - 1), mySettings.AxisZ.MaximumSpeed);
					}
				}

				// Scan-up offset travel works as in the auto tool tours: a single non-zero
				// component moves that axis first, then the move at 1179 reaches the measure point
				// plus the offset.
				if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.X != 0 && myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y == 0) {
					aMove.AddXY(aMeasure.X + myDocument.Settings.AutoToolChange.MoveAfterScanUP.X, myDocument.CoordinateAdmin.GetAbsolutY(), mySettings.MaximumSpeedXY);
				}

				if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y != 0 && myDocument.Settings.AutoToolChange.MoveAfterScanUP.X == 0) {
					aMove.AddXY(myDocument.CoordinateAdmin.GetAbsolutX(), aMeasure.Y + myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y, mySettings.MaximumSpeedXY);
				}

				if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.X != 0 || myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y != 0) {
					aMove.AddXY(aMeasure.X + myDocument.Settings.AutoToolChange.MoveAfterScanUP.X, aMeasure.Y + myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y, mySettings.MaximumSpeedXY);
				}

				if(myDocument.Settings.AutoToolChange.SpindleWaitTime > 0) {
					if (aSpindleWaitTime) {
						aMove.AddWait(myDocument.Settings.AutoToolChange.SpindleWaitTime);
					}
				}

				// X/Y/A travel to the measure position comes after the lift and the optional wait,
				// and the descent to the measure Z is the final step.
				myLocationAxis.SetAxis(aMove, aMeasure, aX, aY, aA, myDocument.Settings.Location.MeasuringMove);

				aMove.AddZ(aMeasure.Z, mySettings.AxisZ.MaximumSpeed);

			}

			return aMove;

		}

		/// <summary>
		/// Differs from the four-argument version in three ways. MoveToAxisLength lifts to the
		/// length minus 1. The fallback lift uses Hill and happens only when Hill is positive and
		/// the result stays below the axis length. X and Y always move.
		/// </summary>
		private StepList CreateMeasure(bool aSpindleWaitTime) {

			StepList aMove = new StepList(myDocument.CoordinateAdmin.AbsolutGlobPosition, myDocument.Settings.SMC);

			if (myDocument.CncEditor.Edit.Positions.IsMeasureUsed()) {

				Position aMeasure = myDocument.CncEditor.Edit.Positions.GetMeasure();

				aMeasure.Z += myDocument.Settings.Location.ToolLength;

				aMove.AddSwitchByte(0);

				if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently && myParent.Document.Settings.Measure.FreePuffPermanently) {
					switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
						case 3: {
							aMove.AddSwitchByte(8);

							break;
						}
						case 4: {
							aMove.AddSwitchByte(16);

							break;
						}
					}
				}

				if (myParent.Document.Settings.Location.MoveToAxisLength) {

					aMove.AddZ((float)(myDocument.Settings.SMC.AxisZ.AxisLength - 1), mySettings.AxisZ.MaximumSpeed);

				}
				else {

					if (myDocument.CoordinateAdmin.GetAbsolutZ() < aMeasure.Z) {
						aMove.AddZ(aMeasure.Z, mySettings.AxisZ.MaximumSpeed);
					}
					else if (mySettings.HeightSensor.Hill > 0 && myDocument.CoordinateAdmin.GetAbsolutZ() + mySettings.HeightSensor.Hill < mySettings.AxisZ.AxisLength) {
						aMove.AddZ((float)(myDocument.CoordinateAdmin.GetAbsolutZ() + mySettings.HeightSensor.Hill), mySettings.AxisZ.MaximumSpeed);
					}

				}

				if (mySettings.Z2.On) {
					if (myDocument.CoordinateAdmin.GetAbsolutA() < aMeasure.A) {
						aMove.AddA(aMeasure.A, mySettings.AxisZ.MaximumSpeed);
					}
					else if (mySettings.HeightSensor.Hill > 0 && myDocument.CoordinateAdmin.GetAbsolutA() + mySettings.HeightSensor.Hill < mySettings.AxisA.AxisLength) {
						aMove.AddA((float)(myDocument.CoordinateAdmin.GetAbsolutA() + mySettings.HeightSensor.Hill), mySettings.AxisZ.MaximumSpeed);
					}
				}

				if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.X != 0 && myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y == 0) {
					aMove.AddXY(aMeasure.X + myDocument.Settings.AutoToolChange.MoveAfterScanUP.X, myDocument.CoordinateAdmin.GetAbsolutY(), mySettings.MaximumSpeedXY);
				}

				if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y != 0 && myDocument.Settings.AutoToolChange.MoveAfterScanUP.X == 0) {
					aMove.AddXY(myDocument.CoordinateAdmin.GetAbsolutX(), aMeasure.Y + myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y, mySettings.MaximumSpeedXY);
				}

				if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.X != 0 || myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y != 0) {
					aMove.AddXY(aMeasure.X + myDocument.Settings.AutoToolChange.MoveAfterScanUP.X, aMeasure.Y + myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y, mySettings.MaximumSpeedXY);
				}

				if (myDocument.Settings.AutoToolChange.SpindleWaitTime > 0) {
					if(aSpindleWaitTime) {
						aMove.AddWait(myDocument.Settings.AutoToolChange.SpindleWaitTime);
					}
				}

				myLocationAxis.SetAxis(aMove, aMeasure, true, true, !myDocument.Settings.Location.IgnoreAWhenMeasuringMove, myDocument.Settings.Location.MeasuringMove);

				aMove.AddZ(aMeasure.Z, mySettings.AxisZ.MaximumSpeed);

			}

			return aMove;

		}

		/// <summary>
		/// Relative commutes add the offset to the current position. A move that changes only Z
		/// uses SpeedZ and one that changes only A uses SpeedA; any other move uses SpeedXY. Start
		/// (10, 20, 5, 0) to (10, 20, 30, 0) takes SpeedZ, while (15, 20, 30, 0) takes SpeedXY. The
		/// comparisons use exact equality.
		/// </summary>
		public void MoveTo(Commute aCommute) {

			double aX = aCommute.Position.X;
			double aY = aCommute.Position.Y;
			double aZ = aCommute.Position.Z;
			double aA = aCommute.Position.A;

			if(aCommute.Relative) {
				aX = myDocument.CoordinateAdmin.GetAbsolutX() + aCommute.Position.X;
				aY = myDocument.CoordinateAdmin.GetAbsolutY() + aCommute.Position.Y;
				aZ = myDocument.CoordinateAdmin.GetAbsolutZ() + aCommute.Position.Z;
				aA = myDocument.CoordinateAdmin.GetAbsolutA() + aCommute.Position.A;
			}

			myMove = GetBegin();

			if ( ((Step)myMove.List[0]).X == aX && ((Step)myMove.List[0]).Y == aY && ((Step)myMove.List[0]).A == aA && ((Step)myMove.List[0]).Z != aZ ) {
				myMove.AddXYZA(aX, aY, aZ, aA, aCommute.SpeedZ);
			} else if (((Step)myMove.List[0]).X == aX && ((Step)myMove.List[0]).Y == aY && ((Step)myMove.List[0]).A != aA && ((Step)myMove.List[0]).Z == aZ) {
				myMove.AddXYZA(aX, aY, aZ, aA, aCommute.SpeedA);
			} else {
				myMove.AddXYZA(aX, aY, aZ, aA, aCommute.SpeedXY);
			}

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Appends 200 pairs of target and previous position, so 400 moves follow the start step.
		/// Speed is chosen as in MoveTo. When the job ends with 1001, Finish calls this method
		/// again, so the back-and-forth continues until some other status ends it.
		/// </summary>
		public void Commute(Commute aCommute) {

			myCommute = aCommute;
			myIsCommute = true;

			double aX = aCommute.Position.X;
			double aY = aCommute.Position.Y;
			double aZ = aCommute.Position.Z;
			double aA = aCommute.Position.A;

			if (aCommute.Relative) {
				aX = myDocument.CoordinateAdmin.GetAbsolutX() + aCommute.Position.X;
				aY = myDocument.CoordinateAdmin.GetAbsolutY() + aCommute.Position.Y;
				aZ = myDocument.CoordinateAdmin.GetAbsolutZ() + aCommute.Position.Z;
				aA = myDocument.CoordinateAdmin.GetAbsolutA() + aCommute.Position.A;
			}

			// The previous position is read before GetBegin and is the point each pair returns to.
			double aOldX = myDocument.CoordinateAdmin.GetAbsolutX();
			double aOldY = myDocument.CoordinateAdmin.GetAbsolutY();
			double aOldZ = myDocument.CoordinateAdmin.GetAbsolutZ();
			double aOldA = myDocument.CoordinateAdmin.GetAbsolutA();

			myMove = GetBegin();

			if (((Step)myMove.List[0]).X == aX && ((Step)myMove.List[0]).Y == aY && ((Step)myMove.List[0]).A == aA && ((Step)myMove.List[0]).Z != aZ) {
				for (int i = 0; i < 200; i++) {
					myMove.AddXYZA(aX, aY, aZ, aA, aCommute.SpeedZ);
					myMove.AddXYZA(aOldX, aOldY, aOldZ, aOldA, aCommute.SpeedZ);
				}
			} else if (((Step)myMove.List[0]).X == aX && ((Step)myMove.List[0]).Y == aY && ((Step)myMove.List[0]).A != aA && ((Step)myMove.List[0]).Z == aZ) {
				for (int i = 0; i < 200; i++) {
					myMove.AddXYZA(aX, aY, aZ, aA, aCommute.SpeedA);
					myMove.AddXYZA(aOldX, aOldY, aOldZ, aOldA, aCommute.SpeedA);
				}
			} else {
				for (int i = 0; i < 200; i++) {
					myMove.AddXYZA(aX, aY, aZ, aA, aCommute.SpeedXY);
					myMove.AddXYZA(aOldX, aOldY, aOldZ, aOldA, aCommute.SpeedXY);
				}
			}

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		public void MoveHill(bool aSwitchOff) {

			myMove = CreateHill(null, aSwitchOff);

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Sends only a switch-off byte from the absolute position, with no area excepted.
		/// </summary>
		public void ResetSwitches() {

			myMove = new StepList(myDocument.CoordinateAdmin.AbsolutGlobPosition, myDocument.Settings.SMC);
			myMove.AddSwitchByte(0);

			Start(false, RestrictedAreaExcept.NONE, false, AAxisUnit.UNIT_DEGREE);
		}

		public void MoveHill(ZeroZ aZeroZ, bool aSwitchOff) {

			myMove = CreateHill(aZeroZ, aSwitchOff);

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Z comes from the zero position, or from aZeroZ when one is given. Example with zero Z 20
		/// and Hill 5: at Z 10, Z rises to 25. At Z 30, the list is replaced by GetBegin plus a
		/// switch-off, even when aSwitchOff is false.
		/// </summary>
		private StepList CreateHill(ZeroZ aZeroZ, bool aSwitchOff) {

			StepList aMove = new StepList(myDocument.CoordinateAdmin.AbsolutGlobPosition, myDocument.Settings.SMC);

			Position aStartPosition = myDocument.CncEditor.Edit.Positions.GetZero();

			if (myDocument.CncEditor.Edit.Positions.IsZeroUsed()) {
				aStartPosition = myDocument.CncEditor.Edit.Positions.GetZero();
			}

			if (aZeroZ != null) {
				aStartPosition.Z = aZeroZ.GetZeroZ();
			}

			if (aSwitchOff) {
				aMove.AddSwitchByte(0);
			}

			if (myDocument.CoordinateAdmin.AbsolutGlobPosition.GetMMZ(mySettings) < aStartPosition.Z + mySettings.HeightSensor.Hill) {
				aMove.AddZ(aStartPosition.Z + mySettings.HeightSensor.Hill, mySettings.AxisZ.MaximumSpeed);
			} else {
				aMove = GetBegin();
				aMove.AddSwitchByte(0);
			}

			return aMove;

		}

		public void MoveUpZ2(float aZ2Up) {

			myMove = CreateUpZ2(aZ2Up);

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Raises A by aZ2Up, capped at the Z axis length: length 100, A 95 and aZ2Up 10 give 100.
		/// </summary>
		private StepList CreateUpZ2(float aZ2Up) {

			StepList aMove = GetBegin();

			if (myDocument.CoordinateAdmin.AbsolutGlobPosition.GetMMA(mySettings) + aZ2Up > myDocument.Settings.SMC.AxisZ.AxisLength) {
				aMove.AddA((float)myDocument.Settings.SMC.AxisZ.AxisLength, mySettings.AxisZ.MaximumSpeed);
			} else {
				aMove.AddA(myDocument.CoordinateAdmin.AbsolutGlobPosition.GetMMA(mySettings) + aZ2Up, mySettings.AxisZ.MaximumSpeed);
			}

			return aMove;

		}

		public void MoveUp(float aZUp) {

			myMove = CreateUp(aZUp);

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Raises Z by aZUp, capped at the axis length minus 1: length 100, Z 95 and aZUp 10 give
		/// 99.
		/// </summary>
		private StepList CreateUp(float aZUp) {

			StepList aMove = GetBegin();

			if (myDocument.CoordinateAdmin.AbsolutGlobPosition.GetMMZ(mySettings) + aZUp > myDocument.Settings.SMC.AxisZ.AxisLength) {
				aMove.AddZ(myDocument.Settings.SMC.AxisZ.AxisLength - 1, mySettings.AxisZ.MaximumSpeed);
			} else {
				aMove.AddZ(myDocument.CoordinateAdmin.AbsolutGlobPosition.GetMMZ(mySettings) + aZUp, mySettings.AxisZ.MaximumSpeed);
			}

			return aMove;

		}

		/// <summary>
		/// Builds the lift after tool measuring. When the setting asks for it and the auto tool is
		/// off, a move out of the restricted area at the current position is appended. Z heights
		/// are then clamped, the list is checked, and it runs with the measure area excepted.
		/// </summary>
		public void MoveUpAfterToolLength(bool aAfterMeasureMoveToZeroPoint) {

			myMove = CreateUpAfterScan(aAfterMeasureMoveToZeroPoint);

			Monitoring aMonitoring = new Monitoring(myDocument.Settings.SMC);

			// The area is looked up at the current position, before the tour moves anywhere.
			RestrictedArea aRestrictedArea = aMonitoring.InRestrictedArea(myDocument.CoordinateAdmin.AbsolutGlobPosition);

			if(myDocument.Settings.Measure.AfterMeasureMoveFromRestrictedArea) {
				if(!myDocument.Settings.Editor.AutoTool.On) {
					if (aRestrictedArea != null && myMove.List.Count > 0) {
						SetMoveFromRestrictedArea(myMove, aRestrictedArea);
					}
				}
			}

			CheckZHeight(myMove);

			if (CheckArea(myParent.Document.GetResourceString("cncGraF_181"))) {
				Start(false, RestrictedAreaExcept.RESTRICTED_MEASURE, false, AAxisUnit.UNIT_DEGREE);
			}

		}

		/// <summary>
		/// Clears myMovePUTooHigh, then lowers the first step found above the axis length minus 1
		/// to that value and flags it. The check stops at that step.
		/// </summary>
		private void CheckZHeight(StepList aList) {

			myMovePUTooHigh = false;

			for (int i = 0; i < aList.List.Count; i++) {
				if(((Step)aList.List[i]).Z > mySettings.AxisZ.AxisLength-1) {
					((Step)aList.List[i]).Z = mySettings.AxisZ.AxisLength - 1;
					myMovePUTooHigh = true;
					return;
				}
			}
		}

		/// <summary>
		/// Appends a copy of the last step. For each axis it takes the area edge nearer the table
		/// centre, then one unit further toward the centre. Table 400 x 300 has centre (200, 150);
		/// area X 0 to 50 gives distances 200 and 150, so X 50, then X 51. Z stays as in the last
		/// step.
		/// </summary>
		private void SetMoveFromRestrictedArea(StepList aList, RestrictedArea aRestrictedArea) {

			Step aEndPosition = (Step)((Step)aList.List[aList.List.Count - 1]).Clone();
			aEndPosition.Speed = mySettings.MaximumSpeedXY;

			Point aSatCenter = new Point(myDocument.Settings.Editor.AxisLength.X / 2, myDocument.Settings.Editor.AxisLength.Y / 2);

			int aX1Length = Math.Abs((int)aRestrictedArea.X1 - aSatCenter.X);
			int aY1Length = Math.Abs((int)aRestrictedArea.Y1 - aSatCenter.Y);
			int aX2Length = Math.Abs((int)aRestrictedArea.X2 - aSatCenter.X);
			int aY2Length = Math.Abs((int)aRestrictedArea.Y2 - aSatCenter.Y);

			if (aX1Length < aX2Length) {
				aEndPosition.X = aRestrictedArea.X1;
			} else {
				aEndPosition.X = aRestrictedArea.X2;
			}
			if (aEndPosition.X > aSatCenter.X) {
				aEndPosition.X--;
			} else {
				aEndPosition.X++;
			}


			if (aY1Length < aY2Length) {
				aEndPosition.Y = aRestrictedArea.Y1;
			} else {
				aEndPosition.Y = aRestrictedArea.Y2;
			}
			if (aEndPosition.Y > aSatCenter.Y) {
				aEndPosition.Y--;
			} else {
				aEndPosition.Y++;
			}

			aList.List.Add(aEndPosition);

		}

		/// <summary>
		/// Lift, optional free puff, scan-up offset travel, optional XY return to zero, and a final
		/// switch-off.
		/// </summary>
		private StepList CreateUpAfterScan(bool aMoveToZeroXY) {

			Position aPositionZero = myDocument.CncEditor.Edit.Positions.GetZero();

			if (myDocument.CncEditor.Edit.Positions.IsZeroUsed()) {
				aPositionZero = myDocument.CncEditor.Edit.Positions.GetZero();
			}

			StepList aMove = GetBegin();

			Position aPositionMeasure = myDocument.CncEditor.Edit.Positions.GetMeasure();

			aPositionMeasure.Z += myDocument.Settings.Location.ToolLength;

			if (myParent.Document.Settings.AutoToolChange.FreePuffPermanently && myParent.Document.Settings.Measure.FreePuffPermanently) {
				switch (myParent.Document.Settings.AutoToolChange.FreePuffPin) {
					case 3: {
						aMove.AddSwitchByte(8);

						break;
					}
					case 4: {
						aMove.AddSwitchByte(16);

						break;
					}
				}
			}

			if(myDocument.Settings.Editor.AutoTool.On) {

				// With the auto tool on, Z goes to the tool Z when that is above both the zero and
				// measure heights. Otherwise Z goes to the measure Z if it exceeds the zero Z plus
				// Hill, else to the zero Z plus Hill; this applies in both branches.
				if(myDocument.Settings.Editor.AutoTool.Position.Z > aPositionZero.Z && myDocument.Settings.Editor.AutoTool.Position.Z > aPositionMeasure.Z) {

					aMove.AddZ(myDocument.Settings.Editor.AutoTool.Position.Z, mySettings.AxisZ.MaximumSpeed);

				} else if (aPositionMeasure.Z > aPositionZero.Z + mySettings.HeightSensor.Hill) {

					aMove.AddZ(aPositionMeasure.Z, mySettings.AxisZ.MaximumSpeed);

				} else {

					aMove.AddZ(aPositionZero.Z + mySettings.HeightSensor.Hill, mySettings.AxisZ.MaximumSpeed);

				}

			} else {

				if (aPositionMeasure.Z > aPositionZero.Z + mySettings.HeightSensor.Hill) {

					aMove.AddZ(aPositionMeasure.Z, mySettings.AxisZ.MaximumSpeed);

				} else {

					aMove.AddZ(aPositionZero.Z + mySettings.HeightSensor.Hill, mySettings.AxisZ.MaximumSpeed);

				}

			}

			if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.X != 0 && myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y == 0) {
				aMove.AddXY(aPositionMeasure.X + myDocument.Settings.AutoToolChange.MoveAfterScanUP.X, myDocument.CoordinateAdmin.GetAbsolutY(), mySettings.MaximumSpeedXY);
			}

			if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y != 0 && myDocument.Settings.AutoToolChange.MoveAfterScanUP.X == 0) {
				aMove.AddXY(myDocument.CoordinateAdmin.GetAbsolutX(), aPositionMeasure.Y + myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y, mySettings.MaximumSpeedXY);
			}

			if (myDocument.Settings.AutoToolChange.MoveAfterScanUP.X != 0 || myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y != 0) {
				aMove.AddXY(aPositionMeasure.X + myDocument.Settings.AutoToolChange.MoveAfterScanUP.X, aPositionMeasure.Y + myDocument.Settings.AutoToolChange.MoveAfterScanUP.Y, mySettings.MaximumSpeedXY);
			}

			if(aMoveToZeroXY) {
				aMove.AddXY(aPositionZero.X, aPositionZero.Y, mySettings.MaximumSpeedXY);
			}

			// Outputs, including any free puff set above, are cleared once the tour is over.
			aMove.AddSwitchByte(0);

			return aMove;

		}

		/// <summary>
		/// Moves to a point near the reference corner, inset by the SpeedUpTheReference distances,
		/// with Z (and A with Z2) lifted to the axis length minus the Z inset when below it.
		/// </summary>
		public void MoveToAdjacencyOfReferencePoint(bool aResetSwitch) {

			myMove = GetBegin();

			if(aResetSwitch) {
				myMove.AddSwitchByte(0);
			}

			Step aFirstStep = (Step)myMove.List[0];

			if (mySettings.Z2.OnZ2toZ) {
				myMove.AddZ((float)(myParent.Document.Settings.SMC.AxisZ.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceZ), mySettings.AxisZ.MaximumSpeed, (byte)(ControlByte.BIT00 | ControlByte.BIT03));
			}

			if (aFirstStep.Z < myParent.Document.Settings.SMC.AxisZ.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceZ) {
				myMove.AddZ((float)(myParent.Document.Settings.SMC.AxisZ.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceZ), mySettings.AxisZ.MaximumSpeed);
			}

			if (mySettings.Z2.On && myDocument.CoordinateAdmin.GetAbsolutA() < myParent.Document.Settings.SMC.AxisZ.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceZ) {
				myMove.AddA((float)(myParent.Document.Settings.SMC.AxisZ.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceZ), mySettings.AxisZ.MaximumSpeed);
			}

			// Only when both X and Y are beyond their insets does one diagonal move go to the
			// corner for each set flag. X 500 with inset 20 gives 480 for the RO and RU corners,
			// and 20 for the LU and LO corners.
			if(aFirstStep.X > myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX && aFirstStep.Y > myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY) {
				if(myParent.Document.Settings.SMC.ReferencePosition.ReferenceLU) {
					myMove.AddXY(myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX, myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY, mySettings.MaximumSpeedXY);
				}
				if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceLO) {
					myMove.AddXY(myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX, myParent.Document.Settings.SMC.AxisY.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY, mySettings.MaximumSpeedXY);
				}
				if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO) {
					myMove.AddXY(myParent.Document.Settings.SMC.AxisX.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX, myParent.Document.Settings.SMC.AxisY.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY, mySettings.MaximumSpeedXY);
				}
				if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceRU) {
					myMove.AddXY(myParent.Document.Settings.SMC.AxisX.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX, myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY, mySettings.MaximumSpeedXY);
				}
			} else {
				if (aFirstStep.X > myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX) {
					if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRU) {
						myMove.AddX(myParent.Document.Settings.SMC.AxisX.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX, mySettings.MaximumSpeedXY);
					}
					if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceLO || myParent.Document.Settings.SMC.ReferencePosition.ReferenceLU) {
						myMove.AddX(myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceX, mySettings.MaximumSpeedXY);
					}
				}
				if (aFirstStep.Y > myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY) {
					if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceLO || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO) {
						myMove.AddY(myParent.Document.Settings.SMC.AxisY.AxisLength - myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY, mySettings.MaximumSpeedXY);
					}
					if (myParent.Document.Settings.SMC.ReferencePosition.ReferenceLU || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRU) {
						myMove.AddY(myParent.Document.Settings.ReferenceSMCSettings.SpeedUpTheReferenceY, mySettings.MaximumSpeedXY);
					}
				}
			}

			Start(false, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);

		}

		/// <summary>
		/// Runs only when an axis is doubled and Adjust is non-zero. It starts a separate job that
		/// moves only X2, with X set to Adjust as an absolute value at StartStopSpeed. That job is
		/// not kept in myJob, so Check does not poll it and no status event follows it.
		/// </summary>
		private void X2Y2AxesAdjust() {

			if (mySettings.AxisX.Double || mySettings.AxisY.Double) {
				if (myParent.Document.Settings.DoubleX2Y2.Adjust != 0) {
					StepList aMove = GetBegin();
					Step aX2Y2 = new Step(myDocument.CoordinateAdmin.GetAbsolutX(), myDocument.CoordinateAdmin.GetAbsolutY(), myDocument.CoordinateAdmin.GetAbsolutZ(), myDocument.CoordinateAdmin.GetAbsolutA(), false);
					aX2Y2.Speed = mySettings.StartStopSpeed;
					aX2Y2.X = myParent.Document.Settings.DoubleX2Y2.Adjust;
					aMove.Add(aX2Y2);
					Job aJob = new Job(myDocument.Connector, aMove.List, myDocument.CoordinateAdmin.AbsolutGlobPosition, RestrictedAreaExcept.NONE, false);
					aJob.IgnoreMonitoring = false;
					aJob.MoveOnlyX2 = true;
					aJob.Start();
				}

			}

		}

		/// <summary>
		/// Turns A by AlignAfterReference, converted with MathEx.Radian and added to the current A.
		/// The job runs with monitoring ignored, tangential adjust on and the A unit set to
		/// UNIT_SECOND.
		/// </summary>
		public void AdjustTangential() {
			myMove = CreateAdjustTangential();
			Start(true, RestrictedAreaExcept.RESTRICTED_MOLD, true, AAxisUnit.UNIT_SECOND);
		}

		private StepList CreateAdjustTangential() {

			StepList aMove = GetBegin();
			Step aNewPosition = new Step(myDocument.CoordinateAdmin.GetAbsolutX(), myDocument.CoordinateAdmin.GetAbsolutY(), myDocument.CoordinateAdmin.GetAbsolutZ(), myDocument.CoordinateAdmin.GetAbsolutA(), false);
			aNewPosition.Speed = mySettings.AxisA.MaximumSpeed;
			aNewPosition.A += (float)MathEx.Radian(myParent.Document.Settings.SMC.Tangential.AlignAfterReference);
			aMove.Add(aNewPosition);

			return aMove;

		}

		public void MoveFromSwitchAfterReference() {

			myMove = CreateMoveFromSwitchAfterReference();

			Start(true, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
		}

		/// <summary>
		/// Steps away from the reference switches by MoveFromReferenceSwitch, with the direction
		/// taken from the flags. RU moves X minus and Y plus; LO moves X plus and Y minus. Z is
		/// always reduced, and A only when the A axis is on.
		/// </summary>
		private StepList CreateMoveFromSwitchAfterReference() {

			StepList aMove = GetBegin();
			Step aNewPosition = new Step(myDocument.CoordinateAdmin.GetAbsolutX(), myDocument.CoordinateAdmin.GetAbsolutY(), myDocument.CoordinateAdmin.GetAbsolutZ(), myDocument.CoordinateAdmin.GetAbsolutA(), false);
			aNewPosition.Speed = mySettings.MaximumSpeedXY;

			if ((myParent.Document.Settings.SMC.ReferencePosition.ReferenceRU || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO)) {
				aNewPosition.X -= (float)myParent.Document.Settings.MoveFromReferenceSwitch.X;
			}

			if ((myParent.Document.Settings.SMC.ReferencePosition.ReferenceLU || myParent.Document.Settings.SMC.ReferencePosition.ReferenceLO)) {
				aNewPosition.X += (float)myParent.Document.Settings.MoveFromReferenceSwitch.X;
			}

			if ((myParent.Document.Settings.SMC.ReferencePosition.ReferenceLO || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO)) {
				aNewPosition.Y -= (float)myParent.Document.Settings.MoveFromReferenceSwitch.Y;
			}
			if ((myParent.Document.Settings.SMC.ReferencePosition.ReferenceLU || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRU)) {
				aNewPosition.Y += (float)myParent.Document.Settings.MoveFromReferenceSwitch.Y;
			}

			aNewPosition.Z -= (float)myParent.Document.Settings.MoveFromReferenceSwitch.Z;

			if (mySettings.AxisA.On) {
				aNewPosition.A -= (float)myParent.Document.Settings.MoveFromReferenceSwitch.A;
			}

			aMove.Add(aNewPosition);

			// Setting the flag here makes Finish run X2Y2AxesAdjust after this tour succeeds.
			myIsMoveFromSwitchAfterReference = true;

			return aMove;

		}

		/// <summary>
		/// When every axis is within its limits, nothing is started and no event is sent.
		/// </summary>
		public void MoveFreeAxis() {

			myMove = CreateMoveFreeAxis();

			if(myMove != null) {
				Start(true, RestrictedAreaExcept.RESTRICTED_MOLD, false, AAxisUnit.UNIT_DEGREE);
			}

		}

		/// <summary>
		/// Returns a single move that brings each out-of-range axis to one unit inside its limit,
		/// or null when all axes are in range. X -3 becomes 1, and X 505 with length 500 becomes
		/// 499. A Z or A correction switches the speed to the Z speed.
		/// </summary>
		private StepList CreateMoveFreeAxis() {

			if (myDocument.CoordinateAdmin.GetAbsolutZ() < mySettings.AxisZ.MonitoringMin || myDocument.CoordinateAdmin.GetAbsolutZ() > mySettings.AxisZ.AxisLength
				|| myDocument.CoordinateAdmin.GetAbsolutX() < 0 || myDocument.CoordinateAdmin.GetAbsolutX() > mySettings.AxisX.AxisLength
				|| myDocument.CoordinateAdmin.GetAbsolutY() < 0 || myDocument.CoordinateAdmin.GetAbsolutY() > mySettings.AxisY.AxisLength
				|| (mySettings.Z2.On && mySettings.AxisA.On && (myDocument.CoordinateAdmin.GetAbsolutA() < mySettings.AxisA.MonitoringMin || myDocument.CoordinateAdmin.GetAbsolutA() > mySettings.AxisA.AxisLength))) {

				StepList aMove = GetBegin();

				Step aStep = new Step(myDocument.CoordinateAdmin.GetAbsolutX(), myDocument.CoordinateAdmin.GetAbsolutY(), myDocument.CoordinateAdmin.GetAbsolutZ(), myDocument.CoordinateAdmin.GetAbsolutA(), false);
				aStep.Speed = mySettings.MaximumSpeedXY;

				if (myDocument.CoordinateAdmin.GetAbsolutX() < 0) {
					aStep.X = 1;
				} else if (myDocument.CoordinateAdmin.GetAbsolutX() > mySettings.AxisX.AxisLength) {
					aStep.X = mySettings.AxisX.AxisLength - 1;
				}

				if (myDocument.CoordinateAdmin.GetAbsolutY() < 0) {
					aStep.Y = 1;
				} else if (myDocument.CoordinateAdmin.GetAbsolutY() > mySettings.AxisY.AxisLength) {
					aStep.Y = mySettings.AxisY.AxisLength - 1;
				}

				if (myDocument.CoordinateAdmin.GetAbsolutZ() < mySettings.AxisZ.MonitoringMin) {
					aStep.Z = mySettings.AxisZ.MonitoringMin + 1;
					aStep.Speed = mySettings.AxisZ.MaximumSpeed;
				} else if (myDocument.CoordinateAdmin.GetAbsolutZ() > mySettings.AxisZ.AxisLength) {
					aStep.Z = mySettings.AxisZ.AxisLength - 1;
					aStep.Speed = mySettings.AxisZ.MaximumSpeed;
				}

				if (mySettings.Z2.On && mySettings.AxisA.On) {
					if (myDocument.CoordinateAdmin.GetAbsolutA() < mySettings.AxisA.MonitoringMin) {
						aStep.A = mySettings.AxisZ.MonitoringMin + 1;
						aStep.Speed = mySettings.AxisZ.MaximumSpeed;
					} else if (myDocument.CoordinateAdmin.GetAbsolutA() > mySettings.AxisA.AxisLength) {
						aStep.A = mySettings.AxisA.AxisLength - 1;
						aStep.Speed = mySettings.AxisZ.MaximumSpeed;
					}
				}

				aMove.Add(aStep);

				return aMove;
			}

			return null;

		}

		/// <summary>
		/// Order matters: the runtime registration and the preview come before the job is created,
		/// and myStatus becomes 1002 only after the job has started, which is the value Check waits
		/// on.
		/// </summary>
		private void Start(bool aIgnoreMonitoring, RestrictedAreaExcept aRestrictedAreaExcept, bool aAdjustTan, AAxisUnit aAUnit) {

			myParent.Document.RunTime.Set(this);
			myParent.IsSelectedEntityInSyntaxEditor = false;
			myDocument.CncEditor.View.Progress.AddPolygonList(CreatePolygonList());

			myJob = new Job(myDocument.Connector, myMove.List, myDocument.CoordinateAdmin.AbsolutGlobPosition, aRestrictedAreaExcept, aAdjustTan);
			myJob.IgnoreMonitoring = aIgnoreMonitoring;
			myJob.AAxisUnit = aAUnit;

			// With the start-speed setting on, the job's rate is set before it starts.
			if (myParent.Document.Settings.Poti.StartSpeedOn) {
				myJob.Tact(myParent.Document.Settings.Poti.StartSpeed);
			}

			myJob.Start();

			myStatus = 1002;

		}

		/// <summary>
		/// Produces one preview entry per step, including the start step, using X, Y and Z with T
		/// fixed at 0.
		/// </summary>
		private System.Collections.Generic.List<byte[]> CreatePolygonList() {

			System.Collections.Generic.List<byte[]> aList = new System.Collections.Generic.List<byte[]>();

			Polygon aPolygon;

			foreach (Step aStep in myMove.List) {

				aPolygon = new Polygon();
				aPolygon.X = (float)aStep.X;
				aPolygon.Y = (float)aStep.Y;
				aPolygon.Z = (float)aStep.Z;
				aPolygon.T = 0;
				aPolygon.SetUp();
				aList.Add(aPolygon.ToByteArray());

			}

			return aList;

		}

		/// <summary>
		/// Refreshes the info display, then handles the status. 1001 sets 100 percent; 1003 shows
		/// its message unless that is disabled; 1004 stays silent; 1018 and 1019 name the free
		/// signal; any other status shows its own message.
		/// </summary>
		private void Finish(int aStatus) {

			myLocationInfo.Set(this, new Mill.Group(1));

			switch(aStatus) {

				case 1001:
					myLocationInfo.Set100Percent();

					// A clamped Z height turns a successful tour into 1003 after message 184.
					if(myMovePUTooHigh) {
						myMovePUTooHigh = false;
						myParent.ShowOKAndIgnoreDisableMessageBoxes("cncGraF_184", 184, MessageBoxIcon.Hand);
						aStatus = 1003;
						break;
					}

					// A commute restarts and returns early: motor power, SetDefault and the event
					// are skipped, and myIsCommute stays set.
					if (myIsCommute) {
						Commute(myCommute);
						return;
					}

					break;
				case 1003:
					if (myViewAbortMessage && !myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes) {
						myParent.ShowOK("stepcontrol_" + aStatus.ToString(), aStatus, MessageBoxIcon.Hand);
					}
					break;

				case 1004:
					break;

				default:
					switch (aStatus) {
						case 1018: {
							myParent.ShowOK("cncGraF_139", 139, myParent.Document.Settings.SMC.FreeSignal1.Name, MessageBoxIcon.Hand);
							break;
						}
						case 1019: {
							myParent.ShowOK("cncGraF_139", 139, myParent.Document.Settings.SMC.FreeSignal2.Name, MessageBoxIcon.Hand);
							break;
						}
						default: {
							myParent.ShowOK("stepcontrol_" + aStatus.ToString(), aStatus, MessageBoxIcon.Hand);
							break;
						}
					}
					break;

			}

			if (myMotorPower) {
				myJob.SetMotorPowerOff();
			}

			if (myViewDefault) {
				SetDefault();
			}

			myIsCommute = false;
			myParent.SelectEntityinSyntaxEditor(-1);

			// Subscribers get the final status, which may differ from the job's if the height
			// clamp applied.
			SendEvent(aStatus);

			// The flag is reset here, so the X2/Y2 adjust only follows the run that moved away
			// from the switch.
			if (myIsMoveFromSwitchAfterReference) {
				myIsMoveFromSwitchAfterReference = false;
				if (aStatus == 1001) {
					X2Y2AxesAdjust();
				}
			}	
		}

		#region interface I_Runtime

		/// <summary>
		/// Also hides the scan cross, even when no job exists yet.
		/// </summary>
		public void Abort() {
			if (myJob != null) {
				myJob.Abort();
			}

			myParent.Document.CoordinateAdmin.ShowScanCross = false;

		}

		public void Pause() {
			if (myJob != null) {
				myJob.Pause();
			}
		}

		public int Status {
			get {
				return myStatus;
			}
		}

		public string RunName {
			get {
				return "Location";
			}
		}

		/// <summary>
		/// Only acts while myStatus is 1002: it refreshes the info and, once the job reports any
		/// other status, copies that status and runs Finish once.
		/// </summary>
		public void Check() {

			if (myStatus == 1002) {

				#region update info
				myLocationInfo.Set(this, new Mill.Group(1));
				#endregion

				if (myJob.Status != 1002) {

					myStatus = myJob.Status;

					Finish(myStatus);

				}

			}

		}

		public bool LockDialog {
			get {
				return true;
			}
		}

		/// <summary>
		/// Before the first Start it returns a new GlobPosition.
		/// </summary>
		public Basics.GlobPosition Position {
			get {
				if (myJob != null) {
					return myJob.GetPosition();
				}
				return new GlobPosition();
			}
		}

		/// <summary>
		/// LastLineIndex, GetSpeed, TactPlus and TactMinus require a prior Start, since they use
		/// myJob without a null check.
		/// </summary>
		public int LastLineIndex {
			get {
				return myJob.LastStepLineIndex;
			}
		}

		public float GetSpeed() {
			return myJob.GetSpeed();
		}

		public void TactPlus() {
			myJob.TactPlus();
		}

		public void TactMinus() {
			myJob.TactMinus();
		}

		/// <summary>
		/// Location tours report no G-code lines, so the counter is always 0.
		/// </summary>
		public int GCodeCounter {
			get {
				return 0;
			}
		}

		#endregion

		#endregion
	}

}
