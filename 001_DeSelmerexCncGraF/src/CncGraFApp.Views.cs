/*
 * Connects the main window's status bar, toolbars, key handlers and dockable tools to the shared
 * document, and keeps the 2D editor and the OpenGL 3D view (glView) consistent with it. At load,
 * the 3D view is built first (3D is switched off if that fails), then a file may be loaded, the
 * connection is checked, the timers start and a reference run may begin. Geometry flows from the
 * editor, or from the PhotoVec and tracer polygon lists, into glView through Update3Dlines.
 * Update3Dlines then calls Update3DViewAndPositions to size the work area and material, and
 * re-applies the tool shape. Most 3D calls are guarded by Is3DView because glView may be missing
 * or disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.Creator;
using De.Selmerex.CncGraF.Dialog.Info;
using De.Selmerex.CncGraF.Creator.Settings;
using System.Drawing.Text;
using System.IO;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor;
using TD.SandDock;

namespace De.Selmerex.CncGraF
{
    public partial class CncGraFApp : Form , I_Runtime 
    {

        /// <summary>
        /// Tries to enable the connector only while no job is running, and changes the status bar
        /// only when the connector's Enabled state actually flips. Becoming enabled creates input
        /// devices, shows the ready icon and initialises the connector. Becoming disabled shows the
        /// error icon, uses the return code to pick a resource text (code 3 reads "stepcontrol_3")
        /// and hides the licence menu. The external-start icon is refreshed on every call, whether
        /// or not a job is running. CncGraFApp_Load calls it once at start-up.
        /// </summary>
        private void CheckConnect()
        {
            if( !myDocument.RunTime.IsRun() )
            {
                // The previous state is saved so that a repeated call with no change leaves the
                // status bar and signals alone.
                bool oldConState = myDocument.Connector.Enabled;
                int connState = myDocument.Connector.Enable();
                if( oldConState != myDocument.Connector.Enabled )
                {
                    // The external start signal is restarted on both transitions, before the
                    // enabled/disabled branch.
                    myDocument.ExtStartSignal.Start();
                    if (myDocument.Connector.Enabled)
                    {
                        myDocument.CreateInputDevices();
                        toolStripStatusLabelStatus.Image = (Image)myGlobResources.GetObject("StatusReady");
                        toolStripStatusLabelStatus.ToolTipText = myDocument.GetResourceString("stepcontrol_Ready");
                        // Any exception from Init or SetLicInfo is swallowed, so the status keeps
                        // the ready icon even if initialisation fails.
                        try
                        {
                            myDocument.Connector.Init();
                            SetLicInfo();
                        }
                        catch {}
                        
                    }
                    else
                    {
                        toolStripStatusLabelStatus.Image = (Image)myGlobResources.GetObject("StatusError");
                        toolStripStatusLabelStatus.ToolTipText = myDocument.GetResourceString("stepcontrol_" + connState.ToString());
                        toolStripMenuItemLiz.Visible = false;
                    }                    
                }
            }        
         
            // The icon shows "on" if any one of the three sources is active: start-signal
            // checking, free signal 1 or free signal 2.
            if( myDocument.ExtStartSignal.IsCheckStartSignals() || myDocument.Settings.SMC.FreeSignal1.ON || myDocument.Settings.SMC.FreeSignal2.ON )
            {
                toolStripStatusLabelExtStart.Image = (Image)myGlobResources.GetObject("ExtStartOn");
            }
            else
            {
                toolStripStatusLabelExtStart.Image = (Image)myGlobResources.GetObject("ExtStartOff");
            }
        }

        /// <summary>
        /// Each relative-coordinate label acts like a push button: pressing it sinks the border and
        /// resets that axis's relative coordinate at once. The matching MouseUp handler only
        /// restores the raised border.
        /// </summary>
        private void toolStripStatusLabelRelXCoordinates_MouseDown(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelXCoordinates.BorderStyle = Border3DStyle.SunkenInner;
            myDocument.CoordinateAdmin.ResetRelativeXCoordinate();
        }

        /// <summary>
        /// Border restore only; the reset already happened on MouseDown.
        /// </summary>
        private void toolStripStatusLabelRelXCoordinates_MouseUp(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelXCoordinates.BorderStyle = Border3DStyle.RaisedInner;            
        }

        private void toolStripStatusLabelRelYCoordinates_MouseDown(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelYCoordinates.BorderStyle = Border3DStyle.SunkenInner;
            myDocument.CoordinateAdmin.ResetRelativeYCoordinate();
        }

        private void toolStripStatusLabelRelYCoordinates_MouseUp(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelYCoordinates.BorderStyle = Border3DStyle.RaisedInner; 
        }

        private void toolStripStatusLabelRelZCoordinates_MouseDown(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelZCoordinates.BorderStyle = Border3DStyle.SunkenInner;
            myDocument.CoordinateAdmin.ResetRelativeZCoordinate();
        }

        private void toolStripStatusLabelRelZCoordinates_MouseUp(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelZCoordinates.BorderStyle = Border3DStyle.RaisedInner;
        }

        private void toolStripStatusLabelRelZ2Coordinates_MouseDown(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelZ2Coordinates.BorderStyle = Border3DStyle.SunkenInner;
            myDocument.CoordinateAdmin.ResetRelativeZ2Coordinate();
        }

        private void toolStripStatusLabelRelZ2Coordinates_MouseUp(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelZ2Coordinates.BorderStyle = Border3DStyle.RaisedInner;
        }

        private void toolStripStatusLabelRelACoordinates_MouseDown(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelACoordinates.BorderStyle = Border3DStyle.SunkenInner;
            myDocument.CoordinateAdmin.ResetRelativeACoordinate();
        }

        private void toolStripStatusLabelRelACoordinates_MouseUp(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelACoordinates.BorderStyle = Border3DStyle.RaisedInner;
        }

        private void toolStripStatusLabelRelA2Coordinates_MouseDown(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelA2Coordinates.BorderStyle = Border3DStyle.SunkenInner;
            myDocument.CoordinateAdmin.ResetRelativeA2Coordinate();
        }

        private void toolStripStatusLabelRelA2Coordinates_MouseUp(object sender, MouseEventArgs e)
        {
            toolStripStatusLabelRelA2Coordinates.BorderStyle = Border3DStyle.RaisedInner;
        }
        #region-------------------2DView-------------------
        /// <summary>
        /// Both zoom buttons delegate to the editor view's Draw with the matching drawing mode.
        /// </summary>
        private void toolStripButtonZoomPlus_Click(object sender, EventArgs e)
        {
            myDocument.CncEditor.View.Draw(Editor.View.Drawing.ZoomPlus);
        }

        private void toolStripButtonZoomMinus_Click(object sender, EventArgs e)
        {
            myDocument.CncEditor.View.Draw(Editor.View.Drawing.ZoomMinus);
        }

        /// <summary>
        /// Pause and abort go straight to the runtime; they do not check whether a job is running.
        /// </summary>
        private void jobPauseToolStripButton_Click(object sender, EventArgs e)
        {
            myDocument.RunTime.Pause();
        }

        private void jobAbortToolStripButton_Click(object sender, EventArgs e)
        {
            myDocument.RunTime.Abort();
        }

        /// <summary>
        /// Each zero-point button builds a fresh MachinePositions bound to this form and calls the
        /// setter for its axis or axis pair. Here the full zero point is set with the flag false.
        /// </summary>
        private void zeroPointToolStripButton_Click(object sender, EventArgs e)
        {
            MachinePositions mp = new MachinePositions(this);
            mp.SetNewZeroPoint(this,false);
        }

        private void toolStripButtonXYToolStripButton_Click(object sender, EventArgs e)
        {
            MachinePositions mp = new MachinePositions(this);
            mp.SetNewXYZeroPoint(this);
        }

        private void zeroPointXToolStripButton_Click(object sender, EventArgs e)
        {
            MachinePositions mp = new MachinePositions(this);
            mp.SetNewXZeroPoint(this);
        }

        private void zeroPointYToolStripButton_Click(object sender, EventArgs e)
        {
            MachinePositions mp = new MachinePositions(this);
            mp.SetNewYZeroPoint(this);
        }

        private void zeroPointZToolStripButton_Click(object sender, EventArgs e)
        {
            MachinePositions mp = new MachinePositions(this);
            mp.SetNewZZeroPoint(this);
        }

        #endregion-------------------2DView-------------------

        #region-------------------Key eventhandles--------------

        private void CncGraFApp_KeyDown(object sender, KeyEventArgs e)
        {
            myCopyright.Show(this,e.KeyCode.ToString());
            if ( myDocument.KeyExecutor.Execute(e.KeyValue, e.Control, e.Alt, e.Shift ) )  
            {
                if(e.Alt)
                {
                    Focus();
                }
            }

            // Escape cancels everything in order: selection, any active work sequencing, the
            // running job and pending drawing; then the external start signal is restarted.
            if( e.KeyCode == Keys.Escape )
            {
                DisableSelect();
                if ( myDocument.CncEditor.Edit.WorkSequencing.IsOn())
                {
                    myDocument.CncEditor.Edit.WorkSequencing.Abort();
                }
                myDocument.RunTime.Abort();
                myDocument.CncEditor.KillDraw();
                myDocument.ExtStartSignal.Start();
            }
           
            // Ctrl+V triggers Copy on the selection-rectangle preparer; the view is redrawn only
            // when Copy returns true.
            if ( e.Control == true && e.KeyCode == Keys.V )
            {
                if ( myDocument.CncEditor.Edit.SelectorRectPreparer.Copy())
                {
                    myDocument.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
                }
            }
        }

        /// <summary>
        /// Every key release is passed on so KeyExecutor can end an action started in KeyDown.
        /// </summary>
        private void CncGraFApp_KeyUp(object sender, KeyEventArgs e)
        {
            myDocument.KeyExecutor.Terminate(e.KeyValue, e.Control, e.Alt, e.Shift );
        }

        #endregion

        #region-------------------- 2DView------------------
        public CncEditor CNCEditor
        {
            get { return myCncEditor; }
        }

        /// <summary>
        /// Builds the 2D editor with the culture and editor settings, docks it and hooks its
        /// picture box mouse movement. It also shares the machine's restricted area with the editor
        /// settings. The editor is added to the panel before InitializeEditor, and the tab is
        /// opened before an empty document is created with Create(null, false, false, false).
        /// </summary>
        private void Init2DView()
        {
            myCncEditor = myCncEditor = new CncEditor(myDocument.Settings.CultureName, myDocument.Settings.Editor,"NC-EAS(Y)");
            myCncEditor.Dock = DockStyle.Fill;
            myCncEditor.PictureBox.MouseMove += new MouseEventHandler(PictureBox_MouseMove);
            myCncEditor.Settings.RestrictedArea = myDocument.Settings.SMC.RestrictedArea;
            panel2DView.Controls.Add(myCncEditor);
            myCncEditor.InitializeEditor();
            tabbedDocument2DView.Open(WindowOpenMethod.OnScreen);
            myDocument.Create(null,false,false,false);
            panel2DView.Focus();   
        }

        #endregion

        /// <summary>
        /// Flips the one ShowNeutralLines setting shared by the 2D and 3D buttons and redraws the
        /// 2D view. The 3D view follows only if glView exists, because this button also works when
        /// 3D failed to initialise.
        /// </summary>
        private void toolStripButton2dViewNeutralVectors_Click(object sender, EventArgs e)
        {
                myDocument.Settings.Editor.View.ShowNeutralLines = !myDocument.Settings.Editor.View.ShowNeutralLines;
                InitNeutralLines();
                myDocument.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
                if (glView != null)
                    glView.showUPs(myDocument.Settings.Editor.View.ShowNeutralLines);
        }

        #region--------------- 3DView------------
        /// <summary>
        /// Applies visibility and blending for the work area and workpiece only while the 3D view
        /// is active; otherwise the call is ignored.
        /// </summary>
        public void SetAreaPiece(bool aArea, bool aPiece, byte aBlendingArea, byte aBlendingPiece)
        {
            if (Is3DView())
            {
                glView.showWorkArea(aArea);
                glView.showWorkPiece(aPiece);
                glView.modifyBlendingArea(aBlendingArea);
                glView.modifyBlendingPiece(aBlendingPiece);
            }
        }

        /// <summary>
        /// Checks only that glView exists, not the 3D setting, so it also clears a view that is
        /// currently switched off. GC.Collect then forces a collection after the clear.
        /// </summary>
        public void Reset3DView()
        {
            if( glView != null )
            {
                glView.Clear();
                GC.Collect();
            }
        }

        /// <summary>
        /// Moves the 3D tool only when 3D is active and its tab is open. The tool is moved only if
        /// the new position differs from CoordinateAdmin.LastPosition in X, Y or Z, compared as
        /// exact doubles. Moves skipped while the tab is closed are made up in
        /// tabbedDocument3DView_Enter.
        /// </summary>
        public void Update3DPosition(PointD3D aPosition)
        {
            if( Is3DView()) 
            {
                if( tabbedDocument3DView.IsOpen) 
                {
                    if( myDocument.CoordinateAdmin.LastPosition.X != aPosition.X ||
                        myDocument.CoordinateAdmin.LastPosition.Y != aPosition.Y ||
                        myDocument.CoordinateAdmin.LastPosition.Z != aPosition.Z )
                    {
                        glView.moveTool1((float)aPosition.X,(float)aPosition.Y, (float)aPosition.Z);
                    }
                }
            }
        }

        /// <summary>
        /// Places the tool at the last known position whenever the 3D tab gets focus. This handler
        /// is attached only in Init3DView, after glView has been created.
        /// </summary>
        private void tabbedDocument3DView_Enter(object sender, EventArgs e)
        {
            glView.moveTool1((float)myDocument.CoordinateAdmin.LastPosition.X,(float)myDocument.CoordinateAdmin.LastPosition.Y, (float)myDocument.CoordinateAdmin.LastPosition.Z);
        }
         
        /// <summary>
        /// Pushes the editor's vectors, radius-correction colour, switch, thickness and radius
        /// polylines into glView. It shows the lines using the selected XY factor and the Z factor.
        /// It then refreshes work area and material without zoom-all and re-applies the tool shape
        /// from the 3D settings.
        /// </summary>
        public void Update3Dlines(GlView.GLView.ZommType aZoomAll)
        {
            if (Is3DView()) 
            {
                glView.PolyList = myDocument.CncEditor.GetVectors();
                glView.RCColor = Color.FromArgb(myDocument.CncEditor.Settings.View.RadiusCorrectionColor);
                glView.RCColorOn = myDocument.CncEditor.Settings.View.RadiusColorOn;
                glView.RCThickness = myDocument.CncEditor.Settings.View.RadiusThickness;
                glView.PolyListRadCr = myDocument.CncEditor.GetRadius();
                glView.showLines(aZoomAll, (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().X, (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, (float)Document.CncEditor.Settings.Factor.Z);
                Update3DViewAndPositions(false);
                InitTool1(myDocument.Settings.View3D.MillType, myDocument.Settings.View3D.ApexLength, myDocument.Settings.View3D.Milllength, myDocument.Settings.View3D.MillWidth);
            }
        }

        /// <summary>
        /// First manages the 3D tab inside the control named "documentContainer", searched
        /// recursively. If exactly one is found, the tab stays or is re-added (titled cncGraF_116)
        /// only while 3D is on and the vector list has no bytes. In every other case the tab is
        /// titled cncGraF_117 (bytes present) or cncGraF_118, removed, and the method returns
        /// without touching glView. If no single container is found, glView is updated directly.
        /// </summary>
        public void Update3DViewAndPositions(bool aZoomAll)
        {
            Control[] cArr = this.Controls.Find("documentContainer", true);
            if( cArr != null && cArr.Length == 1 )
            {
                if( Document.Settings.View3D.View3D &&
                    (Document.CncEditor.GetVectors().Bytes == null ||
                     Document.CncEditor.GetVectors().Bytes.Length == 0) )
                {
                    Control[] cArr1 = ((DockContainer)cArr[0]).Controls.Find("tabbedDocument3DView", false);
                    // The tab is looked up by name among the container's direct children, so it is
                    // only added if it is not already there.
                    if (cArr1.Length == 0)
                    {
                        Document3DView.Text = Document.GetResourceString("cncGraF_116");
                        ((DockContainer)cArr[0]).Controls.Add(Document3DView);
                    }
                }
                else
                {
                    if( Document.CncEditor.GetVectors().Bytes != null && Document.CncEditor.GetVectors().Bytes.Length > 0 )
                    {
                        Document3DView.Text = Document.GetResourceString("cncGraF_117");
                    }
                    else
                    {
                        Document3DView.Text = Document.GetResourceString("cncGraF_118");
                    }
                    ((DockContainer)cArr[0]).Controls.Remove(Document3DView); 
                    return;
                }
            }

            if( Is3DView() && glView != null )
            {
                // Every size below is converted from millimetres to the file unit with factor 1.0.
                // The work area comes from the X and Y axis lengths.
                double d = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit,1.0, Document.CncEditor.Settings.AxisLength.X);
                double d1 = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit, 1.0, Document.CncEditor.Settings.AxisLength.Y);
                glView.WorkAreaSize = new SizeF((float)d, (float)d1);
                Position position = CNCEditor.Edit.Positions.GetZero();
                d = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit,1.0, position.X);
                d1 = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit,1.0, position.Y);
                // The third workpiece value is the zero point's Z minus the material thickness,
                // which places the piece's base below the zero.
                double d2 = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit,1.0, (position.Z - Document.CncEditor.Settings.Material.Size.Z));
                double d3 = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit, 1.0, (Document.CncEditor.Settings.Material.Size.X));
                double d4 = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit, 1.0, (Document.CncEditor.Settings.Material.Size.Y));
                double d5 = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit, 1.0, (Document.CncEditor.Settings.Material.Size.Z));
                glView.materialColor = Color.FromArgb(Document.Settings.Editor.Material.Color);
                // The array order is zero X, zero Y, base Z, material X, material Y, material Z.
                glView.WorkPieceSize = new float[] { (float)d, (float)d1, (float)d2, (float)d3, (float)d4, (float)d5 };
                if( CNCEditor.GetVectors().List.Count > 0 )
                {
                    // The drawing is lifted only when there are vectors; for example, converted
                    // values d2 = 6 and d5 = 4 lift it by 10.
                    glView.movePart(0f, 0f, (float)(d5 + d2));
                }
                glView.showWorkArea(!myDocument.Settings.View3D.ViewAreaNo);
                glView.showWorkPiece(myDocument.Settings.View3D.ViewMaterial);
                // Shade settings are scaled by ten before the byte cast, so a setting of 5 gives
                // blending 50.
                glView.modifyBlendingArea((byte)(Document.Settings.View3D.ShadeArea * 10));
                glView.modifyBlendingPiece((byte)(Document.Settings.View3D.ShadeMaterial * 10));
                glView.Shadow = Document.Settings.Editor.View.TransparenceOn;
                glView.showUPs(Document.Settings.Editor.View.ShowNeutralLines);
                glView.Selectable = Document.Settings.View3D.Selectable;
                // apply is called last, after every property above has been set.
                glView.apply();
            }
        }

        /// <summary>
        /// True only when 3D is enabled in the settings and glView was created.
        /// </summary>
        private bool Is3DView()
        {
            if( Document.Settings.View3D.View3D && glView != null )
            {
                return true;
            }
            return false;
        }

        public TabbedDocument Document3DView
        {
            get { return tabbedDocument3DView; }
        }

        /// <summary>
        /// These zoom buttons call glView directly, without the Is3DView guard.
        /// </summary>
        private void toolStripButton3DViewDrawing_Click(object sender, EventArgs e)
        {
            glView.zoomPolyList();
        }

        private void toolStripButton3DViewMaterial_Click(object sender, EventArgs e)
        {
            glView.zoomMaterial();
        }

        private void toolStripButton3DViewArea_Click(object sender, EventArgs e)
        {
            glView.zoomArea();
        }

        /// <summary>
        /// The four 3D mouse modes (zoom window, zoom plus/minus, rotate, pan) behave as a radio
        /// group: each handler checks its own button, clears the other three and re-enables the
        /// area and material buttons.
        /// </summary>
        private void toolStripButton3DViewZoom_Click(object sender, EventArgs e)
        {
            toolStripButton3DViewZoom.Checked = true;
            toolStripButton3DZoomPlusMin.Checked = false;
            toolStripButton3DViewRotate.Checked = false;
            toolStripButton3DViewPan.Checked = false;
            toolStripButton3DViewArea.Enabled = true;
            toolStripButton3DViewMaterial.Enabled = true;
            glView.zoomWindow();
        }

        private void toolStripButton3DViewRotate_Click(object sender, EventArgs e)
        {
            toolStripButton3DViewRotate.Checked = true;
            toolStripButton3DZoomPlusMin.Checked = false;
            toolStripButton3DViewZoom.Checked = false;
            toolStripButton3DViewPan.Checked = false;
            toolStripButton3DViewArea.Enabled = true;
            toolStripButton3DViewMaterial.Enabled = true;
            // Rotate mode resets the window zoom before switching glView to rotation.
            glView.zoomWindow();
            glView.rotate();
        }

        private void toolStripButton3DViewPan_Click(object sender, EventArgs e)
        {
            toolStripButton3DViewPan.Checked = true;
            toolStripButton3DZoomPlusMin.Checked = false;
            toolStripButton3DViewZoom.Checked = false;
            toolStripButton3DViewRotate.Checked = false;
            toolStripButton3DViewArea.Enabled = true;
            toolStripButton3DViewMaterial.Enabled = true;
            glView.pan();
        }

        private void toolStripButton3DZoomPlusMin_Click(object sender, EventArgs e)
        {
            toolStripButton3DZoomPlusMin.Checked = true;
            toolStripButton3DViewPan.Checked = false;
            toolStripButton3DViewZoom.Checked = false;
            toolStripButton3DViewRotate.Checked = false;
            toolStripButton3DViewArea.Enabled = true;
            toolStripButton3DViewMaterial.Enabled = true;
            glView.zoom();
        }

        private void toolStripButton3DViewSide_Click(object sender, EventArgs e)
        {
            glView.sideView();
        }

        private void toolStripButton3DViewFront_Click(object sender, EventArgs e)
        {
            glView.frontView();
        }

        private void toolStripButton3DViewTop_Click(object sender, EventArgs e)
        {
            glView.topView();
        }

        private void toolStripButtonIsoView_Click(object sender, EventArgs e)
        {
            glView.isoView();
        }

        /// <summary>
        /// Uses the button's Checked state as it stands when the handler runs: checked selects
        /// perspective projection, unchecked selects parallel projection.
        /// </summary>
        private void toolStripButtonPerspective_Click(object sender, EventArgs e)
        {
            if (toolStripButtonPerspective.Checked)
            {
                glView.perspective();
            }
            else
            {
                glView.parallel();
            }
        }

        /// <summary>
        /// The stored ViewAreaNo is the inverse of the button, because the setting records hiding
        /// rather than showing the area.
        /// </summary>
        private void toolStripButton3DViewAreaDisable_Click(object sender, EventArgs e)
        {
            glView.showWorkArea(toolStripButton3DViewAreaDisable.Checked);
            myDocument.Settings.View3D.ViewAreaNo = !toolStripButton3DViewAreaDisable.Checked;
        }

        /// <summary>
        /// The 3D and 2D material buttons mirror each other. Each writes both material-view
        /// settings, sets the other button to match and redraws the 2D view.
        /// </summary>
        private void toolStripButton3DViewMaterialDisable_Click(object sender, EventArgs e)
        {
            glView.showWorkPiece(toolStripButton3DViewMaterialDisable.Checked);
            myDocument.Settings.Editor.Material.View = toolStripButton3DViewMaterialDisable.Checked;
            myDocument.Settings.View3D.ViewMaterial = toolStripButton3DViewMaterialDisable.Checked;
            toolStripButton2DViewMaterial.Checked = toolStripButton3DViewMaterialDisable.Checked;
            myDocument.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
        }

        /// <summary>
        /// Unlike the 3D button, this one must handle a missing glView, because it is also shown
        /// when 3D failed.
        /// </summary>
        private void toolStripButton2DViewMaterial_Click(object sender, EventArgs e)
        {
            myDocument.Settings.Editor.Material.View = toolStripButton2DViewMaterial.Checked;
            myDocument.Settings.View3D.ViewMaterial = toolStripButton2DViewMaterial.Checked;
            toolStripButton3DViewMaterialDisable.Checked = toolStripButton2DViewMaterial.Checked;
            myDocument.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
            if (glView != null)
                glView.showWorkPiece(toolStripButton3DViewMaterialDisable.Checked);
        }

        /// <summary>
        /// Flips the same setting as the 2D neutral-lines button, so pressing either one changes
        /// both views.
        /// </summary>
        private void toolStripButton3dViewNeutralVectors_Click(object sender, EventArgs e)
        {
            myDocument.Settings.Editor.View.ShowNeutralLines = !myDocument.Settings.Editor.View.ShowNeutralLines;
            InitNeutralLines();
            glView.showUPs(myDocument.Settings.Editor.View.ShowNeutralLines);
            myDocument.CncEditor.View.Draw(Editor.View.Drawing.Redraw);
        }

        private void toolStripButton3DViewReload_Click(object sender, EventArgs e)
        {
            Update3Dlines(GlView.GLView.ZommType.None);
        }

        private void glView_OnIdListEventHandler(object source, GlView.idListEventArgs e)
        {
            if (e.idList.Count > 0 && syntaxEditor.Document.Lines.Count > (int)e.idList[0])
            {
                syntaxEditor.SelectedView.GoToLine((int)e.idList[0]);
                syntaxEditor.SelectedView.Selection.SelectToLineEnd();
            }
        }

        /// <summary>
        /// Init3DView runs first. If it throws, 3D is disabled and marked as an OpenGL error, the
        /// options are updated and a message is shown; loading then continues in 2D only.
        /// </summary>
        private void CncGraFApp_Load(object sender, EventArgs e)
        {
            try
            {
                Init3DView();
            }
            catch (Exception ex)
            {
                myDocument.Settings.View3D.OpenGLError = true;
                myDocument.Settings.View3D.View3D = false;
                Options opt = new Options(this);
                opt.UpdateOptions();
                MessageBox.Show(
                    this,
                    "OpenGL Error: " + ex.Message + "\nInnerException: " + ex.InnerException,
                    "NC-EAS(Y)",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
            }
            // A single command-line argument is loaded as a file, its unit applied as File > Open does.
            // With no argument or several, the most recent file is loaded, but only if auto-load is on
            // and the list is not empty.
            if( myArgs != null && myArgs.Length == 1 )
            {
                myDocument.Load(myArgs[0],"*.*", true, true, false );
            }
            else
            {
                if( myDocument.Settings.FileType.LoadLastFileAutomatically )
                {
                    if( myDocument.Settings.LastFile.Count > 0 )
                    {
                        myDocument.Load(0, false);
                    }
                }                
            }

            // After the file is loaded, the connection is checked and the relative coordinates are
            // reset before the timers start.
            MoveDlg(false);
            CheckConnect();
            myDocument.CoordinateAdmin.ResetAll();
            myDocument.CoordinateAdmin.UpdateRelative();
            
            timerConnect.Start();
            timerStatus.Start();
            // A direct reference run starts whether or not a machine is connected. The normal
            // after-start run needs an enabled connector, and passes false where the direct run
            // passes true.
            if (myDocument.Settings.Reference.ReferenceAfterStartDirect)
            {
                De.Selmerex.CncGraF.Creator.Move.ReferenceTour r = new De.Selmerex.CncGraF.Creator.Move.ReferenceTour(this);
                r.StartAsDialog(this,true,false);
            }
            else
            {
                if(myDocument.Connector.Enabled && myDocument.Settings.Reference.ReferenceAfterStart)
                {
                    De.Selmerex.CncGraF.Creator.Move.ReferenceTour r = new De.Selmerex.CncGraF.Creator.Move.ReferenceTour(this);
                    r.StartAsDialog(this,false,false);
                }
            }            
        }

       
        /// <summary>
        /// Creates glView and sets the tool shape, which needs glView to be assigned. It hides the
        /// second tool, docks the view into its panel and subscribes to selection and tab-enter
        /// events. Saved view settings are then applied. InitZoomRect runs before
        /// Update3DViewAndPositions and zoomArea so that these can use the zoom rectangle.
        /// </summary>
        private void Init3DView()
        {
            glView = new GlView.GLView();
            glView.Dock = DockStyle.Fill;
            glView.EnableRotateTool1 = true;
            InitTool1(myDocument.Settings.View3D.MillType, myDocument.Settings.View3D.ApexLength, myDocument.Settings.View3D.Milllength, myDocument.Settings.View3D.MillWidth);
            glView.showTool2(false);
            glView.drawRotPtFlag = false;
            panel3DView.Controls.Add(glView);
            glView.OnIdListEventHandler += new GlView.GLView.idListEventHandler(glView_OnIdListEventHandler);

            this.tabbedDocument3DView.Enter += new System.EventHandler(this.tabbedDocument3DView_Enter);

            glView.showWorkArea(!myDocument.Settings.View3D.ViewAreaNo);
            glView.showWorkPiece(myDocument.Settings.View3D.ViewMaterial);
            // Here the shade settings are passed unscaled, unlike Update3DViewAndPositions.
            glView.modifyBlendingArea(myDocument.Settings.View3D.ShadeArea);
            glView.modifyBlendingPiece(myDocument.Settings.View3D.ShadeMaterial);
            glView.Shadow = myDocument.CncEditor.Settings.View.TransparenceOn;
            glView.InitZoomRect();
            Update3DViewAndPositions(false);
            glView.zoomArea();
            glView.wheelZoomMode(-1);
            glView.showUPs(myDocument.Settings.Editor.View.ShowNeutralLines);
            glView.Selectable = myDocument.Settings.View3D.Selectable;
        }

        /// <summary>
        /// Converts mill length and width from millimetres to the file unit and sets them as tool
        /// height and radius. The shape follows aType: 0 calls setTool1ToSpitz with the converted
        /// apex length, 1 calls setTool1ToRund, 2 calls setTool1ToFlach. Any other value keeps the
        /// previous shape but still updates height and radius.
        /// </summary>
        public void InitTool1(int aType,int aApexLength, int aMilllength, int aMillWidth)
        {
            double tmpVal = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit, 1.0,aMilllength);
            glView.Tool1Height = tmpVal;
            tmpVal = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit, 1.0,aMillWidth);
            glView.Tool1Radius = tmpVal;

            if (aType == 0)
            {
                tmpVal = Document.CncEditor.Calculation.GetNumberFromMMToFile(Document.CncEditor.Settings.Unit, 1.0, aApexLength);
                glView.setTool1ToSpitz((float)tmpVal);
            }
            if (aType == 1)
            {
                glView.setTool1ToRund();
            }
            if (aType == 2)
            {
                glView.setTool1ToFlach();
            }
        }

        #endregion

        #region---------------PhotoVec--------------------
        /// <summary>
        /// Hands the chosen file to PhotoVec and opens its window activated so that it takes focus.
        /// </summary>
        public void PhotoVecFileSelected(string aFile)
        {
            photoVecControl.fileSelected(aFile);
            dockableWindowPhotoVec.Open(WindowOpenMethod.OnScreenActivate);
        }

        /// <summary>
        /// KeyExecutor is switched off while focus is in the PhotoVec window, so keys typed there
        /// do not trigger machine shortcuts; Leave turns it back on. The window also receives the
        /// editor's current tool list.
        /// </summary>
        private void dockableWindowPhotoVec_Enter(object sender, EventArgs e)
        {
            myDocument.KeyExecutor.Enable = false;
            if (myDocument != null && myDocument.CncEditor != null)
            {
                photoVecControl.ToolList = myDocument.CncEditor.GetVectors().Tools;
            }            
        }

        private void dockableWindowPhotoVec_Leave(object sender, EventArgs e)
        {
            myDocument.KeyExecutor.Enable = true;
        }

        private void toolStripButtonPhotoVec_Click(object sender, EventArgs e)
        {
            dockableWindowPhotoVec.Open();
        }

        /// <summary>
        /// Turns PhotoVec's result into the current drawing. A new document is started, and the
        /// list is marked as PhotoVec data, initialised with the file size and its tool numbers and
        /// extents are recalculated. It shares the editor's tool list and is moved to the material
        /// origin. The 2D view is redrawn and the 3D view refreshed without zoom; a notice appears
        /// if vectors or drills hold bytes.
        /// </summary>
        private void photoVecControl_OnPolyListCreateEventHandler(object source, EventArgs e)
        {
            myDocument.New();
            PolygonList pl = photoVecControl.getPolygonList;
            pl.DataFrom = DataFrom.PhotoVec;

            pl.Init(myDocument.Settings.FileType.FileSize);
            pl.UpdateActiveToolNumbers();
            pl.UpdateMinMax();            

            pl.Tools = myDocument.CncEditor.GetVectors().Tools;
            myDocument.CncEditor.SetVectors(pl);
            myDocument.CncEditor.Edit.Move.SetVectorsToMaterial(0, 0, false);
            ((Editor.View.BitmapCreator)myDocument.CncEditor.View).Redraw();
            Update3Dlines(GlView.GLView.ZommType.None);
            if (myDocument.CncEditor.GetVectors().Bytes != null || myDocument.CncEditor.GetDrills().Bytes != null)
            {
                ShowOK("cncGraF_68", 68, " ", myDocument.GetResourceString("cncGraF_69"), MessageBoxIcon.Information);
            }
            EnableDialogs(true);
        }

        #endregion

        /// <summary>
        /// Each tick runs one joystick evaluation; the timer is exposed through TimerJoystick so
        /// other code can start or stop it.
        /// </summary>
        private void timerJoystick_Tick(object sender, EventArgs e)
        {
            myDocument.JoystickExecutor.Execute();
        }

        #region Property
        public System.Windows.Forms.Timer TimerJoystick
        {
            get { return timerJoystick; }
        }

        #endregion

        #region---------------TRACER--------------------

        /// <summary>
        /// Same hand-over as PhotoVec, but without Init, tool-number or extent updates. The 3D view
        /// is refreshed only when 3D is enabled, with zoom-all and a final
        /// Update3DViewAndPositions(true) after the (false) call inside Update3Dlines.
        /// </summary>
        private void tracer_OnPolyListCreateEventHandler(object source, EventArgs e)
        {

            myDocument.New();
            PolygonList pl = tracer.PolygonList;
            pl.Tools = myDocument.CncEditor.GetVectors().Tools;
            myDocument.CncEditor.SetVectors(pl);
            myDocument.CncEditor.Edit.Move.SetVectorsToMaterial(0, 0, false);

            ((Editor.View.BitmapCreator)myDocument.CncEditor.View).Redraw();
            if (myDocument.Settings.View3D.View3D)
            {
                Update3Dlines(GlView.GLView.ZommType.ZoomAll);
                Update3DViewAndPositions(true);
            }
        } 
        #endregion

        private void toolStripButtonTracer_Click(object sender, EventArgs e)
        {
            dockableWindowTracer.Open();
        }

        /// <summary>
        /// As with PhotoVec, KeyExecutor stays off while the tracer window has focus.
        /// </summary>
        private void dockableWindowTracer_Enter(object sender, EventArgs e)
        {
            myDocument.KeyExecutor.Enable = false;
        }

        private void dockableWindowTracer_Leave(object sender, EventArgs e)
        {
            myDocument.KeyExecutor.Enable = true;
        }

        /// <summary>
        /// Each tick, if the timer is still enabled, runs a DlgProgressClose on its own thread.
        /// </summary>
        private void timerSave_Tick(object sender, EventArgs e)
        {
          if( timerSave.Enabled )
          {
              DlgProgressClose dlg = new DlgProgressClose(this,"NC-EAS(Y)");
              dlg.ThreadStart();
          }
        }

        public DockableWindow DockableWindowEditor
        {
            get { return dockableWindowEditor; }
        }

        /// <summary>
        /// Inserts a pause at the caret's displayed line in the syntax editor.
        /// </summary>
        private void pauseToolStripMenuItemSetPause_Click(object sender, EventArgs e)
        {
            De.Selmerex.CncGraF.Creator.Edit.Pause.SetPause(this,syntaxEditor.Caret.DisplayDocumentPosition.Line);            
        }

        /// <summary>
        /// The three split options leave at most one split direction on.
        /// </summary>
        private void splitHorizontallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            syntaxEditor.HasHorizontalSplit = true;
            syntaxEditor.HasVerticalSplit = false;
        }

        private void splitVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            syntaxEditor.HasHorizontalSplit = false;
            syntaxEditor.HasVerticalSplit = true;
        }

        private void noSplitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            syntaxEditor.HasHorizontalSplit = false;
            syntaxEditor.HasVerticalSplit = false;

        }

        /// <summary>
        /// The document's full path, in angle brackets, becomes the print title; Print is called
        /// with true.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            syntaxEditor.PrintSettings.DocumentTitle = "<" + myDocument.FullPath + ">";
            syntaxEditor.Print(true);
        }        
    }
}
