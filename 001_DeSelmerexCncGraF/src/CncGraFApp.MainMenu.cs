/*
 * Routes the main window's menu and toolbar clicks to the document, the 2D editor, the 3D OpenGL
 * view and short-lived helper objects. Most handlers build a new Creator object bound to this form
 * (a few take myDocument instead), call one method on it and then drop it. The view toggles share
 * one pattern: flip a setting, copy it into the menu's Checked state, then redraw the 2D editor.
 * The redraw and zoom handlers pick a target by testing whether the active tabbed document
 * contains glView: if it does, the 3D view is refreshed, otherwise the 2D editor view is. State
 * shared across handlers lives in fields such as myDocument, myCncEditor, glView, myDlgProperty,
 * myTeachIn, myStepSimulation and myRestrictedArea.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Media;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Xml.XPath;
using DevExpress.XtraEditors.Repository;
using De.Selmerex.CncGraF.Dialog.Edit;
using De.Selmerex.Editor.View;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;
using De.Selmerex.GlView;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF
{
    /// <summary>
    /// Bedienoberfläche CncGraF.
    /// </summary>
    public partial class CncGraFApp : System.Windows.Forms.Form, SMC4D.I_Runtime
    {
        /// <summary>
        /// Hands the separator of the recent-files block to code outside the form; the setter swaps
        /// the field, and the eight ItemLastFile properties below do the same for their menu items.
        /// </summary>
        public ToolStripSeparator MenuItemLastFileSeparator
        {
            get { return this.toolStripSeparatorLastFiles; }
            set { this.toolStripSeparatorLastFiles = value; }
        }

        /// <summary>
        /// First recent-file entry; its click handler loads recent-file index 0, and entries 2 to 8
        /// follow with indices 1 to 7.
        /// </summary>
        public ToolStripMenuItem ItemLastFile1
        {
            get { return this.file1toolStripMenuItem; }
            set { this.file1toolStripMenuItem = value; }
        }

        public ToolStripMenuItem ItemLastFile2
        {
            get { return this.file2toolStripMenuItem; }
            set { this.file2toolStripMenuItem = value; }
        }

        public ToolStripMenuItem ItemLastFile3
        {
            get { return this.file3toolStripMenuItem; }
            set { this.file3toolStripMenuItem = value; }
        }

        public ToolStripMenuItem ItemLastFile4
        {
            get { return this.file4toolStripMenuItem; }
            set { this.file4toolStripMenuItem = value; }
        }

        public ToolStripMenuItem ItemLastFile5
        {
            get { return this.file5toolStripMenuItem; }
            set { this.file5toolStripMenuItem = value; }
        }

        public ToolStripMenuItem ItemLastFile6
        {
            get { return this.file6toolStripMenuItem; }
            set { this.file6toolStripMenuItem = value; }
        }

        public ToolStripMenuItem ItemLastFile7
        {
            get { return this.file7toolStripMenuItem; }
            set { this.file7toolStripMenuItem = value; }
        }

        public ToolStripMenuItem ItemLastFile8
        {
            get { return this.file8toolStripMenuItem; }
            set { this.file8toolStripMenuItem = value; }
        }

        /// <summary>
        /// Exposes the measure-point menu item, whose click handler starts a MeasureMove.
        /// </summary>
        public ToolStripMenuItem MenuItemMeasure
        {
            get { return this.measurePointToolStripMenuItem; }
            set { this.measurePointToolStripMenuItem = value; }
        }

        /// <summary>
        /// Read-only access to the job pause button on the toolbar.
        /// </summary>
        public ToolStripButton PauseButton
        {
            get { return this.jobPauseToolStripButton; }
        }


        /// <summary>
        /// Read-only access to the keypad label in the status strip.
        /// </summary>
        public ToolStripStatusLabel ToolStripStatusLabelKeypad
        {
            get { return this.toolStripStatusLabelKeypad; }
        }

        #region Menüpunkt Anzeigen/Eigenschaft
        /// <summary>
        /// Öffnet ein Fenster zum Einstellen der Anzeige-Eigenschaften
        /// </summary>
        private void ViewProperty()
        {
            // Fenster schon geöffnet ?
            if (myDlgProperty == null || myDlgProperty.IsDisposed)
            {
                // nein, Eigenschafts-Dialog öffnen
                myDlgProperty = new DlgProperty(myCncEditor, myCncEditor.Edit.SelectorRectPreparer.
                    SelectorPoint.GetSelectedTxx());
                // SetDesktopLocation uses screen coordinates, so the dialog opens at half the
                // picture box size measured from the desktop origin, not from the picture box; an
                // 800 x 600 picture box puts it at (400, 300) on the screen.
                myDlgProperty.SetDesktopLocation(
                    myCncEditor.PictureBox.Width / 2,
                    myCncEditor.PictureBox.Height / 2);
                // The Disposed handler sets myDlgProperty back to null, so the next ViewProperty
                // call builds a new dialog instead of selecting a dead one; the IsDisposed test
                // above covers the same case.
                myDlgProperty.Disposed += new EventHandler(DlgProperty_Disposed);
                // As an owned form the dialog stays in front of the main window and is minimised
                // and closed with it.
                this.AddOwnedForm(myDlgProperty);
                // Update paints any pending invalid regions of the main window before the modeless
                // dialog appears on top of it.
                this.Update();
                // Show is modeless, so ViewProperty returns at once and the dialog lives on until
                // the user closes it.
                myDlgProperty.Show();
            }
            else
            {
                // ja, Fenster wurde bereits angezeigt, dem Benutzer bringen
                myDlgProperty.Select();
            }
        }

        /// <summary>
        /// ereignisbehandler Dispose von Dialog Eigenschaft
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgProperty_Disposed(object sender, EventArgs e)
        {
            // With the reference cleared, the null test in ViewProperty opens a fresh dialog on
            // the next call.
            myDlgProperty = null;

            // den Focus auf das Hauptfenster setzen
            this.Focus();
        }
        #endregion

        #region Menüpunkt Datei
        /// <summary>
        /// ereignisbehandler Datei | Neu
        /// </summary>
        private void newFileToolStripMenuItem_Click(object sender, EventArgs e) 
        {
            // The menu entry only resets the document; the toolbar button below also calls Create
            // after New.
            myDocument.New();
        }

        /// <summary>
        /// ereignisbehandler Neue Datei
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            myDocument.New();
            // Create runs straight after New, so the toolbar button does more than the Datei | Neu
            // menu entry, which calls only New.
            myDocument.Create(null, false, true, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | Öffnen...
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e) 
        {
            myDocument.Load(false);
        }

        /// <summary>
        /// ereignisbehandler Datei | Speichern
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) 
        {
            // Saves under the document's current FullPath rather than asking for a name as SaveAs
            // does.
            myDocument.Save(myDocument.FullPath);
        }

        /// <summary>
        /// ereignisbehandler Datei | Speichern unter
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)   
        {
            myDocument.SaveAs();
        }

        /// <summary>
        /// ereignisbehandler Datei | Exportieren
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Export of data that came from PhotoVec needs the photo licence. Without it a
            // message is shown and nothing is exported. Other data sources skip the licence check.
            if ((myDocument.CncEditor.GetVectors().DataFrom == DataFrom.PhotoVec) && !De.Selmerex.CncGraF.Document.Lic.CheckPhoto(this))
            {
                // Shows text resource cncGraF_154 with id 154 and returns before Export is
                // reached.
                this.ShowOK("cncGraF_154", 154, MessageBoxIcon.Asterisk);
                return;
            }
            // Reached when the data did not come from PhotoVec or the photo licence check passed.
            myDocument.Export();
        }

        /// <summary>
        /// ereignisbehandler Datei | Import Materialscan
        /// </summary>
        private void importScanDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new ScanMaterial helper is built on each click, so no scan state is kept in this
            // handler between calls.
            Creator.File.ScanMaterial myCreatorScanMaterial = new Creator.File.ScanMaterial(this);
            myCreatorScanMaterial.Load();
        }

        /// <summary>
        /// ereignisbehandler Datei | Export Materialscan
        /// </summary>
        private void exportScanDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.File.ScanMaterial myCreatorScanMaterial = new Creator.File.ScanMaterial(this);
            myCreatorScanMaterial.Save();

            // The 2D view is redrawn after a scan export; the scan import handler above does no
            // redraw of its own.
            myDocument.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
        }

        /// <summary>
        /// ereignisbehandler Datei | letzten Materialsscan laden
        /// </summary>
        private void loadlastscanfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads the default scan file through the document.
            myDocument.LoadDefaultScan();
        }

        /// <summary>
        /// ereignisbehandler Datei | Datei einfügen
        /// </summary>
        private void insertFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inserts a file's contents into the current document via Insert.
            myDocument.Insert();
        }

        /// <summary>
        /// ereignisbehandler Datei | Neue Datei konvertieren
        /// </summary>
        private void convertToNewGrfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The converter path is the application folder plus GrfConverter\GrfConverter.exe;
                // any exception from Process.Start, such as a missing file, is swallowed by the
                // empty catch, so the click then has no visible effect.
                System.Diagnostics.Process.Start(Application.StartupPath + @"\GrfConverter\GrfConverter.exe");
            }
            catch
            { // tut nichts
            }

        }

        /// <summary>
        /// ereignisbehandler Datei | Aktuelle Datei bearbeiten
        /// </summary>
        private void editFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the current document in an external editor through the document.
            myDocument.StartExternEditor();
        }
        #endregion

        #region Letzte Dateien

        /// <summary>
        /// ereignisbehandler Datei | zul File1
        /// </summary>
        private void file1toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recent-file menu entry N loads list index N - 1, so file1 maps to 0 and file8 to 7.
            myDocument.Load(0, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | zul File2
        /// </summary>
        private void file2toolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Load(1, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | zul File3
        /// </summary>
        private void file3toolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Load(2, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | zul File4
        /// </summary>
        private void file4toolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Load(3, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | zul File5
        /// </summary>
        private void file5toolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Load(4, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | zul File6
        /// </summary>
        private void file6toolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Load(5, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | zul File7
        /// </summary>
        private void file7toolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Load(6, false);
        }

        /// <summary>
        /// ereignisbehandler Datei | zul File8
        /// </summary>
        private void file8toolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Load(7, false);
        }
        #endregion
        #region ereignisbehandler Datei | Beenden
        /// <summary>
        /// ereignisbehandler Datei | Beenden
        /// </summary>
        private void endToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, so any shutdown handling hooked to them runs
            // before the window goes.
            Close();
        }
        #endregion

        #region ereignisbehandler Menüpunkt Bearbeiten | Zeitkalkulation
        /// <summary>
        ///  ereignisbehandler Bearbeiten | Zeitkalkulation
        /// </summary>
        private void timecalculationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the time calculation helper for the current drawing and runs its Create.
            Creator.Edit.TimeCalculation myCreatorTimeCalculation = new Creator.Edit.TimeCalculation(this);
            myCreatorTimeCalculation.Create();
        }
        #endregion

        #region Menüpunkt Bearbeiten/UndoRedo

        /// <summary>
        /// ereignisbehandler für Menü Datei | Undo bzw. Undo
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The undo step runs first so that SetFormat and the 3D refresh below read the
            // restored drawing; the 3D lines are rebuilt with area zoom.
            myDocument.CncEditor.Edit.Undo.Back();

            De.Selmerex.CncGraF.Document.Data.SetFormat(this);
            this.Update3Dlines(GLView.ZommType.area);
        }

        /// <summary>
        /// ereignisbehandler für Menü Datei | Undo bzw. Redo
        /// </summary>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same order as undo: restore the state, update the format, then rebuild the 3D lines
            // with area zoom.
            myDocument.CncEditor.Edit.Undo.Redo();

            De.Selmerex.CncGraF.Document.Data.SetFormat(this);
            this.Update3Dlines(GLView.ZommType.area);
        }
        #endregion

        #region Menüpunkt Bearbeiten/Auswählen   
        private void selectCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the selection rectangle to copy mode; the copy itself follows from later
            // selector input.
            myDocument.CncEditor.Edit.SelectorRectPreparer.SetCopyModus();
        }

        private void selectMoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches the selection rectangle to move mode.
            myDocument.CncEditor.Edit.SelectorRectPreparer.SetMoveModus();
        }

        private void selectDeleteWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletion goes through Deletor.CheckDel rather than a direct delete on the editor.
            Creator.Edit.Deletor myCreatorDeletor = new Creator.Edit.Deletor(this);
            myCreatorDeletor.CheckDel();
        }
        #endregion

        #region Menüpunkt Bearbeiten/Zeichnung modifizieren    
        private void drawPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.DrawingMove myCreatorDrawingMove = new Creator.Edit.DrawingMove(this);
            // Each drawing modification (move, rotate, mirror, copy, stretch) uses the same
            // pattern of a new Creator.Edit helper and a Create call.
            myCreatorDrawingMove.Create();
        }

        private void drawRotateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.DrawingRotate myCreatorDrawingRotate = new Creator.Edit.DrawingRotate(this);
            myCreatorDrawingRotate.Create();
        }

        private void drawMirrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.DrawingMirror myCreatorDrawingMirror = new Creator.Edit.DrawingMirror(this);
            myCreatorDrawingMirror.Create();
        }

        private void drawCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.DrawingCopy myCreatorDrawingCopy = new Creator.Edit.DrawingCopy(this);
            myCreatorDrawingCopy.Create();
        }

        private void drawStretchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.DrawingStretch myCreatorDrawingStretch = new Creator.Edit.DrawingStretch(this);
            myCreatorDrawingStretch.Create();
        }

        private void drawSplitVectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Split is built from myDocument, unlike the helpers around it, which take the form.
            Creator.Edit.Split myCreatorSplit = new Creator.Edit.Split(myDocument);
            myCreatorSplit.Create();
        }

        private void deleteToolDiameterCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.RadiusCorrection myCreatorRadiusCorrection = new Creator.Edit.RadiusCorrection(this);
            // Del on RadiusCorrection removes the correction; the menu entry further down calls
            // Show(true) on the same kind of helper instead.
            myCreatorRadiusCorrection.Del();
        }

        // Menüpunkt Scandaten löschen
        private void deleteScanDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Scandaten löschen
            if (myDocument.ScanData != null)
            {
                // The list is emptied before the reference is dropped, so any other reference to
                // the same ScanData object also sees an empty list.
                myDocument.ScanData.ScanList.Clear();
                // A null ScanData is what the guard above tests for, so a second click does
                // nothing.
                myDocument.ScanData = null;
            }
        }

        // Menüpunkt alle Bohrungen löschen
        private void deleteDrillsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every drill from the document through RemoveDrills.
            myDocument.RemoveDrills();
        }

        #endregion

        #region Menüpunkt Bearbeiten/Zeichnung optimieren
        #region Menüpunkt Fräsen/Berechnen/Werkzeugdurchmesserkorrektur
        private void toolDiameterCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.RadiusCorrection myCreatorRadiusCorrection = new Creator.Edit.RadiusCorrection(this);
            // Opens the radius correction with Show(true), while the delete entry above calls Del.
            myCreatorRadiusCorrection.Show(true);
        }
        #endregion

        #region ereignisbehandler Bearbeiten | Wegoptimierung 
        /// <summary>
        /// ereignisbehandler Bearbeiten | Wegoptimierung
        /// </summary>
        private void pathOptimisationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.RouteOptimization myCreatorRouteOptimization =
                new Creator.Edit.RouteOptimization(this);
            // Route optimisation runs through the helper's Create method.
            myCreatorRouteOptimization.Create();
        }
        #endregion

        #region ereignisbehandler Bearbeiten | Rundung der Ecken
        /// <summary>
        /// ereignisbehandler Startmenue Bearbeiten | Rundung der Ecken
        /// </summary>
        private void roundedCornerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.RoundedCorner myCreatorRoundedCorner = null;
            myCreatorRoundedCorner = new Creator.Edit.RoundedCorner(this);
            // Rounded corners open through Show rather than Create.
            myCreatorRoundedCorner.Show();
        }
        #endregion

        #region ereignisbehandler Bearbeiten | TeachIn
        /// <summary>
        /// ereignisbehandler Bearbeiten | TeachIn
        /// </summary>
        private void teachInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // myTeachIn is a field, so the same object serves every click, unlike the per-click
            // Creator helpers.
            myTeachIn.Create();
        }
        #endregion

        #region ereignisbehandler Taskbar | Pause
        private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pause.ShowDlg is called on the type, so no helper instance is kept.
            Creator.Edit.Pause.ShowDlg(this);
        }
        #endregion
        #endregion

        #region Menüpunkt Bearbeiten/Fräsen
        #region Menüpunkt Fräsen/Berechnen/Schleppmesserkorrektur

        /// <summary>
        /// ereignisbehandler Startmenue Fräsen | Berechnen | Schleppmesserkorrektur
        /// </summary>
        private void trailingCutterCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Edit.SkalpCalculate myCreatorSkalpCalculate = new Creator.Edit.SkalpCalculate(this);
            // Trailing-cutter correction uses SkalpCalculate.Create.
            myCreatorSkalpCalculate.Create();
        }
        #endregion
        #endregion

        #region ereignisbehandler zusätzliche Menüpunkte

        private void toolStripButtonDrillConverter_Click(object sender, EventArgs e)
        {
            // Starts the editor's drill converter directly, without a Creator helper.
            myCncEditor.Edit.DrillConverter.Start();
        }

        private void xPStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The XPStyle setting is flipped and the menu check follows it; this handler only
            // shows message cncGraF_111 and changes no control styles itself.
            myDocument.Settings.XPStyle = !myDocument.Settings.XPStyle;
            xPStyleToolStripMenuItem.Checked = myDocument.Settings.XPStyle;
            ShowOK("cncGraF_111", 111, MessageBoxIcon.Asterisk);
        }

        private void RedrawToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 3D is the target only when a tabbed document is active and contains glView; a null
            // active document falls through to the 2D redraw.
            if (sandDockManager.ActiveTabbedDocument != null && ((Control)sandDockManager.ActiveTabbedDocument).Contains(glView))
            {
                // 3D Ansicht einstellen
                glView.PolyList = myDocument.CncEditor.GetVectors();
                // The radius correction colour is kept in the settings as an ARGB integer and
                // converted here.
                glView.RCColor = System.Drawing.Color.FromArgb(myDocument.CncEditor.Settings.View.RadiusCorrectionColor);
                // GetRadius supplies the radius-corrected polylines shown next to the plain
                // vectors.
                glView.PolyListRadCr = myDocument.CncEditor.GetRadius();
                // showLines gets the X and Y scale factors from the selected XY factor and the Z
                // factor, all cast to float, with area zoom.
                glView.showLines(GLView.ZommType.area, (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().X,
                    (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().Y,
                    (float)Document.CncEditor.Settings.Factor.Z);
            }
            else
            {
                // 2D path: a plain redraw of the editor view.
                myDocument.CncEditor.View.Draw(Drawing.Redraw);
            }
        }

        private void zoomWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sandDockManager.ActiveTabbedDocument != null && ((Control)sandDockManager.ActiveTabbedDocument).Contains(glView))
            {
                // In 3D the zoom button is checked and the other mode buttons cleared, so only one
                // mouse mode shows as active; the area and material buttons are enabled.
                toolStripButton3DViewZoom.Checked = true;
                toolStripButton3DZoomPlusMin.Checked = false;
                toolStripButton3DViewRotate.Checked = false;
                toolStripButton3DViewPan.Checked = false;
                toolStripButton3DViewArea.Enabled = true;
                toolStripButton3DViewMaterial.Enabled = true;
                glView.zoomWindow();
            }
            else
            {
                // In 2D the editor switches to window zoom, which the user then drags out.
                myDocument.CncEditor.View.SetZoomWindow();
            }
        }

        private void zoomMaterialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sandDockManager.ActiveTabbedDocument != null && ((Control)sandDockManager.ActiveTabbedDocument).Contains(glView))
            {
                // Zoom to material: glView.zoomMaterial in 3D, Drawing.ZoomMaterial in 2D.
                glView.zoomMaterial();
            }
            else
            {
                myDocument.CncEditor.View.Draw(Drawing.ZoomMaterial);
            }
        }

        private void zoomAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sandDockManager.ActiveTabbedDocument != null && ((Control)sandDockManager.ActiveTabbedDocument).Contains(glView))
            {
                // Zoom area maps to zoomArea in 3D but to Drawing.ZoomMachine in 2D.
                glView.zoomArea();
            }
            else
            {
                myDocument.CncEditor.View.Draw(Drawing.ZoomMachine);
            }
        }

        private void zoomDrawToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sandDockManager.ActiveTabbedDocument != null && ((Control)sandDockManager.ActiveTabbedDocument).Contains(glView))
            {
                // Zoom drawing maps to zoomPolyList in 3D and Drawing.ZoomAll in 2D.
                glView.zoomPolyList();
            }
            else
            {
                myDocument.CncEditor.View.Draw(Drawing.ZoomAll);
            }
        }

        private void interfaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // lock(this) keeps this block from running at the same time as other code that locks
            // on the form.
            lock (this)
            {
                // The external start signal is stopped while the modal interface dialog is open
                // and started again once ShowDialog returns.
                myDocument.ExtStartSignal.Stop();
                De.Selmerex.SMC4D.Dialogs.DlgInterface myDlgInterface = new De.Selmerex.SMC4D.Dialogs.DlgInterface(myDocument.Connector);
                myDlgInterface.ShowDialog(this);
                myDocument.ExtStartSignal.Start();
                // update labling
                UpdatePinStatusInManualMove();
            }
        }

        private void heightScanDeviationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.File.ScanMaterial profile = new Creator.File.ScanMaterial(this);
            // Shows the deviation of the height scan through a new ScanMaterial helper.
            profile.ShowDeviation();
        }

        private void rasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raster toggle: flip the setting, copy it into the menu check, redraw the 2D view.
            myDocument.Settings.Editor.Raster.View = !myDocument.Settings.Editor.Raster.View;
            rasterToolStripMenuItem.Checked = myDocument.Settings.Editor.Raster.View;
            this.myDocument.CncEditor.View.Draw(Drawing.Redraw);
        }

        private void redrawToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same routing and 3D set-up as RedrawToolStripMenuItem_Click above.
            if (sandDockManager.ActiveTabbedDocument != null && ((Control)sandDockManager.ActiveTabbedDocument).Contains(glView))
            {
                // 3D Ansicht einstellen
                glView.PolyList = myDocument.CncEditor.GetVectors();
                glView.RCColor = System.Drawing.Color.FromArgb(myDocument.CncEditor.Settings.View.RadiusCorrectionColor);
                glView.PolyListRadCr = myDocument.CncEditor.GetRadius();
                glView.showLines(GLView.ZommType.area, (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().X, 
                    (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().Y,
                    (float)Document.CncEditor.Settings.Factor.Z);
            }
            else
            {
                myDocument.CncEditor.View.Draw(Drawing.Redraw);
            }
        }

        private void scanAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles whether the scan area is shown, then redraws the 2D view.
            myDocument.Settings.Editor.ScanSettings.ScanShow = !myDocument.Settings.Editor.ScanSettings.ScanShow;
            scanAreaToolStripMenuItem.Checked = myDocument.Settings.Editor.ScanSettings.ScanShow;
            this.myDocument.CncEditor.View.Draw(Drawing.Redraw);
        }

        private void neutralVectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDocument.Settings.Editor.View.ShowNeutralLines = !myDocument.Settings.Editor.View.ShowNeutralLines;
            // The neutral lines are rebuilt after the setting toggles and before the 2D redraw.
            // The 3D view, where OpenGL could create it, then gets the same on/off state through
            // showUPs.
            InitNeutralLines();
            this.myDocument.CncEditor.View.Draw(Drawing.Redraw);
            if (glView != null)
                glView.showUPs(myDocument.Settings.Editor.View.ShowNeutralLines);
        }

        // Menüpunkt Zeichne Farbe transparent an/aus 
        private void clorTransparencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Here the menu check is flipped first and the setting copied from it, the reverse of
            // the other toggles in this file.
            colorTransparencyToolStripMenuItem.Checked = !colorTransparencyToolStripMenuItem.Checked;
            myDocument.CncEditor.Settings.View.TransparenceOn = colorTransparencyToolStripMenuItem.Checked;
            this.myDocument.CncEditor.View.Draw(Drawing.Redraw);
			// The 3D view is refreshed only when glView exists and the View3D setting is on;
			// otherwise only the 2D view is redrawn.
			if (this.glView != null && myDocument.Settings.View3D.View3D)
			{
                
                // Transparency in 2D becomes the shadow flag of the 3D view before the polylines
                // are reloaded.
                glView.Shadow = myDocument.CncEditor.Settings.View.TransparenceOn;
                glView.PolyList = myDocument.CncEditor.GetVectors();
	            glView.RCColor = System.Drawing.Color.FromArgb(myDocument.CncEditor.Settings.View.RadiusCorrectionColor);
	            glView.PolyListRadCr = myDocument.CncEditor.GetRadius();
	            glView.showLines(GLView.ZommType.area, (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().X, 
                    (float)Document.CncEditor.Settings.Factor.GetSelectedFactorXY().Y,
                    (float)Document.CncEditor.Settings.Factor.Z);
            }
        }

        // Menüpunkt Start- und Endpunkte von Vektoren
        private void StartingAndFinalPointsOfVectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles vector start and end markers, then redraws the 2D view.
            myDocument.Settings.Editor.View.ShowVectorSegment = !myDocument.Settings.Editor.View.ShowVectorSegment;
            StartingAndFinalPointsOfVectorsToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowVectorSegment;
            this.myDocument.CncEditor.View.Draw(Drawing.Redraw);
        }

        // Menüpunkt Startpunkte von Vektoren
        private void starpointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles start point markers, then redraws the 2D view.
            myDocument.Settings.Editor.View.ShowStartPoints = !myDocument.Settings.Editor.View.ShowStartPoints;
            starpointsToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowStartPoints;
            this.myDocument.CncEditor.View.Draw(Drawing.Redraw);
        }

        // Menüpunkt Fräserrichtung
        private void millDirectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the milling direction display, then redraws the 2D view.
            myDocument.Settings.Editor.View.ShowMillDirection = !myDocument.Settings.Editor.View.ShowMillDirection;
            millDirectionToolStripMenuItem.Checked = myDocument.Settings.Editor.View.ShowMillDirection;
            this.myDocument.CncEditor.View.Draw(Drawing.Redraw);
        }

        private void deleteRelativeCoordinateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the relative coordinates held by the coordinate admin.
            myDocument.CoordinateAdmin.ResetRelativeCoordinates();
        }

        private void setReferencePointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.ReferenceTour myCreatorReferenceTour = new Creator.Move.ReferenceTour(this);
            // The form is passed both to the constructor and to SetReferencePoint.
            myCreatorReferenceTour.SetReferencePoint(this);
        }

        private void horizontalIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // For the three toolbar toggles the menu check is flipped first; toolbar visibility
            // and the stored setting both copy it, so they stay in step.
            horizontalIconsToolStripMenuItem.Checked = !horizontalIconsToolStripMenuItem.Checked;
            toolStripTop.Visible = horizontalIconsToolStripMenuItem.Checked;
            myDocument.Settings.Toolbox.ViewHorIcons = horizontalIconsToolStripMenuItem.Checked;
        }

        private void verticalIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            verticalIconsToolStripMenuItem.Checked = !verticalIconsToolStripMenuItem.Checked;
            toolStrip2DView.Visible = verticalIconsToolStripMenuItem.Checked;
            myDocument.Settings.Toolbox.View2DVerIcons = verticalIconsToolStripMenuItem.Checked;
        }

        private void vertical3DIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vertical3DIconsToolStripMenuItem.Checked = !vertical3DIconsToolStripMenuItem.Checked;
            toolStrip3DView.Visible = vertical3DIconsToolStripMenuItem.Checked;
            myDocument.Settings.Toolbox.View3DVerIcons = vertical3DIconsToolStripMenuItem.Checked;
        }

        private void absoluteCoordinatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            absoluteCoordinatesToolStripMenuItem.Checked = !absoluteCoordinatesToolStripMenuItem.Checked;
            // For the two coordinate status bars the same order applies: check, visibility, then
            // stored setting.
            statusStripAbs.Visible = absoluteCoordinatesToolStripMenuItem.Checked;
            myDocument.Settings.Toolbox.ViewAbsCoordinates = absoluteCoordinatesToolStripMenuItem.Checked;
        }

        private void relativeCoordinatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            relativeCoordinatesToolStripMenuItem.Checked = !relativeCoordinatesToolStripMenuItem.Checked;
            statusStripRel.Visible = relativeCoordinatesToolStripMenuItem.Checked;
            myDocument.Settings.Toolbox.ViewRelCoordinates = relativeCoordinatesToolStripMenuItem.Checked;
        }

        private void simulationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // myStepSimulation is a field, so the step simulation is started on the same object on
            // every click.
            myStepSimulation.Start();
        }

        private void millingDrillingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.StartJob myCreatorStartJob = new Creator.Move.StartJob(this);
            // Starts the milling or drilling job through a new StartJob helper.
            myCreatorStartJob.Start();
        }

        private void manualAdvanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the dockable manual-move window.
            this.dockableWindowManualMove.Open();
        }

        private void materialScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.File.ScanMaterial myCreatorMaterialScan = new Creator.File.ScanMaterial(this);
            // Starts a material scan; drawing scan below uses ScanDrawing the same way.
            myCreatorMaterialScan.Create();
        }

        private void drawScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.File.ScanDrawing myCreatorScanDrawing = new Creator.File.ScanDrawing(this);
            myCreatorScanDrawing.Create();
        }

        private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.HeightSensorCalibrate myCreatorHeightSensorCalibrate = new Creator.Move.HeightSensorCalibrate(this);
            myCreatorHeightSensorCalibrate.Create();
            // InitHeightSensor runs after calibration, so the sensor state reflects the new
            // values.
            InitHeightSensor();
        }

        private void deleteCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.HeightSensorCalibrate myCreatorHeightSensorCalibrate = new Creator.Move.HeightSensorCalibrate(this);
            // Activate gets the inverse of the menu's current check; only when it returns true is
            // the sensor re-initialised, the used zero disabled and the view redrawn.
            if (myCreatorHeightSensorCalibrate.Activate(!deleteCalibrationToolStripMenuItem.Checked))
            {
                InitHeightSensor();
                // die Kupplungen sind vermutlich nicht mehr in der Nullpunktlage 
                myDocument.CncEditor.Edit.Positions.DisableUsedZero();
                this.myDocument.CncEditor.View.Redraw();
            }
        }

        private void measureToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.MeasureTool myCreatorMeasureTool = new Creator.Move.MeasureTool(this);
            // Tool measurement runs through MeasureTool.Scan.
            myCreatorMeasureTool.Scan();
        }

        private void toolChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.AutoToolChange myCreatorAutoToolChange = new Creator.Move.AutoToolChange(this);
            // Automatic tool change runs through AutoToolChange.Change.
            myCreatorAutoToolChange.Change();
        }

        private void measureZAutomaticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.MeasureZAutomatically myCreatorMeasureZAutomatically = new Creator.Move.MeasureZAutomatically(this);
            // Automatic Z measurement starts through MeasureZAutomatically.Start.
            myCreatorMeasureZAutomatically.Start();
        }

        private void macroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.MacroMove myCreatorMacroMove = new Creator.Move.MacroMove(this);
            // Runs a macro move through MacroMove.Move.
            myCreatorMacroMove.Move();
        }

        private void zeroPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.MoveToZeroPoint myCreatorMoveToZeroPoint = new Creator.Move.MoveToZeroPoint(this);
            // The move helpers for zero, park and measure point all take the form again in their
            // Move call.
            myCreatorMoveToZeroPoint.Move(this);
        }

        private void parkPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.ParkMove myCreatorParkMove = new Creator.Move.ParkMove(this);
            myCreatorParkMove.Move(this);
        }

        private void measurePointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.MeasureMove myCreatorMeasureMove = new Creator.Move.MeasureMove(this);
            // The measure-point move is started with false as its second argument.
            myCreatorMeasureMove.Move(this, false);
        }

        private void referenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the reference move through Reference(false).
            Reference(false);
        }

        private void positiontestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Move.PositionCheck myCreatorPositionCheck = new Creator.Move.PositionCheck(this);
            // The form is passed three times: to the constructor and as the first two Start
            // arguments.
            myCreatorPositionCheck.Start(this, this, false);
        }

        private void assistentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Settings.SMCWizard myCreatorSMCWizard = new Creator.Settings.SMCWizard(this);
            // Opens the machine setup wizard.
            myCreatorSMCWizard.Create();
        }

        private void adjustMachineParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Settings.SMCSettings myCreatorSMCSettings = new Creator.Settings.SMCSettings(this);
            myCreatorSMCSettings.Show();
            // After the settings dialog, a mismatch between ReduceFunctions and the menu check
            // calls Reduce with the inverted setting and then syncs the check; with
            // ReduceFunctions true and the check false, Reduce(false) runs and the check becomes
            // true.
            if (myDocument.Settings.Functionality.ReduceFunctions != this.activeDeactiveFunctionsToolStripMenuItem.Checked)
            {
                Creator.Settings.ReduceFunction myCreatorReduceFunction = new Creator.Settings.ReduceFunction(this);
                myCreatorReduceFunction.Reduce(!myDocument.Settings.Functionality.ReduceFunctions);
                this.activeDeactiveFunctionsToolStripMenuItem.Checked = myDocument.Settings.Functionality.ReduceFunctions;
            }
        }

        private void openMachineParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Settings.SMCSettings myCreatorSMCSettings = new Creator.Settings.SMCSettings(this);
            // Loads machine parameters from a file chosen through SMCSettings.Open.
            myCreatorSMCSettings.Open();
        }

        private void saveMachineParametersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Creator.Settings.SMCSettings myCreatorSMCSettings = new Creator.Settings.SMCSettings(this);
            // Writes the machine parameters through SMCSettings.Save.
            myCreatorSMCSettings.Save();
        }
        
        private void positionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The positions dialog is offered only while no job runs; otherwise the click is
            // ignored.
            if (!myDocument.RunTime.IsRun())
            {
                Creator.Settings.MachinePositions myCreatorMachinePositions = new Creator.Settings.MachinePositions(this);
                myCreatorMachinePositions.Show(this);
                // Zero-point icons are rebuilt and the move dialog updated after the positions
                // dialog, so the new positions show at once.
                InitZeroPointsIkons();
                MoveDlg(false);
            }
        }

        private void toolStripButtonAltitude_Click(object sender, EventArgs e)
        {
            Creator.Settings.AltitudeSettings myCreatorAltitudeSettings = new Creator.Settings.AltitudeSettings(this);
            // Opens the altitude settings dialog.
            myCreatorAltitudeSettings.Show();
        }

        private void insertOffsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaterialOffset is built from the document and shown with the form as its owner.
            Creator.Settings.MaterialOffset myCreatorMaterialOffset = new Creator.Settings.MaterialOffset(myDocument);
            myCreatorMaterialOffset.Show(this);
        }

        private void materialParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Settings.MaterialSettings myCreatorMaterialSettings = new Creator.Settings.MaterialSettings(this);
            // Opens the material parameters dialog.
            myCreatorMaterialSettings.Show();
        }

        private void adjustToolboxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Settings.ToolSettings myCreatorToolSettings = new Creator.Settings.ToolSettings(this);
            // The tool box entries use one ToolSettings helper type for show, load and save.
            myCreatorToolSettings.Show();
        }
        private void openToolboxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Settings.ToolSettings myCreatorToolSettings = new Creator.Settings.ToolSettings(this);
            myCreatorToolSettings.LoadFrom();
        }
        private void saveToolboxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Creator.Settings.ToolSettings myCreatorToolSettings = new Creator.Settings.ToolSettings(this);
            myCreatorToolSettings.SaveAs();
        }
        #endregion

        private void RestrictedAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The restricted-area helper is created once on first use and kept in
            // myRestrictedArea, so later clicks reuse the same instance.
            if (myRestrictedArea == null)
            {
                myRestrictedArea = new Creator.Settings.RestrictedArea(this);
            }
            myRestrictedArea.Show();
        }
    }

}
