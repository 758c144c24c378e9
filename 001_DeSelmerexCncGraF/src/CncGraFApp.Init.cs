/*
 * The partial main form handles manual jogging and point-to-point moves. It implements I_Runtime
 * so the document's run controller can poll or abort a manual move. It also sequences start-up and
 * shutdown. The constructor fixes the thread culture through SetCulture before building the
 * document, then the controls, then the Init* steps that copy document settings into menus,
 * toolbars and status bars. OnCreateControl finishes start-up once the window exists, opening SMC
 * settings when no configuration was passed in. ClosingHandler asks for confirmation, stops timers
 * and motion, and ends with a modal progress dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using De.Selmerex.CncGraF.Creator.Edit;
using De.Selmerex.CncGraF.Creator.Move;
using De.Selmerex.CncGraF.Creator.Settings;
using De.Selmerex.CncGraF.Dialog;
using De.Selmerex.CncGraF.Dialog.Info;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Entries;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using Divelements.WizardFramework;
using SeriousBit.Licensing;
using TD.SandDock.Rendering;

using CD = De.Selmerex.CncGraF.Document;
using CreatorMove = De.Selmerex.CncGraF.Creator.Move;
using Position = De.Selmerex.Utility.CNC.Position;
using Switch = De.Selmerex.SMC4D.Basics.Switch;

namespace De.Selmerex.CncGraF
{
    public partial class CncGraFApp : Form, I_Runtime
    {
        /// <summary>
        /// Returns the XY feed of the checked speed preset. Preset 1 is the fallback, so it is also
        /// used when preset 0 or 1 is checked. Preset 2 and 3 are tested in order, so 3 wins if
        /// both were checked. The double is narrowed to float for the Commute constructor.
        /// </summary>
        float GetSpeedXY()
        {
            double speed = floatingUpDownSpeedXY1.Value;
            if (radioButtonSpeed2.Checked) speed = floatingUpDownSpeedXY2.Value;
            if (radioButtonSpeed3.Checked) speed = floatingUpDownSpeedXY3.Value;
            return (float)speed;
        }

        /// <summary>
        /// Same preset selection as GetSpeedXY, for the Z feed; buttonStart_Click uses both
        /// together with GetSpeedA.
        /// </summary>
        float GetSpeedZ()
        {
            double speed = floatingUpDownSpeedZ1.Value;
            if (radioButtonSpeed2.Checked) speed = floatingUpDownSpeedZ2.Value;
            if (radioButtonSpeed3.Checked) speed = floatingUpDownSpeedZ3.Value;
            return (float)speed;
        }

		/// <summary>
		/// Returns the step distance of the checked move preset, or 0 when none of the three move
		/// radio buttons is checked.
		/// </summary>
		double GetValue()
		{
			if(radioButtonMove1.Checked) return floatingUpDownMove1.Value;
			if(radioButtonMove2.Checked) return floatingUpDownMove2.Value;
			if(radioButtonMove3.Checked) return floatingUpDownMove3.Value;
			return 0;
	
		}

		/// <summary>
		/// Every speed radio button calls SetSpeed. CheckedChanged fires both on the button being
		/// cleared and on the one being checked, so switching presets runs it twice.
		/// </summary>
		private void radioButtonSpeed0_CheckedChanged(object sender, System.EventArgs e)
		{
            SetSpeed();
		}

		private void radioButtonSpeed1_CheckedChanged(object sender, System.EventArgs e)
		{
            SetSpeed();
		}

		private void radioButtonSpeed2_CheckedChanged(object sender, System.EventArgs e)
		{
            SetSpeed();
		}

        private void radioButtonSpeed3_CheckedChanged(object sender, System.EventArgs e)
        {
            SetSpeed();
        }

        /// <summary>
        /// Copies all nine preset fields (XY, Z and A for presets 1 to 3) into the document's
        /// manual-move settings. Edits reach the settings only when focus leaves a speed field, not
        /// while typing.
        /// </summary>
        private void floatingUpDownSpeed_Leave(object sender, System.EventArgs e)
        {
            myDocument.Settings.ManualMove.Speed1.XY = floatingUpDownSpeedXY1.Value;
            myDocument.Settings.ManualMove.Speed2.XY = floatingUpDownSpeedXY2.Value;
            myDocument.Settings.ManualMove.Speed3.XY = floatingUpDownSpeedXY3.Value;
            myDocument.Settings.ManualMove.Speed1.Z = floatingUpDownSpeedZ1.Value;
            myDocument.Settings.ManualMove.Speed2.Z = floatingUpDownSpeedZ2.Value;
            myDocument.Settings.ManualMove.Speed3.Z = floatingUpDownSpeedZ3.Value;
            myDocument.Settings.ManualMove.Speed1.A = floatingUpDownSpeedA1.Value;
            myDocument.Settings.ManualMove.Speed2.A = floatingUpDownSpeedA2.Value;
            myDocument.Settings.ManualMove.Speed3.A = floatingUpDownSpeedA3.Value;
        }

		private void buttonStart_Click(object sender, System.EventArgs e)
		{
            // The dialog enters its running state before the fields are parsed, so the
            // parse-failure path below has to switch it back.
            RunDialogStatus(true);
            double x;
            double y;
            double z;
            double aAxis;
            // double.TryParse uses the thread's CurrentCulture, which SetCulture fixed earlier. With
            // DecimalAlwaysPoint on, the culture is invariant and a point is expected. A field
            // that is empty or not a number leaves the run state and returns before any motion starts.
            if (!double.TryParse(this.textBoxExX.Text, out x) || !double.TryParse(this.textBoxExY.Text, out y)
                || !double.TryParse(this.textBoxExZ.Text, out z) || !double.TryParse(this.textBoxExA.Text, out aAxis))
            {
                RunDialogStatus(false);
                return;
            }
            // In material-zero mode the typed values are offsets from the stored material zero,
            // and adding the zero makes them absolute. For example, X 10 with zero X 25 targets X
            // 35. The A axis is shifted the same way.
            if (radioButtonZeroMaterial.Checked)
            {
                Position position = myDocument.CncEditor.Edit.Positions.GetZeroMaterial();
                x = x + position.X;
                y = y + position.Y;
                z = z + position.Z;
                aAxis = aAxis + position.A;
            }

            // IsAtArea receives only X, Y and Z, so A is not checked. Outside the area the move
            // goes on only if the user answers Yes, and No is the default button.
            if (!myDocument.IsAtArea(x, y, z, false))
            {
                if (!ShowYesNo("cncGraF_45", 45, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                    myDocument.Settings.ExternStartSignals.DisableMessageBoxes))
                {
                    return;
                }
            }

            // A new Location is built for each click. The Fahren radio selects MoveTo, otherwise
            // Commute is used. Both get the same target point and the three speeds of the current
            // preset.
            Location location = new Location(this, true, true);
            location.ViewPercent = false;
            if (radioButtonFahren.Checked)
            {
                location.MoveTo(new Commute(new PointD4D(x, y, z, aAxis), GetSpeedXY(), GetSpeedZ(), GetSpeedA(), false));
                return;
            }
            location.Commute(new Commute(new PointD4D(x, y, z, aAxis), GetSpeedXY(), GetSpeedZ(), GetSpeedA(), false));
		}

		private void buttonAbort_Click(object sender, System.EventArgs e)
		{
            // Stops the active run through the document's RunTime rather than the manual move
            // itself, so whatever run is registered there receives the abort.
            myDocument.RunTime.Abort();
		}

		/// <summary>
		/// Fills the X field with the current position rounded to three decimals, for example
		/// 12.34567 becomes "12.346". The value is relative to material zero when that mode is on,
		/// matching how buttonStart_Click reads the field back. ToString and TryParse both use the
		/// thread culture, so the text parses again.
		/// </summary>
		private void buttonSetX_Click(object sender, System.EventArgs e)
		{
			if(radioButtonZeroMaterial.Checked)
			{
				textBoxExX.Text = Math.Round(myDocument.CoordinateAdmin.GetRelativX(),3).ToString();
			}
			else
			{
				textBoxExX.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutX(),3).ToString();
			}
		}

		/// <summary>
		/// Same as buttonSetX_Click for the Y axis.
		/// </summary>
		private void buttonSetY_Click(object sender, System.EventArgs e)
		{
			if(radioButtonZeroMaterial.Checked)
			{
				textBoxExY.Text = Math.Round(myDocument.CoordinateAdmin.GetRelativY(),3).ToString();                
			}
			else
			{
				textBoxExY.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutY(),3).ToString();
			}
		}

		/// <summary>
		/// Same as buttonSetX_Click for the Z axis.
		/// </summary>
		private void buttonSetZ_Click(object sender, System.EventArgs e)
		{
			if(radioButtonZeroMaterial.Checked)
			{
				textBoxExZ.Text = Math.Round(myDocument.CoordinateAdmin.GetRelativZ(),3).ToString();
			}
			else
			{
				textBoxExZ.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutZ(),3).ToString();
			}
		}

		/// <summary>
		/// Same as buttonSetX_Click for the A axis, which may be labelled Z2 by InitZ2.
		/// </summary>
		private void buttonSetA_Click(object sender, System.EventArgs e)
		{
			if(radioButtonZeroMaterial.Checked)
			{
				textBoxExA.Text = Math.Round(myDocument.CoordinateAdmin.GetRelativA(),3).ToString();
			}
			else
			{
				textBoxExA.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutA(),3).ToString();
			}
		}

        private void buttonMoveFreeAxis_Click(object sender, EventArgs e)
        {
            // Each click creates its own Location for the free-axis move, as buttonStart_Click
            // does.
            Location location = new Location(this, true, true);
            location.MoveFreeAxis();
        }

        #region I_Runtime implementation

        public void Abort()
        {
            Terminate();
        }

        /// <summary>
        /// Stops the manual move only while its status is INTERPOLATION; in any other status Abort
        /// has no effect.
        /// </summary>
        void Terminate()
        {
            if (myManualMove.Status == ManualMoveStati.INTERPOLATION)
            {
                myManualMove.Stop();
            }
        }

        public void Pause()
        {
        }

        public int Status
        {
            // Reports the manual move's own status value, so the run controller sees INTERPOLATION
            // while a jog is under way.
            get { return myManualMove.Status; }
        }

        public string RunName
        {
            get { return "ManualMove"; }
        }

        public void Check()
        {
            // Check refreshes the coordinate display from CoordinateAdmin and does not touch the
            // manual move.
            myDocument.CoordinateAdmin.UpdateCoordinates();
        }
        public bool LockDialog
        {
            get { return false; }
        }

        public void TactPlus()
        {
        }
        public void TactMinus()
        {
        }

        #endregion I_Runtime implementation

        readonly Creator.Copyright myCopyright = new Creator.Copyright();
        readonly SerialsManager myManager = new SerialsManager("Sample Licensee", "<LICENSE_KEY>");
        /// <summary>
        /// Image and icon lookup by name: "ReadOnly", "ReadWrite" and "nc_easy" are read from it
        /// below.
        /// </summary>
        readonly ResourceManager myGlobResources = new ResourceManager("De.Selmerex.Properties.Resources", typeof(CncGraFApp).Assembly);
        readonly FindReplaceOptions myFindReplaceOptions = new FindReplaceOptions();
        private int myLastLineIn = -1;
        private readonly string C_VideoMarker_Guid = "{ABCA21E2-312B-3450-2332-211521314E56}";
        private readonly string C_VideoMarkingSystemRegistrySubKey = "Video Marking System";

        public CncGraFApp(object aEntry, string[]args, GeneralSettings aSettings)
		{
			try
            {
                // The cast throws InvalidCastException if aEntry does not implement I_Entry. The
                // entry window stays open until OnCreateControl closes it.
                myEntry = (I_Entry)aEntry;
                myArgs = args;


                myManager.PublicKey = "<PUBLIC_KEY>";

                myFreeSNList = new string[] { "<FREE_SERIAL_1>", "<FREE_SERIAL_2>", "<FREE_SERIAL_3>" };
                // The culture is set before anything else is created, so all later objects format
                // numbers in it. If SetCulture throws, for example on an unknown culture name, the
                // passed settings are replaced by defaults with en-GB. myConfigLoaded keeps
                // whatever SetCulture had set before it threw.
                try
                {
                    aSettings = SetCulture(aSettings);
                }
                catch
                {
                    aSettings = new GeneralSettings();
                    aSettings.CultureName = "en-GB";
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(aSettings.CultureName);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(aSettings.CultureName);
                }
                
                // The document is created and initialised with the free serial list before
                // InitializeComponent. The Init* calls that follow read myDocument.Settings into
                // the controls and need both to exist.
                myDocument = new CncGraFDoc(this, aSettings);
                myDocument.Init(myFreeSNList);

				InitializeComponent();
				InitRenderMode();
				InitProductProptery();
   				InitObjects();
				InitSyntaxEditor();
				InitPhotoVecAndTracer();
                InitAreaAndMaterialView();
                // Dialogs start disabled; these calls sit inside the try, while the menu, toolbar,
                // sensor, neutral-line, autosave and Z2 setup below run after it.
                EnableDialogs(false);
			}
			catch(Exception ex)
			{
				throw ex;
			}
            InitMenue();
            InitToolBars();
            InitHeightSensor();
            InitNeutralLines();
            InitAutoSave();
            InitZ2();
        }

        /// <summary>
        /// Syncs the 2D material button and the 3D no-area button with the view settings.
        /// </summary>
        public void InitAreaAndMaterialView()
        {
            toolStripButton2DViewMaterial.Checked = myDocument.Settings.Editor.Material.View;
            toolStripButton3DViewAreaDisable.Checked = myDocument.Settings.View3D.ViewAreaNo;
        }
        /// <summary>
        /// One flag enables or disables every 2D-only command listed here: radius, sequencing,
        /// polyline order, bridge, in/out, drill conversion, mirror, stretch and split. It covers
        /// the navigation buttons, menu items, separators and toolbar buttons alike.
        /// </summary>
        public void InitDialogsForDataType(bool a2d)
        {

            navigationButtonRadiusForPolyline.Enabled = a2d;
            navigationButtonRadiusAsHole.Enabled = a2d;
            navigationButtonDelRadius.Enabled = a2d;
            navigationButtonSetSequencing.Enabled = a2d;
            navigationButtonPolylineBevore.Enabled = a2d;
            navigationButtonPolylineAtBeginning.Enabled = a2d;
            navigationButtonPolylineAtEnd.Enabled = a2d;
            navigationButtonShowSequencing.Enabled = a2d;

            routePropertiesToolStripMenuItem.Enabled = a2d;
            toolStripSeparator38.Enabled = a2d;
            radiusSetToolStripMenuItem.Enabled = a2d;
            radiusSetAsDrillToolStripMenuItem.Enabled = a2d;
            radiusDelToolStripMenuItem.Enabled = a2d;
            toolStripSeparator37.Enabled = a2d;
            setsequenceToolStripMenuItem.Enabled = a2d;
            polylineBevoreToolStripMenuItem.Enabled = a2d;
            polylineAtStartToolStripMenuItem.Enabled = a2d;
            polylineAtEndToolStripMenuItem.Enabled = a2d;
            showSequenceToolStripMenuItem.Enabled = a2d;
            toolStripSeparator39.Enabled = a2d;
            setbridgeToolStripMenuItem.Enabled = a2d;
            eintauchenUndHerausstechenToolStripMenuItem.Enabled = a2d;
            drillpointsconverterToolStripMenuItem.Enabled = a2d;
            startpointsToolStripMenuItem.Enabled = a2d;
            threadToolStripMenuItem.Enabled = a2d;
            toolStripSeparator41.Enabled = a2d;

            toolPropertiesStripButton.Enabled = a2d;
            toolStretchDrawStripButton.Enabled = a2d;
            toolStripButtonSetInOut.Enabled = a2d;
            toolStripButtonBridge.Enabled = a2d;
            toolStripButtonDrillConverter.Enabled = a2d;

            drawMirrorToolStripMenuItem.Enabled = a2d;
            drawStretchToolStripMenuItem.Enabled = a2d;
            drawSplitVectorsToolStripMenuItem.Enabled = a2d;
            drillconverterToolStripMenuItem.Enabled = a2d;
        }

        public void InitZ2()
        {

            // With Z2 on, the fourth-axis button and its three labels read "Z2" instead of "A".
            // The same text box and speed fields serve either way.
            if(myDocument.Settings.SMC.Z2.On)
            {
                buttonSetA.Text = "Z2";
                label1A.Text = "Z2";
                label2A.Text = "Z2";
                label3A.Text = "Z2";
            }
            else
            {
                buttonSetA.Text = "A";
                label1A.Text = "A";
                label2A.Text = "A";
                label3A.Text = "A";
            }
        }
        public void InitAutoSave()
        {
            if(myDocument.Settings.Options.Save)
            {
                // Minutes are turned into milliseconds, so 5 minutes gives 300000. A value of 0
                // would make Interval 0, which a Windows Forms Timer rejects with
                // ArgumentOutOfRangeException.
                timerSave.Interval = myDocument.Settings.Options.Minutes * 60 * 1000;
                timerSave.Start();
            }
            else
            {
                timerSave.Stop();
            }

        }
        /// <summary>
        /// Shows the read-only or read-write image from the global resources in the status bar.
        /// </summary>
        public void SetReadOnly(bool aReadOnly)
        {
            if(aReadOnly)
            {
                toolStripStatusLabelReadOnly.Image = (Image)myGlobResources.GetObject("ReadOnly");
            }
            else
            {
                toolStripStatusLabelReadOnly.Image = (Image)myGlobResources.GetObject("ReadWrite");
            }
        }
        public void SaveDlg(bool aTrue)
        {
            if (myDocument.CncEditor != null)
            {
                // Save, save-as and export are all disabled when either vectors or drills hold raw
                // Bytes. They are also disabled when both lists are empty and aTrue is set. For
                // example, aTrue true with no vectors, no drills and null Bytes disables all four.
                if (myDocument.CncEditor.GetVectors().Bytes != null || myDocument.CncEditor.GetDrills().Bytes != null || ((myDocument.CncEditor.GetVectors().List.Count == 0 && myDocument.CncEditor.GetDrills().List.Count == 0) && (aTrue == true)))
                {
                    saveToolStripMenuItem.Enabled = false;
                    saveAsToolStripMenuItem.Enabled = false;
                    saveFileToolStripButton.Enabled = false;
                    exportToolStripMenuItem.Enabled = false;
                }
                else
                {
                    // The file type is compared as the exact string; for that NC type saving stays
                    // off while export still follows aTrue.
                    if(myDocument.FileType == "*.nc;*.ncp")
                    {

                        saveToolStripMenuItem.Enabled = false;
                        saveAsToolStripMenuItem.Enabled = false;
                        saveFileToolStripButton.Enabled = false;
                    }
                    else
                    {
                        saveToolStripMenuItem.Enabled = aTrue;
                        saveAsToolStripMenuItem.Enabled = aTrue;
                        saveFileToolStripButton.Enabled = aTrue;
                    }

                    exportToolStripMenuItem.Enabled = aTrue;
                    // Export is withdrawn again for PhotoVec-sourced vectors when the photo
                    // licence check fails; the check runs only if export was about to be enabled.
                    if (exportToolStripMenuItem.Enabled == true
                        && myDocument.CncEditor.GetVectors().DataFrom == DataFrom.PhotoVec
                        && Lic.CheckPhoto(this) == false)
                    {
                        exportToolStripMenuItem.Enabled = false;
                    }
                }
            }

        }
        private void MoveDlg(bool aRun)
        {
            // When idle with an editor, each go-to item is enabled only if its position is in use.
            // The measure point has a menu item but no toolbar button.
            if (myDocument.CncEditor != null && !aRun)
            {
                zeroPointToolStripMenuItem.Enabled = myDocument.CncEditor.Edit.Positions.IsZeroUsed();
                toolMoveToZeroPointStripButton.Enabled = zeroPointToolStripMenuItem.Enabled;
                parkPointToolStripMenuItem.Enabled = myDocument.CncEditor.Edit.Positions.IsParkUsed();
                toolMoveToParkPointStripButton.Enabled = parkPointToolStripMenuItem.Enabled;
                measurePointToolStripMenuItem.Enabled = myDocument.CncEditor.Edit.Positions.IsMeasureUsed();
            }
            else
            {
                // While running, every item is disabled. With no editor and not running, all are
                // enabled without checking positions.
                zeroPointToolStripMenuItem.Enabled = !aRun;
                toolMoveToZeroPointStripButton.Enabled = !aRun;
                parkPointToolStripMenuItem.Enabled = !aRun;
                toolMoveToParkPointStripButton.Enabled = !aRun;
                measurePointToolStripMenuItem.Enabled = !aRun;
            }
        }
        private void InitPhotoVecAndTracer()
        {
            // PhotoVec and the tracer both get the configuration directory before their init call.
            // The docked window title shows the PhotoVec version string.
            C_cncGraF Dir = new C_cncGraF();
            photoVecControl.WorkDirectory = Dir.ConfigDirectory;
            photoVecControl.Init();
            dockableWindowPhotoVec.Text = photoVecControl.Version;

            tracer.WorkDirectory = Dir.ConfigDirectory;
            tracer.init();
        }

		private void InitRenderMode()
		{
            // Only the non-XP style changes anything: it switches to the Everett renderer, system
            // tool-strip rendering and Control-coloured backgrounds. The XP style keeps the
            // designer's settings.
            if (myDocument.Settings.XPStyle == false)
            {
                sandDockManager.Renderer = new EverettRenderer();

                toolStripTop.RenderMode = ToolStripRenderMode.System;
                toolStrip3DView.RenderMode = ToolStripRenderMode.System;

                toolStripTop.RenderMode = ToolStripRenderMode.System;
                statusStripRel.RenderMode = ToolStripRenderMode.System;
                statusStripAbs.RenderMode = ToolStripRenderMode.System;
                statusStripBottom.RenderMode = ToolStripRenderMode.System;
                statusStripText.RenderMode = ToolStripRenderMode.System;

                menuStrip.RenderMode = ToolStripRenderMode.System;
                menuStripEditor.RenderMode = ToolStripRenderMode.System;

                menuStrip.BackColor = SystemColors.Control;
                menuStripEditor.BackColor = SystemColors.Control;
                toolStripTop.BackColor = SystemColors.Control;
                statusStripAbs.BackColor = SystemColors.Control;
                statusStripRel.BackColor = SystemColors.Control;

                tabbedDocument3DView.BackColor = SystemColors.Control;

                // Find with searchAllChildren false looks only at direct children of the tabbed
                // document; if the strip is not found, its colour stays as designed.
                Control[] findResult = tabbedDocument3DView.Controls.Find("toolStrip3DView", false);

                if (findResult.Length > 0)
                {
                    ((ToolStrip)findResult[0]).BackColor = SystemColors.Control;
                }


                tabbedDocument2DView.BackColor = SystemColors.Control;

                findResult = tabbedDocument2DView.Controls.Find("toolStripDraw", false);

                if (findResult.Length > 0)
                {
                    ((ToolStrip)findResult[0]).BackColor = SystemColors.Control;
                }

                dockableWindowEditor.BackColor = SystemColors.Control;
            }
		}
        public GeneralSettings SetCulture(GeneralSettings aSettings)
        {
            // Without settings, a fresh GeneralSettings is made and myConfigLoaded is cleared,
            // which makes OnCreateControl open the SMC settings. If the thread culture is one of
            // the seven listed, it is kept and stored. Otherwise both thread cultures switch to
            // the default CultureName of GeneralSettings.
            if (aSettings == null)
            {
                myConfigLoaded = false;
                aSettings = new GeneralSettings();
                if(Thread.CurrentThread.CurrentCulture.Name.Equals("de-DE") 
                    || Thread.CurrentThread.CurrentCulture.Name.Equals("pl-PL")
                    || Thread.CurrentThread.CurrentCulture.Name.Equals("nl-NL")
                    || Thread.CurrentThread.CurrentCulture.Name.Equals("es-ES")
                    || Thread.CurrentThread.CurrentCulture.Name.Equals("hu-HU")
                    || Thread.CurrentThread.CurrentCulture.Name.Equals("fr-FR")
                    || Thread.CurrentThread.CurrentCulture.Name.Equals("pt-BR"))
                {
                    aSettings.CultureName = Thread.CurrentThread.CurrentCulture.Name;
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(aSettings.CultureName);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(aSettings.CultureName);
                }
                            
            }
            else
            {
                // With loaded settings, DecimalAlwaysPoint sets the invariant culture for number
                // formatting while the UI culture still follows CultureName. For example, German
                // menus can go with "1.5" as input.
                myConfigLoaded = true;
                if (aSettings.DecimalAlwaysPoint == true)
                {
                    Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(aSettings.CultureName);
                }
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(aSettings.CultureName);
                
            }
            return aSettings;
        }
        private void InitProductProptery()
        {
            SetProductName();
        }
        public void SetProductName()
        {
            // Builds the window title from SMC name, file path and reduced-functions note. An
            // empty name and path give "NC-EAS(Y)- [?]  [?]", with two spaces. Name "Mill" and
            // path "a.cnc" give "NC-EAS(Y)- [Mill] [a.cnc]".
            string name = "";
            if (myDocument.Settings.SMC.Name.Length == 0)
            {
                name = "NC-EAS(Y)- [?] ";
            }
            else
            {
                name = "NC-EAS(Y)- [" + myDocument.Settings.SMC.Name + "] ";
            }


            if (myDocument.FullPath.Length == 0)
            {
                name += " [?]";
            }
            else
            {
                name += "[" + myDocument.FullPath + "]";
            }
            if (myDocument.Settings.Functionality.ReduceFunctions)
            {
                name += " - " + myDocument.GetResourceString("cncGraF_164");
            }

            Text = name;
        }

        private void InitObjects()
        {
            // The recent-files list is refreshed first; each helper below is built around this
            // form.
            myDocument.Dialog.UpdateLastFiles(this);
            myStepSimulation = new StartSimulation(this);
            myRadiusCorrectionSelected = new RadiusCorrectionSelected(this);
            myThreadSelected = new ThreadSelected(this);
            myTeachIn = new TeachIn(this);
        }

        /// <summary>
        /// Applies the fonts stored in settings to the relative and absolute coordinate status
        /// bars.
        /// </summary>
        private void InitStatusBars()
        {
            StatusBarRCoordinatesFont(myDocument.Settings.RelStatusFont.FamilyName, myDocument.Settings.RelStatusFont.Size);
            StatusBarACoordinatesFont(myDocument.Settings.AbsStatusFont.FamilyName, myDocument.Settings.AbsStatusFont.Size);
        }

		private void InitMenue()
		{
            InitAbsRelBars();

            Icon = (Icon)myGlobResources.GetObject("nc_easy");

            // The status timer ticks every 110 ms.
            timerStatus.Interval = 110;
            toolStripStatusLabelMM.Text =
                myDocument.GetResourceString("cncGraF_30");
            toolStripStatusLabelABS.Text =
                myDocument.GetResourceString("cncGraF_32");

            rasterToolStripMenuItem.Checked = myDocument.Settings.Editor.Raster.View;
            neutralVectorsToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowNeutralLines;
            toolStripButton3dViewNeutralVectors.Checked = myDocument.Settings.Editor.View.ShowNeutralLines;



            colorTransparencyToolStripMenuItem.Checked = myDocument.Settings.Editor.View.TransparenceOn;
            scanAreaToolStripMenuItem.Checked = myDocument.Settings.Editor.ScanSettings.ScanShow;
            starpointsToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowStartPoints;
            StartingAndFinalPointsOfVectorsToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowVectorSegment;
            millDirectionToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowMillDirection;
            xPStyleToolStripMenuItem.Checked = myDocument.Settings.XPStyle;
            // If the stored dock layout cannot be applied, the exception is swallowed and the
            // designer layout stays.
            try
            {
                sandDockManager.SetLayout(myDocument.Settings.SandDockLayout303);
            }
            catch
            {
            }

            // Checks only the language menu item matching CultureName; an unlisted culture leaves
            // every language item unchecked.
            if (myDocument.Settings.CultureName.Equals("de-DE"))
            {
                deutschToolStripMenuItem.Checked = true;
            }
            else if (myDocument.Settings.CultureName.Equals("pl-PL"))
            {
                polskiToolStripMenuItem.Checked = true;
            }
            else if (myDocument.Settings.CultureName.Equals("en-GB"))
            {
                englishToolStripMenuItem.Checked = true;

            }
            else if (myDocument.Settings.CultureName.Equals("nl-NL"))
            {
                nederlandsToolStripMenuItem.Checked = true;

            }
            else if (myDocument.Settings.CultureName.Equals("es-ES"))
            {
                spainToolStripMenuItem.Checked = true;

            }
            else if (myDocument.Settings.CultureName.Equals("hu-HU"))
            {
                hungarianToolStripMenuItem.Checked = true;

            }
            else if (myDocument.Settings.CultureName.Equals("fr-FR"))
            {
                frenchToolStripMenuItem.Checked = true;
            }
            else if (myDocument.Settings.CultureName.Equals("pt-BR"))
            {
                brazilianToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Shows absolute and relative coordinate labels only for axes that are switched on. The Z2
        /// labels follow OnZ2toZ, not Z2.On, and the A2 labels follow the double-A setting.
        /// </summary>
        public void InitAbsRelBars()
        {
            toolStripStatusLabelAbsXCoordinates.Visible = myDocument.Settings.SMC.AxisX.On;
            toolStripStatusLabelRelXCoordinates.Visible = myDocument.Settings.SMC.AxisX.On;
            toolStripStatusLabelAbsYCoordinates.Visible = myDocument.Settings.SMC.AxisY.On;
            toolStripStatusLabelRelYCoordinates.Visible = myDocument.Settings.SMC.AxisY.On;
            toolStripStatusLabelAbsZCoordinates.Visible = myDocument.Settings.SMC.AxisZ.On;
            toolStripStatusLabelRelZCoordinates.Visible = myDocument.Settings.SMC.AxisZ.On;

            toolStripStatusLabelAbsACoordinates.Visible = myDocument.Settings.SMC.AxisA.On;
            toolStripStatusLabelRelACoordinates.Visible = myDocument.Settings.SMC.AxisA.On;

            toolStripStatusLabelAbsZ2Coordinates.Visible = myDocument.Settings.SMC.Z2.OnZ2toZ;
            toolStripStatusLabelRelZ2Coordinates.Visible = myDocument.Settings.SMC.Z2.OnZ2toZ;
            toolStripStatusLabelAbsA2Coordinates.Visible = myDocument.Settings.SMC.AxisA.Double;
            toolStripStatusLabelRelA2Coordinates.Visible = myDocument.Settings.SMC.AxisA.Double;
        }

        private void InitToolBars()
		{
			// Menu checks and strip visibility follow the toolbox settings. The 2D vertical item
			// is only checked here, without showing or hiding a strip. The two AdjustToolStrip
			// calls then apply the stored button layout to the top and 3D strips.
			horizontalIconsToolStripMenuItem.Checked = myDocument.Settings.Toolbox.ViewHorIcons;
			toolStripTop.Visible = myDocument.Settings.Toolbox.ViewHorIcons;

			verticalIconsToolStripMenuItem.Checked = myDocument.Settings.Toolbox.View2DVerIcons;
			vertical3DIconsToolStripMenuItem.Checked = myDocument.Settings.Toolbox.View3DVerIcons;
			toolStrip3DView.Visible = myDocument.Settings.Toolbox.View3DVerIcons;

			absoluteCoordinatesToolStripMenuItem.Checked = myDocument.Settings.Toolbox.ViewAbsCoordinates;
			statusStripAbs.Visible = myDocument.Settings.Toolbox.ViewAbsCoordinates;
			relativeCoordinatesToolStripMenuItem.Checked =myDocument.Settings.Toolbox.ViewRelCoordinates;
			statusStripRel.Visible = myDocument.Settings.Toolbox.ViewRelCoordinates;

            myDocument.Settings.AdjustToolStrip.SetAdjustToolStrip(toolStripTop, "toolStripSeparatorH");
            myDocument.Settings.AdjustToolStrip3DSettings.SetAdjustToolStrip(toolStrip3DView, "toolStripSeparatorV3D");
		}

        public void InitZeroPointsIkons()
        {
            // With no editor the zero-point buttons keep their current state; otherwise all four
            // follow whether a zero point is in use.
            if (myDocument.CncEditor != null)
            {
                bool zeroused = myDocument.CncEditor.Edit.Positions.IsZeroUsed();
                toolStripButtonXYToolStripButton.Enabled = zeroused;
                zeroPointXToolStripButton.Enabled = zeroused;
                zeroPointYToolStripButton.Enabled = zeroused;
                zeroPointZToolStripButton.Enabled = zeroused;
            }
        }

		public void InitHeightSensor()
		{
			// The check mark follows Calibrated, but the delete item is enabled only when a
			// non-zero HeightZ is stored.
			deleteCalibrationToolStripMenuItem.Checked = myDocument.Settings.HeightSensor.Calibrated; 
			if(myDocument.Settings.HeightSensor.HeightZ == 0)
			{
				deleteCalibrationToolStripMenuItem.Enabled = false;
			}
			else
			{
				deleteCalibrationToolStripMenuItem.Enabled = true;
			}
		}

		private void InitNeutralLines()
		{
			// All three neutral-line toggles (menu, 3D button, 2D button) mirror the same setting.
			neutralVectorsToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowNeutralLines;
			toolStripButton3dViewNeutralVectors.Checked = myDocument.Settings.Editor.View.ShowNeutralLines;
			toolStripButton2dViewNeutralVectors.Checked = myDocument.Settings.Editor.View.ShowNeutralLines;
		}

        public void InitSyntaxEditor()
        {
            // The snippet folder is culture-specific, under editor, the culture name and snippets,
            // so each language has its own snippet set. The menu checks then mirror the editor's
            // current highlighting and line-number states.
            myDin66025CodeSnippetFolder = new CodeSnippetFolder("Syntax",
                Application.StartupPath + "\\editor\\" + myDocument.Settings.CultureName + "\\\\snippets"+ "\\" + "Din66025");

            LoadSyntaxEditorXmlLanguageDefinition(Language.Din66025);

            highlightCurrentLineToolStripMenuItem.Checked =  syntaxEditor.CurrentLineHighlightingVisible;
            lineNumberToolStripMenuItem.Checked =  syntaxEditor.LineNumberMarginVisible;
        }


		protected override void OnCreateControl()
		{
            // This runs once the control is created: it closes the entry window, then sets up the
            // 2D view, move, status fonts and reduced mode.
            myEntry.Close();
			Init2DView();
			InitMove();
            InitStatusBars();
			InitReduce();
		
			// Without a loaded configuration, the SMC settings dialog opens first. Then a sample
			// zero point built with AxisLength.Z minus 1 is saved, but only when that is positive;
			// for example, an axis length of 100 gives 99.
			if(!myConfigLoaded)
			{
				Creator.Settings.SMCSettings smcSettings = new Creator.Settings.SMCSettings(this);
				smcSettings.Open(); 
				int step = myDocument.Settings.Editor.AxisLength.Z-1;
				if(step > 0)
				{
					myCncEditor.Edit.Positions.Save(new Position(3,0,0,step,0,"sample zero point",true));
				}
			}
			// Millimetre and absolute mode are forced on every start, whatever was used last.
			Init_ABS_REL_MM_INC();
			InitZeroPointsIkons();

			// The auto tool changer info dialog is shown modally only when both the changer and
			// its status check are on.
			if(myDocument.Settings.Editor.AutoTool.On && myDocument.Settings.Check.AutoToolStatus)
			{
				DlgAutoToolChangerInfo dlgAutoToolChangerInfo = new DlgAutoToolChangerInfo(this);
				dlgAutoToolChangerInfo.ShowDialog(this);
			}
            // Automatic file loading starts its loader and the polling timer together; both depend
            // on AutoFileLoadSettings.On.
            if (myDocument.Settings.AutoFileLoadSettings.On)
            {
                myAutoFileLoad = new Autoload.AutoFileLoad(myDocument.Settings.AutoFileLoadSettings);
                myAutoFileLoad.Start();
                timerAutoFileLoad.Start();
            }
		    // The base call comes last, after all the setup above.
		    base.OnCreateControl();
		}

		private void Init_ABS_REL_MM_INC()
		{
			millimeterToolStripMenuItem.Checked = true;
			myDocument.CncEditor.View.SetMM(millimeterToolStripMenuItem.Checked);
			absolutToolStripMenuItem.Checked = true;
			myDocument.CncEditor.View.SetAbsolut(absolutToolStripMenuItem.Checked);
		}

        public void ClosingHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A running job needs confirmation 42 to close. When idle, confirmation 173 is asked
            // only if CloseMessage is set. Cancel in either case sets e.Cancel and skips all
            // shutdown steps.
            if (myDocument.RunTime.IsRun() == true)
            {
                if (!ShowOKCancel("cncGraF_42", 42, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (myDocument.Settings.Check.CloseMessage == true)
            {
                if (!ShowOKCancel("cncGraF_173", 173, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // The autosave timer is stopped first so it cannot fire during shutdown. Then any run
            // is aborted and video is closed before the optional reference run.
            timerSave.Stop();

            myDocument.RunTime.Abort();
            CloseVideo();

            if (myDocument.Settings.Check.ReferenceBevorProgrammEnd)
            {
                Reference(false);
            }

            // Licence info is stored and the controller connection disabled before the manual-move
            // dialog values are copied into settings.
            SetLicInfo();
            new Switch(myDocument.Connector);
            myDocument.Connector.Disable();


            UpdateSettingsFromManualMoveDialog();

            // The close progress dialog is modal, so the handler returns only after it has been
            // dismissed.
            DlgProgressClose dlgProgressClose = new DlgProgressClose(this, "NC-EAS(Y)");
            dlgProgressClose.ShowDialog(this);
        }
    }
}
