/*
 * Handles the main window's status bar, its menu and toolbar state, and its docking windows. It
 * also starts the machine reference run. Write-only string properties and font setters let other
 * code push coordinates, speed, percent and format text into the labels. ReduceFunctions,
 * RunDialogStatus and EnableDialogs are the three switches that hide or disable whole groups of
 * menu items and buttons. They all depend on myDocument, which supplies the settings, the run
 * state and the editor's vectors. InitReduce applies the reduced mode from the settings and then
 * refreshes the options.
 */
#region NameSpaces
using System;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.Creator.Settings;
using De.Selmerex.CncGraF.Creator.Move;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.Utility.CNC;

using ActiproSoftware.SyntaxEditor;

using TD.SandDock;
#endregion

namespace De.Selmerex.CncGraF
{
	public partial class CncGraFApp : System.Windows.Forms.Form , I_Runtime
	{
		#region methods

		#region defined Events

		/// <summary>
		/// Each time the window is activated, the licence display is refreshed, but only while no
		/// job is running. The document is then told to check its file.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			// The licence info is skipped during a run, so activating the window mid-job touches
			// only the file check and the base handler.
			if (!myDocument.RunTime.IsRun())
			{
				SetLicInfo();
			}
			// FileChange runs on every activation, running or not, before base.OnActivated raises
			// the Activated event to other subscribers.
			myDocument.FileChange();
			base.OnActivated(e);
		}

		#endregion

		#region MouseEvent for Update Coordnate

		/// <summary>
		/// Copies the editor's current Coordinates text into the status label. The mouse position
		/// in MouseEventArgs is not used here.
		/// </summary>
		private void PictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			toolStripStatusLabelCoordinates.Text = myDocument.CncEditor.Coordinates;
		}

		#endregion

		#region reduce functions on start

		/// <summary>
		/// Applies the reduced-function setting once at start and ticks the matching menu item. It
		/// then always refreshes the options through a new Options object, whether or not reduction
		/// was applied.
		/// </summary>
		void InitReduce()
		{
			if (myDocument.Settings.Functionality.ReduceFunctions)
			{
				// Passing false means reduce: ReduceFunctions treats true as the full feature set
				// and false as the cut-down one.
				this.ReduceFunctions(false);
				this.activeDeactiveFunctionsToolStripMenuItem.Checked = true;
			}

			Options options = new Options(this);
			options.UpdateOptions();
		}

		#endregion

		#region properties

		/// <summary>
		/// The ToolStrip, SandDockManager, SyntaxEditor and Document getters hand the form's own
		/// controls and document to other code. The returned objects are the live controls, not
		/// copies.
		/// </summary>
		public ToolStrip ToolStrip2DView
		{
			get{return this.toolStrip2DView;}
		}

		public ToolStrip ToolStrip3DView
		{
			get{return this.toolStrip3DView;}
		}

		public ToolStrip ToolStripTop
		{
			get{return this.toolStripTop;}
		}

		/// <summary>
		/// Returns the label control itself, so callers can change its text or visibility directly.
		/// </summary>
		public ToolStripStatusLabel ReadOnly
		{
			get{return this.toolStripStatusLabelReadOnly;}
		}


		public SandDockManager SandDockManager
		{
			get{return this.sandDockManager;}
		}

		public SyntaxEditor SyntaxEditor
		{
			get{return syntaxEditor;}
		}

		public De.Selmerex.CncGraF.Document.CncGraFDoc Document
		{
			get{return myDocument;}
		}
		
		/// <summary>
		/// The StatusBarPanel setters are write-only. Each stores the given text into one absolute
		/// or relative axis label and does no formatting, so callers must pass finished strings.
		/// </summary>
		public string StatusBarPanelAbsolutX
		{
			set{this.toolStripStatusLabelAbsXCoordinates.Text = value;}
		}

		public string StatusBarPanelAbsolutY
		{
			set{this.toolStripStatusLabelAbsYCoordinates.Text = value;}
		}

		public string StatusBarPanelAbsolutZ
		{
			set{this.toolStripStatusLabelAbsZCoordinates.Text = value;}
		}

		public string StatusBarPanelAbsolutZ2
		{
			set{this.toolStripStatusLabelAbsZ2Coordinates.Text = value;}
		}

		public string StatusBarPanelAbsolutA
		{
			set{this.toolStripStatusLabelAbsACoordinates.Text = value;}
		}

		public string StatusBarPanelAbsolutA2
		{
			set{this.toolStripStatusLabelAbsA2Coordinates.Text = value;}
		}

		public string StatusBarPanelRelativX
		{
			set{this.toolStripStatusLabelRelXCoordinates.Text = value;}
		}

		public string StatusBarPanelRelativY
		{
			set{this.toolStripStatusLabelRelYCoordinates.Text = value;}
		}

		public string StatusBarPanelRelativZ
		{
			set{this.toolStripStatusLabelRelZCoordinates.Text = value;}
		}

		public string StatusBarPanelRelativZ2
		{
			set{this.toolStripStatusLabelRelZ2Coordinates.Text = value;}
		}
	
		public string StatusBarPanelRelativA
		{
			set{this.toolStripStatusLabelRelACoordinates.Text = value;}
		}

		public string StatusBarPanelRelativA2
		{
			set{this.toolStripStatusLabelRelA2Coordinates.Text = value;}
		}
    
		#endregion

		#region public function

		/// <summary>
		/// Starts the reference run as a dialog. When automatic tool change, the spindle relay
		/// check and the reference-only-without-tool rule are all on, the relay is read first. If
		/// the relay reports on, the reference is refused with a message and no dialog opens.
		/// </summary>
		public void Reference(bool aStart)
		{
			// check if relay for spindle is connected
			if (myDocument.Settings.Editor.AutoTool.On &&
				myDocument.Settings.AutoToolChange.RelaySpindleCheckOn &&
				myDocument.Settings.AutoToolChange.ReferenceOnlyWithoutTool)
			{
				// The relay switch reads its state through the document's connector. The
				// configured relay number is cast to int, and the invert flag flips the meaning of
				// the reading.
				Switch relaySwitch = new Switch(myDocument.Connector);
				Boolean spindleOn = relaySwitch.IsOn((int)myDocument.Settings.AutoToolChange.RelaySpindelCheck,
					                   myDocument.Settings.AutoToolChange.RelaySpindelCheckInvert);
				if (spindleOn)
				{
					// The message key and numbers are passed to ShowOK as they stand. The return
					// that follows means ReferenceTour is never created in this case.
					this.ShowOK("cncGraF_185",170,MessageBoxIcon.Hand);
					return;
				}
			}
			
			// aStart is handed through to StartAsDialog unchanged, and the third argument is fixed
			// at false.
			ReferenceTour reference = new ReferenceTour(this);
			reference.StartAsDialog(this,aStart,false);
		}

		#region set functionality

		/// <summary>
		/// Selects the radio button for speed 0. Unlike SetBarPanelSpeed, it does not rewrite the
		/// speed label text or colour.
		/// </summary>
		public void SetBarPanelSpeed0()
		{
			this.radioButtonSpeed0.Checked = true;
		}

		/// <summary>
		/// Shows the manual-move speed chosen in Speeds[0..2] as text, radio button and colour. The
		/// checks run in order and none returns early, so the last true entry wins. For example,
		/// with Speeds[0] and Speeds[2] both true, the label ends as the "4." text in red with
		/// radioButtonSpeed3 checked. If all three are false, the label and radio buttons are left
		/// as they were.
		/// </summary>
		public void SetBarPanelSpeed()
		{
			if (myDocument.Settings.ManualMove.Speeds[0])
			{
				// Index 0 is shown with the prefix "2.", index 1 with "3." and index 2 with "4.",
				// so the displayed number is one more than the radio button suffix.
				this.toolStripStatusLabelSpeed.Text = "2.   X,Y= " + myDocument.Settings.ManualMove.Speed1.XY.ToString() + "    Z= " + myDocument.Settings.ManualMove.Speed1.Z.ToString() + "    A= " + myDocument.Settings.ManualMove.Speed1.A.ToString();
				this.radioButtonSpeed1.Checked = true;
				this.toolStripStatusLabelSpeed.ForeColor = System.Drawing.Color.Blue;
			}
			if (myDocument.Settings.ManualMove.Speeds[1])
			{
				this.toolStripStatusLabelSpeed.Text = "3.   X,Y= " + myDocument.Settings.ManualMove.Speed2.XY.ToString() + "    Z= " + myDocument.Settings.ManualMove.Speed2.Z.ToString() + "    A= " + myDocument.Settings.ManualMove.Speed2.A.ToString();
				this.radioButtonSpeed2.Checked = true;
				this.toolStripStatusLabelSpeed.ForeColor = System.Drawing.Color.Green;
			}
			if (myDocument.Settings.ManualMove.Speeds[2])
			{
				this.toolStripStatusLabelSpeed.Text = "4.   X,Y= " + myDocument.Settings.ManualMove.Speed3.XY.ToString() + "    Z= " + myDocument.Settings.ManualMove.Speed3.Z.ToString() + "    A= " + myDocument.Settings.ManualMove.Speed3.A.ToString();
				this.radioButtonSpeed3.Checked = true;
				this.toolStripStatusLabelSpeed.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Returns the relative status strip's current font, which callers can pass back into
		/// StatusBarRCoordinatesFont together with a new size.
		/// </summary>
		public Font GetStatusBarRCoordinatesFont()
		{
			return this.statusStripRel.Font;
		}

		public Font GetStatusBarACoordinatesFont()
		{
			return this.statusStripAbs.Font;
		}

		/// <summary>
		/// Replaces the relative strip's font with a new one built from the name and size. The
		/// strip is resized to a fixed width of 800 and a height of the font height plus 5, so a
		/// font 16 pixels high gives a 21-pixel strip. Update then forces an immediate repaint.
		/// </summary>
		public void StatusBarRCoordinatesFont(string aName, float aSize)
		{
			this.statusStripRel.Font = new Font(aName,aSize);
			this.statusStripRel.Size = new Size(800, this.statusStripRel.Font.Height + 5);
			this.statusStripRel.Update();
		}

		/// <summary>
		/// Same steps as StatusBarRCoordinatesFont, applied to the absolute-coordinate strip.
		/// </summary>
		public void StatusBarACoordinatesFont(string aName, float aSize)
		{
			this.statusStripAbs.Font = new Font(aName,aSize);
			this.statusStripAbs.Size = new Size(800, this.statusStripAbs.Font.Height + 5);
			this.statusStripAbs.Update();
		}

		public string StatusBarPanelPercent
		{
			set{this.toolStripStatusLabelPercent.Text = value;}
		}

		public string StatusBarPanelRepeat
		{
			set{this.toolStripStatusLabelRepeat.Text = value;}
		}

		public string StatusBarPanelTxx
		{
			set{this.toolStripStatusLabelTxx.Text = value;}
		}

		public string StatusBarPanelSpeed
		{
			set{this.toolStripStatusLabelSpeed.Text=value;}
		}

		/// <summary>
		/// The format label is shown only while its text is non-empty. Setting an empty string
		/// hides it and leaves no blank panel in the status bar.
		/// </summary>
		public string StatusBarFormat
		{
			set
			{
				this.toolStripStatusLabelFormat.Text = value;
				if (this.toolStripStatusLabelFormat.Text.Length > 0)
				{
					toolStripStatusLabelFormat.Visible = true;
				}
				else
				{
					toolStripStatusLabelFormat.Visible = false;
				}
			}
		}

		/// <summary>
		/// Holds the value set by ReduceFunctions: true after ReduceFunctions(false), false after
		/// ReduceFunctions(true).
		/// </summary>
		public bool IsReducedFunctions
		{
			get
			{
				return myReducedFunction;
			}
		}

		/// <summary>
		/// Switches between the reduced and the full menu set. With aTrue false it removes file,
		/// edit, view and move entries and the Move tab. With aTrue true it puts them back at fixed
		/// positions. Both branches then set toolbar visibility, reset the data-type dialogs and
		/// open or close the docking windows.
		/// </summary>
		public void ReduceFunctions(bool aTrue)
		{
			myReducedFunction = !aTrue;

			if (!aTrue)
			{
				fileToolStripMenuItem.DropDownItems.Remove(toolStripSeparator);
				fileToolStripMenuItem.DropDownItems.Remove(saveToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Remove(saveAsToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Remove(exportToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Remove(convertToNewGrfToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Remove(toolStripSeparator1);
				fileToolStripMenuItem.DropDownItems.Remove(scanFileToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Remove(toolStripSeparator5);
				fileToolStripMenuItem.DropDownItems.Remove(insertFileToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Remove(editFileToolStripMenuItem);

				menuStrip.Items.Remove(editToolStripMenuItem);

				ViewToolStripMenuItem.DropDownItems.Remove(toolStripSeparator15);
				ViewToolStripMenuItem.DropDownItems.Remove(toolbarToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(toolStripSeparator6);
				ViewToolStripMenuItem.DropDownItems.Remove(texteditorToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(photoVecToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(tracerToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(messageToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(pathToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(radiusToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(toolStripSeparator17);
				ViewToolStripMenuItem.DropDownItems.Remove(interfaceToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(heightScanDeviationToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(toolStripSeparator18);
				ViewToolStripMenuItem.DropDownItems.Remove(rasterToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(scanAreaToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(neutralVectorsToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(colorTransparencyToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(StartingAndFinalPointsOfVectorsToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(millDirectionToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(toolStripSeparator19);		
				ViewToolStripMenuItem.DropDownItems.Remove(deleteRelativeCoordinateToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Remove(setReferencePointToolStripMenuItem);

				moveToolStripMenuItem.DropDownItems.Remove(scanToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Remove(toolCorrectionSensorToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Remove(toolToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Remove(macroToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Remove(parkPointToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Remove(measurePointToolStripMenuItem);

				tabControl.Controls.Remove(tabPageMove);
			}
			else
			{
				// The insert indices assume the first three File entries and the Move menu's
				// surrounding items are in place. Changing the designer order of those menus
				// shifts where these entries land.
				fileToolStripMenuItem.DropDownItems.Insert(3,toolStripSeparator);
				fileToolStripMenuItem.DropDownItems.Insert(4,saveToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Insert(5,saveAsToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Insert(6,exportToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Insert(7,convertToNewGrfToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Insert(8,scanFileToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Insert(9,toolStripSeparator5);
				fileToolStripMenuItem.DropDownItems.Insert(10,insertFileToolStripMenuItem);
				fileToolStripMenuItem.DropDownItems.Insert(11,editFileToolStripMenuItem);

				// Index 1 places Edit right after the first top-level menu.
				menuStrip.Items.Insert(1,editToolStripMenuItem);

				// View entries are appended with Add, not inserted, so they reappear at the end of
				// the View menu in exactly the listed order.
				ViewToolStripMenuItem.DropDownItems.Add(toolStripSeparator15);
				ViewToolStripMenuItem.DropDownItems.Add(toolbarToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(toolStripSeparator6);
				ViewToolStripMenuItem.DropDownItems.Add(texteditorToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(photoVecToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(tracerToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(messageToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(pathToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(radiusToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(toolStripSeparator17);
				// heightScanDeviationToolStripMenuItem is added back right after the interface item,
				// in the same order as in the reduced branch.
				ViewToolStripMenuItem.DropDownItems.Add(interfaceToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(heightScanDeviationToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(toolStripSeparator18);
				ViewToolStripMenuItem.DropDownItems.Add(rasterToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(scanAreaToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(neutralVectorsToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(colorTransparencyToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(StartingAndFinalPointsOfVectorsToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(millDirectionToolStripMenuItem);
			    ViewToolStripMenuItem.DropDownItems.Add(toolStripSeparator19);				
				ViewToolStripMenuItem.DropDownItems.Add(deleteRelativeCoordinateToolStripMenuItem);
				ViewToolStripMenuItem.DropDownItems.Add(setReferencePointToolStripMenuItem);

				moveToolStripMenuItem.DropDownItems.Insert(4, scanToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Insert(5, toolCorrectionSensorToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Insert(6, toolToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Insert(7, macroToolStripMenuItem);
				// Index 10 is counted after the four inserts above have already shifted the list,
				// so the insertion order of these six calls matters.
				moveToolStripMenuItem.DropDownItems.Insert(10, parkPointToolStripMenuItem);
				moveToolStripMenuItem.DropDownItems.Insert(11, measurePointToolStripMenuItem);

				tabControl.Controls.Add(tabPageMove);
			}

			/* set visible for tool strip buttons */
			toolStripButtonPhotoVec.Visible = myDocument.Settings.AdjustToolStrip.IsTrue(toolStripButtonPhotoVec.Text);
			
			// Each button's visibility is looked up in AdjustToolStrip by the button's Text.
			// Renaming or localising a button's Text therefore changes which setting controls it.
			undoToolStripButton.Visible = myDocument.Settings.AdjustToolStrip.IsTrue(undoToolStripButton.Text);
			redoToolStripButton.Visible = myDocument.Settings.AdjustToolStrip.IsTrue(redoToolStripButton.Text);
			toolSelectorStripSplitButton.Visible = myDocument.Settings.AdjustToolStrip.IsTrue(toolSelectorStripSplitButton.Text);
			zeroPointToolStripButton.Visible = myDocument.Settings.AdjustToolStrip.IsTrue(zeroPointToolStripButton.Text);
			jobPauseToolStripButton.Visible = myDocument.Settings.AdjustToolStrip.IsTrue(jobPauseToolStripButton.Text);
			scanAreaToolStripButton.Visible = myDocument.Settings.AdjustToolStrip.IsTrue(scanAreaToolStripButton.Text);

			// The drawing-edit and toolpath buttons follow aTrue directly, so reduced mode always
			// hides them whatever the toolbar settings say.
			toolPropertiesStripButton.Visible = aTrue;
			toolMoveDrawStripButton.Visible = aTrue;
			toolCopyDrawStripButton.Visible = aTrue;
			toolRotateDrawStripButton.Visible = aTrue;
			toolMirrorDrawStripButton.Visible = aTrue;
			toolStretchDrawStripButton.Visible = aTrue;

			toolStripButtonRadiuscorrection.Visible = aTrue;
			toolStripButtonPathOptimisation.Visible = aTrue;
			toolStripButtonSetInOut.Visible = aTrue;
			toolStripButtonBridge.Visible = aTrue;
			toolStripButtonDrillConverter.Visible = aTrue;

			// When the loaded vectors are 2D, the data-type dialogs are always initialised with
			// false. Otherwise they follow aTrue.
			if (myDocument.CncEditor.GetVectors().GetDimension() == Dimension.Level2D)
			{
				InitDialogsForDataType(false);
			}
			else
			{
				InitDialogsForDataType(aTrue);
			}

			OpenDockingWindows(aTrue);
		}

		/// <summary>
		/// With aOpen true, each of the six windows is opened docked and then collapsed, leaving it
		/// available on the edge without covering the view. With false, all six are closed.
		/// </summary>
		public void OpenDockingWindows(bool aOpen)
		{
			if (aOpen)
			{
				this.dockableWindowPhotoVec.OpenDocked(WindowOpenMethod.OnScreenActivate);
				this.dockableWindowPhotoVec.Collapsed = true;
				this.dockableWindowTracer.OpenDocked(WindowOpenMethod.OnScreenActivate);
				this.dockableWindowTracer.Collapsed = true;
				this.dockableWindowPath.OpenDocked(WindowOpenMethod.OnScreenActivate);
				this.dockableWindowPath.Collapsed = true;
				this.dockableWindowEdit.OpenDocked(WindowOpenMethod.OnScreenActivate);
				this.dockableWindowEdit.Collapsed = true;
				this.dockableWindowEditor.OpenDocked(WindowOpenMethod.OnScreenActivate);
				this.dockableWindowEditor.Collapsed = true;
				this.dockableWindowMessage.OpenDocked(WindowOpenMethod.OnScreenActivate);
				this.dockableWindowMessage.Collapsed = true;
			}
			else
			{
				this.dockableWindowPhotoVec.Close();
				this.dockableWindowTracer.Close();
				this.dockableWindowPath.Close();
				this.dockableWindowEdit.Close();
				this.dockableWindowEditor.Close();
				this.dockableWindowMessage.Close();
			}
		}

		/// <summary>
		/// Locks or unlocks the user interface for a running job. The myDialogStatus guard makes a
		/// repeated call with the same aRun a no-op, so the many enable flags and the Update are
		/// applied only on a real change.
		/// </summary>
		public void RunDialogStatus(bool aRun)
		{
			if (this.myDialogStatus != aRun)
			{
				this.myDialogStatus = aRun;
				
				// menu
				this.SaveDlg(!aRun);
				this.MoveDlg(aRun);
				
				this.fileToolStripMenuItem.Enabled	   = !aRun;
				this.editToolStripMenuItem.Enabled	   = !aRun;
				this.settingsToolStripMenuItem.Enabled     = !aRun;
				this.interfaceToolStripMenuItem.Enabled    = !aRun;
				this.heightScanDeviationToolStripMenuItem.Enabled    = !aRun;
				this.setReferencePointToolStripMenuItem.Enabled = !aRun;
				this.regPhotoVecToolStripMenuItem.Enabled  = !aRun;
				this.videoMarkerRegistrierungToolStripMenuItem.Enabled = !aRun;
				this.moveToolStripMenuItem.Enabled	   = !aRun;
								
				// tool bar
				this.newFileToolStripButton.Enabled		= !aRun;
				this.openFileToolStripButton.Enabled	= !aRun;
				this.toolStripButtonSyntaxBox.Enabled	= !aRun;
				this.toolStripButtonPhotoVec.Enabled	= !aRun;
				this.toolStripButtonTracer.Enabled		= !aRun;
				this.zeroPointToolStripButton.Enabled	= !aRun;
				this.toolStripButtonXYToolStripButton.Enabled = !aRun;
				this.zeroPointXToolStripButton.Enabled	= !aRun;
				this.zeroPointYToolStripButton.Enabled	= !aRun;
				this.zeroPointZToolStripButton.Enabled	= !aRun;

				// speed
				this.panelSpeed.Enabled = !aRun;
				this.groupBoxMove.Enabled = !aRun;

				// input
				this.groupBoxInput.Enabled = !aRun;

				// position
				this.groupBoxPosition.Enabled = !aRun;

				// move type
				this.groupBoxMoveType.Enabled = !aRun;

				// button
				this.buttonStart.Enabled = !aRun;
				this.dockableWindowEditor.Enabled = !aRun;
				this.dockableWindowPhotoVec.Enabled = !aRun;
				this.dockableWindowTracer.Enabled = !aRun;

				// stream line
				this.undoToolStripButton.Enabled = !aRun;
				this.redoToolStripButton.Enabled = !aRun;
				this.toolSelectorStripSplitButton.Enabled = !aRun;
				this.unitToolStripSplitButton.Enabled = !aRun;
				this.optionsToolStripMenuItemButton.Enabled = !aRun;
				this.toolToolboxStripButton.Enabled = !aRun;
				this.toolMachineSettingsStripButton.Enabled = !aRun;
				this.toolMaterialSettingStripButton.Enabled = !aRun;
				this.toolPositionStripButton.Enabled = !aRun;
				this.zeroPointToolStripButton.Enabled = !aRun;
				this.toolStripButtonTimecalculation.Enabled = !aRun;
				this.measuretoolStripButton.Enabled = !aRun;
				this.toolchangetoolStripButton.Enabled = !aRun;
				this.toolStripButtonMeasureZAutomatically.Enabled = !aRun;
				this.toolStripButtonAltitude.Enabled = !aRun;
				this.jobStartToolStripButton.Enabled = !aRun;
				this.scanAreaToolStripButton.Enabled = !aRun;
				toolReferenceStripButton.Enabled = !aRun;
				this.manualMoveToolStripButton.Enabled = !aRun;
				this.toolStripButtonEasy3DSim.Enabled = !aRun;

				// While running, InitDialogsForDataType always gets false. When idle it gets true,
				// except for 2D vectors, which also get false.
				if (!aRun && myDocument.CncEditor.GetVectors().GetDimension() == Dimension.Level2D)
				{
					InitDialogsForDataType(false);
				}
				else
				{
					InitDialogsForDataType(!aRun);
				}

				// set enabled for Editor buttons
				this.toolPropertiesStripButton.Enabled = !aRun;
				this.toolMoveDrawStripButton.Enabled = !aRun;
				this.toolCopyDrawStripButton.Enabled = !aRun;
				this.toolRotateDrawStripButton.Enabled = !aRun;
				this.toolMirrorDrawStripButton.Enabled = !aRun;
				this.toolStretchDrawStripButton.Enabled = !aRun;
				this.toolStripButtonRadiuscorrection.Enabled = !aRun;
				this.toolStripButtonPathOptimisation.Enabled = !aRun;
				this.toolStripButtonSetInOut.Enabled = !aRun;
				this.toolStripButtonBridge.Enabled = !aRun;
				this.toolStripButtonDrillConverter.Enabled = !aRun;

				// The relative coordinate labels look raised when idle and sunken during a run,
				// giving a visible run indicator in the status bar.
				if (!aRun)
				{
					this.toolStripStatusLabelRelXCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
					this.toolStripStatusLabelRelYCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
					this.toolStripStatusLabelRelZCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
					this.toolStripStatusLabelRelZ2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
					this.toolStripStatusLabelRelACoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
					this.toolStripStatusLabelRelA2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
				}
				else
				{
					this.toolStripStatusLabelRelXCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
					this.toolStripStatusLabelRelYCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
					this.toolStripStatusLabelRelZCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
					this.toolStripStatusLabelRelZ2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
					this.toolStripStatusLabelRelACoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
					this.toolStripStatusLabelRelA2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
				}
				
				// Forces an immediate repaint so the disabled state shows before the job's work
				// starts.
				this.Update();
			}
		}

		/// <summary>
		/// Enables or disables the main menus, status strips and machine toolbar buttons together.
		/// Unlike RunDialogStatus it has no change guard and does not touch the editing buttons.
		/// </summary>
		public void EnableDialogs(bool aEnable)
		{
			/* menu */
			this.editToolStripMenuItem.Enabled         = aEnable;
			this.ViewToolStripMenuItem.Enabled         = aEnable;
			this.moveToolStripMenuItem.Enabled		   = aEnable;
			this.settingsToolStripMenuItem.Enabled     = aEnable;
			this.statusStripAbs.Enabled		   = aEnable;
			this.statusStripRel.Enabled	   = aEnable;
			this.SaveDlg(aEnable);
			// The move dialog state follows the document's live run state rather than aEnable.
			this.MoveDlg(this.myDocument.RunTime.IsRun());
			this.scanFileToolStripMenuItem.Enabled	   = aEnable;

			/* stream line */
			this.undoToolStripButton.Enabled = aEnable;
			this.redoToolStripButton.Enabled = aEnable;
			this.toolSelectorStripSplitButton.Enabled = aEnable;
			this.unitToolStripSplitButton.Enabled = aEnable;
			this.toolToolboxStripButton.Enabled = aEnable;
			this.toolMachineSettingsStripButton.Enabled = aEnable;
			this.toolMaterialSettingStripButton.Enabled = aEnable;
			this.toolPositionStripButton.Enabled = aEnable;
			this.zeroPointToolStripButton.Enabled = aEnable;
			this.jobStartToolStripButton.Enabled = aEnable;
			this.jobPauseToolStripButton.Enabled = aEnable;
			this.jobAbortToolStripButton.Enabled = aEnable;
			this.scanAreaToolStripButton.Enabled = aEnable;
			toolReferenceStripButton.Enabled = aEnable;
			this.manualMoveToolStripButton.Enabled = aEnable;

			this.Update();
		}

		/* functions for selector toolstrip select */
		public void SelectDialog(De.Selmerex.Editor.Selector.SelectorMode aSelectModus)
		{
			// Checks only the menu item that matches the selector mode and unchecks the other
			// four. Any mode not listed clears all five.
			switch (aSelectModus)
			{
				case De.Selmerex.Editor.Selector.SelectorMode.All :
				{
					selectAllToolStripMenuItem.Checked = true;
					selectDrillsToolStripMenuItem.Checked = false;
					selectVectorsToolStripMenuItem.Checked = false;
					selectPolylinesToolStripMenuItem.Checked = false;
					selectRadiusPolylinesToolStripMenuItem.Checked = false;
					break;
				}
				case De.Selmerex.Editor.Selector.SelectorMode.Drills :
				{
					selectDrillsToolStripMenuItem.Checked = true;
					selectAllToolStripMenuItem.Checked = false;
					selectVectorsToolStripMenuItem.Checked = false;
					selectPolylinesToolStripMenuItem.Checked = false;
					selectRadiusPolylinesToolStripMenuItem.Checked = false;
					break;
				}
				case De.Selmerex.Editor.Selector.SelectorMode.Vectors :
				{
					selectVectorsToolStripMenuItem.Checked = true;
					selectAllToolStripMenuItem.Checked = false;
					selectDrillsToolStripMenuItem.Checked = false;
					selectPolylinesToolStripMenuItem.Checked = false;
					selectRadiusPolylinesToolStripMenuItem.Checked = false;
					break;
				}
				case De.Selmerex.Editor.Selector.SelectorMode.Polygons :
				{
					selectPolylinesToolStripMenuItem.Checked = true;
					selectAllToolStripMenuItem.Checked = false;
					selectDrillsToolStripMenuItem.Checked = false;
					selectVectorsToolStripMenuItem.Checked = false;
					selectRadiusPolylinesToolStripMenuItem.Checked = false;
					break;
				}
				case De.Selmerex.Editor.Selector.SelectorMode.RadiusPolygon :
				{
					selectRadiusPolylinesToolStripMenuItem.Checked = true;
					selectPolylinesToolStripMenuItem.Checked = false;
					selectAllToolStripMenuItem.Checked = false;
					selectDrillsToolStripMenuItem.Checked = false;
					selectVectorsToolStripMenuItem.Checked = false;
					break;
				}
				default :
				{
					selectAllToolStripMenuItem.Checked = false;
					selectDrillsToolStripMenuItem.Checked = false;
					selectVectorsToolStripMenuItem.Checked = false;
					selectPolylinesToolStripMenuItem.Checked = false;
					selectRadiusPolylinesToolStripMenuItem.Checked = false;
					break;
				}	
			}
		}

		#endregion

		#region property

		/// <summary>
		/// Exposes the live File menu item, whose drop-down list ReduceFunctions changes.
		/// </summary>
		public ToolStripMenuItem MenuItemFile
		{
			get{return this.fileToolStripMenuItem;}
		}

		#endregion

		#endregion

		#endregion
	}
}
