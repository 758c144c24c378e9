/*
 * Lets the user edit the program settings in a modal options dialog and applies the accepted
 * values back to the document and the main window. Show copies the current values from the
 * document's settings into the dialog pages, fills the speed list and opens the dialog. Only when
 * the user confirms with OK does it copy the values back and then call UpdateOptions, which
 * refreshes toolbars, views, the syntax editor and auto-save from the settings just written. While
 * copying back, several file-import options are compared with their stored values before they are
 * overwritten. If a drawing is loaded and one of them changed, the document is reloaded so the
 * drawing is built again with the new rules.
 */
using System;
using System.Collections.Generic;

using De.Selmerex.CncGraF.Dialog;
using De.Selmerex.CncGraF.SMC4D.Steps;
using De.Selmerex.CncGraF.Dialog.Settings.Options;
using De.Selmerex.CncGraF.Dialog.Settings;
using De.Selmerex.CncGraF;

namespace De.Selmerex.CncGraF.Creator.Settings
{
    /// <summary>Verwaltung Einstellungen (Options) den Schnittsstelle zwischen Dialog und cncGraF</summary>
    public class Options
    {
		/// <summary>
		/// Main application. It owns the dialog, the toolstrips, the status-bar fonts and the 2D/3D
		/// redraw calls that this class drives.
		/// </summary>
		private CncGraFApp               myParent;   //!< Zugriff auf App
        /// <summary>
        /// Read once in the constructor. Every later call works on that same instance and does not
        /// read Document from the parent again.
        /// </summary>
        private Document.CncGraFDoc      myDocument; //!< Zugriff auf CncGraFDoc

        /// <summary>Konstruktor</summary>
        /// <param name="aParent">Zugriff auf Hauptapp</param>
        public Options(CncGraFApp aParent)
        {
            // myParent must be set before the next line, because the document is taken from it. A
            // null parent fails here with a NullReferenceException.
            myParent = aParent;
            myDocument = myParent.Document;
        }

        /// <summary>
        /// Einstellungen anzeigen
        /// </summary>
        public void Show()
        {
            // A new dialog is built on each call, so nothing from an earlier, cancelled session
            // carries over.
            DlgOptions dlg = new DlgOptions(myParent);

            // The pages must be filled before ShowDialog so the dialog opens with the current
            // values instead of its own defaults.
            UpdateToDlgFiles(dlg);

            // The speed list is built from the document each time the dialog opens, so it reflects
            // the document's current state.
            Speed34D speedcalc = new Speed34D(myDocument);
            dlg.SpeedList = speedcalc.CreateList();

            // Modal with the main window as owner. Execution stays here until the dialog closes.
            System.Windows.Forms.DialogResult dr = dlg.ShowDialog(myParent);
            // Any result other than OK (Cancel, closing the window) throws away every change made
            // in the dialog and leaves the settings untouched. The copy-back must run before
            // UpdateOptions, because UpdateOptions reads the values it writes.
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // Controls in dlg Dateien uebertragen
                UpdateFromDlgFiles(dlg);
                // Optionen aktualisieren
                UpdateOptions();
            }
        }

        /// <summary>Optionen aktualisieren</summary>
        public void UpdateOptions()
        {
            // The top and 3D-view strips each get a separator name as the second argument. The
            // 2D-view strip below is called with an empty name.
            myDocument.Settings.AdjustToolStrip.SetAdjustToolStrip(myParent.ToolStripTop, "toolStripSeparatorH");                     // ToolStrip Top
            myDocument.Settings.AdjustToolStrip3DSettings.SetAdjustToolStrip(myParent.ToolStrip3DView, "toolStripSeparatorV3D");       // ToolStrip 3D-View
            myDocument.Settings.AdjustToolStrip2DSettings.SetAdjustToolStrip(myParent.ToolStrip2DView, "");
            // Redraws the 2D editor so the colours, raster and marker options written in
            // UpdateFromDlgFiles become visible.
            myDocument.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
            // Rebuilds the 3D line display with the new 3D settings (area, material, mill shape).
            myParent.Update3Dlines(De.Selmerex.GlView.GLView.ZommType.Redraw);
            myParent.Update3DViewAndPositions(false);   //WPL-227 - Drehwinkel nicht uebernehmen !
            // Re-initialising the syntax editor and auto-save picks up the text-editor options and
            // the auto-save interval in minutes that were just stored.
            myParent.InitSyntaxEditor();            // Options TextEditor
            myParent.InitAutoSave();
        }

        /// <summary>Wertuebertragung cncGraF-Documente -> Dialogparameter</summary>
        /// <param name="aDlgOptions">Einstellungen</param>
        private void UpdateToDlgFiles(DlgOptions aDlgOptions)
        {
            // General page. The mapping in this method mirrors UpdateFromDlgFiles page by page, so
            // a new option usually needs a line in both methods.
            aDlgOptions.General.BaseDirectory = myDocument.Settings.BaseDirectory.Directory;
            aDlgOptions.General.UseBaseDirectory = myDocument.Settings.BaseDirectory.Use;
            aDlgOptions.General.MoveAfterZeroChange = myDocument.Settings.Editor.MoveAfterZeroChange;
            aDlgOptions.General.ReferenceAfterStart = myDocument.Settings.Reference.ReferenceAfterStart;
            aDlgOptions.General.DisableMessageBoxes = myDocument.Settings.ExternStartSignals.DisableMessageBoxes;
            aDlgOptions.General.AutoConfigSave = myDocument.Settings.Options.Save;
            // The minute count goes into a text field as a string and is read back with
            // Byte.Parse, so only whole numbers 0 to 255 survive the round trip.
            aDlgOptions.General.AutoSaveMin = myDocument.Settings.Options.Minutes.ToString();
            // Only the matching flag is set to true, and the other keeps whatever the dialog
            // initialised. On the way back, only PointAlways is read.
            if (myDocument.Settings.DecimalAlwaysPoint)
            {
                aDlgOptions.General.PointAlways = true;
            }
            else
            {
                aDlgOptions.General.PointCultureSpecific = true;
            }
            aDlgOptions.General.ReferenceAfterStart = myDocument.Settings.Reference.ReferenceAfterStart;
            aDlgOptions.General.OverrideZeroPoint = myDocument.Settings.Options.OverrideZeroPoint;
            aDlgOptions.General.ResetFactor = myDocument.Settings.Editor.Factor.ResetFactor;
            aDlgOptions.General.T0ParkpositionAndMeasure = myDocument.Settings.Options.T0ParkpositionAndMeasure;
            aDlgOptions.General.ExaktPause = myDocument.CncEditor.Settings.Pause.ExaktPause;

            aDlgOptions.Message.DrawingPosition = myDocument.Settings.Check.DrawingPosition;
            aDlgOptions.Message.MaterialPosition = myDocument.Settings.Check.MaterialPosition;
            aDlgOptions.Message.CheckM03 = myDocument.Settings.Check.M03;
            aDlgOptions.Message.StartReference = myDocument.Settings.Check.StartReference;
            aDlgOptions.Message.ClampingDevice = myDocument.Settings.Check.ClampingDevice;
            aDlgOptions.Message.ReferenceBevorProgrammEnd = myDocument.Settings.Check.ReferenceBevorProgrammEnd;
            aDlgOptions.Message.CloseMessage = myDocument.Settings.Check.CloseMessage;
            aDlgOptions.Message.SpindleOn = myDocument.Settings.Check.SpindleOn;
            aDlgOptions.Message.AutoToolStatus = myDocument.Settings.Check.AutoToolStatus;

            // The fonts come from the live status-bar controls of the main window, not from the
            // stored AbsStatusFont/RelStatusFont settings. UpdateFromDlgFiles writes name and size
            // into both places.
            aDlgOptions.View.AbsFont = myParent.GetStatusBarACoordinatesFont();
            aDlgOptions.View.RelFont = myParent.GetStatusBarRCoordinatesFont();
            aDlgOptions.View.ViewAbs = myDocument.Settings.Toolbox.ViewAbsCoordinates;
            aDlgOptions.View.ViewRel = myDocument.Settings.Toolbox.ViewRelCoordinates;
            aDlgOptions.View.Shadow = myDocument.CncEditor.Settings.View.TransparenceOn;

            // 2D-view page with colours and show/hide switches for the editor drawing.
            aDlgOptions.View2D.InActiveVectorsColor = myDocument.Settings.Editor.View.InAcitveVectorColor;
            aDlgOptions.View2D.NeutralLineColor = myDocument.Settings.Editor.View.NeutralLineColor;
            aDlgOptions.View2D.ShowNeutralLines = myDocument.Settings.Editor.View.ShowNeutralLines;
            aDlgOptions.View2D.MillDirectionColor = myDocument.Settings.Editor.View.MillDirectionColor;
            aDlgOptions.View2D.ShowDirection = myDocument.Settings.Editor.View.ShowMillDirection;
            aDlgOptions.View2D.StartEndVectorPointsColor = myDocument.Settings.Editor.View.VectorSegmentColor;
            aDlgOptions.View2D.ShowStartEndVectorPoints = myDocument.Settings.Editor.View.ShowVectorSegment;
            aDlgOptions.View2D.ScanShow = myDocument.Settings.Editor.ScanSettings.ScanShow;
            aDlgOptions.View2D.ScanAreaColor = myDocument.Settings.Editor.ScanSettings.Argb;
            aDlgOptions.View2D.RadiusCorrectionColor = myDocument.Settings.Editor.View.RadiusCorrectionColor;
            aDlgOptions.View2D.RadiusColorOn = myDocument.Settings.Editor.View.RadiusColorOn;
            aDlgOptions.View2D.RadiusThickness = myDocument.Settings.Editor.View.RadiusThickness;
            aDlgOptions.View2D.ShowRaster = myDocument.Settings.Editor.Raster.View;
            // Raster spacing is shown as text and parsed back with float.Parse. Both directions
            // use the current culture, so a value like 2.5 round-trips as long as the culture does
            // not change in between.
            aDlgOptions.View2D.RasterX = myDocument.Settings.Editor.Raster.X.ToString();
            aDlgOptions.View2D.RasterY = myDocument.Settings.Editor.Raster.Y.ToString();
            aDlgOptions.View2D.StartPoints = myDocument.Settings.Editor.View.StartPointsColor;
            aDlgOptions.View2D.ShowStartPoints = myDocument.Settings.Editor.View.ShowStartPoints;
            // As with the decimal point, only one option is set true. On return, only RasterMM is
            // read into Raster.Millimeter.
            if (myDocument.Settings.Editor.Raster.Millimeter)
            {
                aDlgOptions.View2D.RasterMM = true;
            }
            else
            {
                aDlgOptions.View2D.RasterInc = true;
            }

            // 3D-view page. ShadeArea, ShadeMaterial and MillType are converted to byte when
            // written back.
            aDlgOptions.View3D.View3D = myDocument.Settings.View3D.View3D;
            aDlgOptions.View3D.ViewAreaNo = myDocument.Settings.View3D.ViewAreaNo;
            aDlgOptions.View3D.ViewAreaAsPaper = myDocument.Settings.View3D.ViewAreaAsPaper;
            aDlgOptions.View3D.ViewMaterial = myDocument.Settings.View3D.ViewMaterial;
            aDlgOptions.View3D.ShadeArea = myDocument.Settings.View3D.ShadeArea;
            aDlgOptions.View3D.ShadeMaterial = myDocument.Settings.View3D.ShadeMaterial;
            aDlgOptions.View3D.MillType = myDocument.Settings.View3D.MillType;
            aDlgOptions.View3D.Milllength = myDocument.Settings.View3D.Milllength;
            aDlgOptions.View3D.MillWidth = myDocument.Settings.View3D.MillWidth;
            aDlgOptions.View3D.ApexLength = myDocument.Settings.View3D.ApexLength;

            // Text-editor page. The maximum file size is passed through unchanged.
            aDlgOptions.TextEditor.ExternalEditor = myDocument.Settings.TextEditor.ExternalEditor;
            aDlgOptions.TextEditor.FileSize = myDocument.Settings.TextEditor.SyntaxEditorMaxFileSize;

            // File-type page, covering how a drawing is placed after loading and which file filter
            // and last file are restored.
            aDlgOptions.FileType.SetToOriginalPosition = myDocument.Settings.Drawing.SetToOriginalPositionAfterLoad;
            aDlgOptions.FileType.SetToCentreOfMaterial = myDocument.Settings.Drawing.SetToCentreOfMaterialAfterLoad;
            aDlgOptions.FileType.SetToCentreOfZeroPoint = myDocument.Settings.Drawing.SetToCentreOfZeroPoint;
            aDlgOptions.FileType.SetToZeroPoint = myDocument.Settings.Drawing.SetToZeroPoint;
            aDlgOptions.FileType.FileSize = myDocument.Settings.FileType.FileSize;
            aDlgOptions.FileType.ViewUnitWindow = myDocument.Settings.FileType.ViewUnitScalWindow;
            aDlgOptions.FileType.SetLastFileFilter = myDocument.Settings.FileType.SetLastFileType;
            aDlgOptions.FileType.LoadLastFileAutomatically = myDocument.Settings.FileType.LoadLastFileAutomatically;

            // The ArcDetail enum value is handed to the dialog as a byte and cast back to
            // ArcDetail on return. The same pattern is used for HPGL, Postscript and DXF.
            aDlgOptions.Din66025.ArcSolution = Convert.ToByte(myDocument.Settings.FileType.DinProperties.ArcSolution);
            aDlgOptions.Din66025.VectorTool = myDocument.Settings.FileType.DinProperties.UseVectorTool;
            aDlgOptions.Din66025.G0203Relativ = myDocument.Settings.FileType.DinProperties.G0203Relativ;
            aDlgOptions.Din66025.ZPresageChange = myDocument.Settings.FileType.DinProperties.ZPresageChange;
            // Passed as text and read back with float.Parse, so a non-numeric entry makes the
            // copy-back throw a FormatException.
            aDlgOptions.Din66025.SpeedFactor = myDocument.Settings.FileType.DinProperties.SpeedFactor.ToString();
            aDlgOptions.Din66025.Character4Axis = myDocument.Settings.FileType.DinProperties.CharacterFor4Axis;
            aDlgOptions.Din66025.Axis4InGrad = myDocument.Settings.FileType.DinProperties.Axis4InGrad;
            aDlgOptions.Din66025.DinSpindleAccelerationTime = myDocument.Settings.FileType.DinProperties.SpindleAccelerationTime;
            // Each relay block maps the document's relay number to a differently numbered dialog
            // field. For example, Relay3 maps to R1Free and Relay8 to R6Free, so relay N uses
            // field R(N-2)Free. The same offsets are used when reading back.
            aDlgOptions.Din66025.UseDinR3 = myDocument.Settings.FileType.DinProperties.Relay3.On;
            aDlgOptions.Din66025.DinR3On = myDocument.Settings.FileType.DinProperties.Relay3.RComOn;
            aDlgOptions.Din66025.DinR3Off = myDocument.Settings.FileType.DinProperties.Relay3.RComOff;
            aDlgOptions.Din66025.R1Free = myDocument.Settings.FileType.DinProperties.Relay3.RelayNumber;
            aDlgOptions.Din66025.UseDinR4 = myDocument.Settings.FileType.DinProperties.Relay4.On;
            aDlgOptions.Din66025.DinR4On = myDocument.Settings.FileType.DinProperties.Relay4.RComOn;
            aDlgOptions.Din66025.DinR4Off = myDocument.Settings.FileType.DinProperties.Relay4.RComOff;
            aDlgOptions.Din66025.R2Free = myDocument.Settings.FileType.DinProperties.Relay4.RelayNumber;
            aDlgOptions.Din66025.UseDinR5 = myDocument.Settings.FileType.DinProperties.Relay5.On;
            aDlgOptions.Din66025.DinR5On = myDocument.Settings.FileType.DinProperties.Relay5.RComOn;
            aDlgOptions.Din66025.DinR5Off = myDocument.Settings.FileType.DinProperties.Relay5.RComOff;
            aDlgOptions.Din66025.R3Free = myDocument.Settings.FileType.DinProperties.Relay5.RelayNumber;
            aDlgOptions.Din66025.UseDinR6 = myDocument.Settings.FileType.DinProperties.Relay6.On;
            aDlgOptions.Din66025.DinR6On = myDocument.Settings.FileType.DinProperties.Relay6.RComOn;
            aDlgOptions.Din66025.DinR6Off = myDocument.Settings.FileType.DinProperties.Relay6.RComOff;
            aDlgOptions.Din66025.R4Free = myDocument.Settings.FileType.DinProperties.Relay6.RelayNumber;
            aDlgOptions.Din66025.UseDinR7 = myDocument.Settings.FileType.DinProperties.Relay7.On;
            aDlgOptions.Din66025.DinR7On = myDocument.Settings.FileType.DinProperties.Relay7.RComOn;
            aDlgOptions.Din66025.DinR7Off = myDocument.Settings.FileType.DinProperties.Relay7.RComOff;
            aDlgOptions.Din66025.R5Free = myDocument.Settings.FileType.DinProperties.Relay7.RelayNumber;
            aDlgOptions.Din66025.UseDinR8 = myDocument.Settings.FileType.DinProperties.Relay8.On;
            aDlgOptions.Din66025.DinR8On = myDocument.Settings.FileType.DinProperties.Relay8.RComOn;
            aDlgOptions.Din66025.DinR8Off = myDocument.Settings.FileType.DinProperties.Relay8.RComOff;
            aDlgOptions.Din66025.R6Free = myDocument.Settings.FileType.DinProperties.Relay8.RelayNumber;
            aDlgOptions.Din66025.M2021Plasma = myDocument.Settings.FileType.DinProperties.M2021Plasma;
            aDlgOptions.Din66025.ViewPointsAsCrosses = myDocument.Settings.FileType.DinProperties.ViewPointsAsCrosses;
            aDlgOptions.Din66025.ViewProperties = myDocument.Settings.FileType.DinProperties.ViewPropertiesDialog;
            aDlgOptions.Din66025.M04 = myDocument.Settings.FileType.DinProperties.M04;
            aDlgOptions.Din66025.M04Input = myDocument.Settings.FileType.DinProperties.M04Input;

            // HPGL page. The timing values are cast to int when written back.
            aDlgOptions.Hpgl.HpglTimePostToolLowering = myDocument.Settings.FileType.HpglProperties.TimePostToolLowering;
            aDlgOptions.Hpgl.HpglPumpAlwaysOn = myDocument.Settings.FileType.HpglProperties.PumpAlwaysOn;
            aDlgOptions.Hpgl.HpglPumpOnAfterPD = myDocument.Settings.FileType.HpglProperties.PumpOnAfterPD;
            aDlgOptions.Hpgl.SpindleAccelerationTime = myDocument.Settings.FileType.HpglProperties.SpindleAccelerationTime;
            aDlgOptions.Hpgl.TimePostToolHigher = myDocument.Settings.FileType.HpglProperties.TimePostToolHigher;
            aDlgOptions.Hpgl.Unit = myDocument.Settings.FileType.HpglProperties.Unit;
            aDlgOptions.Hpgl.ViewProperties = myDocument.Settings.FileType.HpglProperties.ViewPropertiesDialog;
            aDlgOptions.Hpgl.ArcSolution = Convert.ToByte(myDocument.Settings.FileType.HpglProperties.ArcSolution);

            // The dialog's Postscript page holds the document's AIProperties.
            aDlgOptions.Postscript.ArcSolution = Convert.ToByte(myDocument.Settings.FileType.AIProperties.ArcSolution);
            aDlgOptions.Postscript.ViewProperties = myDocument.Settings.FileType.AIProperties.ViewPropertiesDialog;

            // SiebMaier page. Changing Always5SiebMaier can trigger a reload when drills are
            // loaded.
            aDlgOptions.SiebMaier.Always5SiebMaier = myDocument.Settings.FileType.SiebMaierProperties.Always5SiebMaier;
            aDlgOptions.SiebMaier.Unit = myDocument.Settings.FileType.SiebMaierProperties.Unit;
            aDlgOptions.SiebMaier.ViewProperties = myDocument.Settings.FileType.SiebMaierProperties.ViewPropertiesDialog;

            // DXF page. The dialog's ArcSolution maps to the document's ArcDetail property.
            aDlgOptions.DXF.Unit = myDocument.Settings.FileType.DXFProperties.Unit;
            aDlgOptions.DXF.ArcSolution = Convert.ToByte(myDocument.Settings.FileType.DXFProperties.ArcDetail);
            aDlgOptions.DXF.IgnoreZ = myDocument.Settings.FileType.DXFProperties.IgnoreZ;
            aDlgOptions.DXF.ViewProperties = myDocument.Settings.FileType.DXFProperties.ViewPropertiesDialog;
        }

        /// <summary>Wertuebertragung Dialogparameter -> cncGraF-Documente</summary>
        /// <param name="aDlgOptions">Einstellungen</param>
        private void UpdateFromDlgFiles(DlgOptions aDlgOptions)
        {
            // Copies the values back in roughly the same page order as UpdateToDlgFiles. If a
            // parse or conversion throws partway, the settings before that point are already
            // changed, the rest are not, and Show never reaches UpdateOptions.
            myDocument.Settings.BaseDirectory.Directory = aDlgOptions.General.BaseDirectory;
            myDocument.Settings.BaseDirectory.Use = aDlgOptions.General.UseBaseDirectory;
            myDocument.Settings.Editor.MoveAfterZeroChange = aDlgOptions.General.MoveAfterZeroChange;
            // DecimalAlwaysPoint becomes false whenever PointAlways is false. PointCultureSpecific
            // is not consulted.
            myDocument.Settings.DecimalAlwaysPoint = aDlgOptions.General.PointAlways;
            myDocument.Settings.ExternStartSignals.DisableMessageBoxes = aDlgOptions.General.DisableMessageBoxes;
            myDocument.Settings.Options.Save = aDlgOptions.General.AutoConfigSave;
            // Byte.Parse throws for text that is not a whole number or lies outside 0 to 255. For
            // example, "300" raises an OverflowException.
            myDocument.Settings.Options.Minutes = System.Byte.Parse(aDlgOptions.General.AutoSaveMin);
            myDocument.Settings.Reference.ReferenceAfterStart = aDlgOptions.General.ReferenceAfterStart;
            myDocument.Settings.Options.OverrideZeroPoint = aDlgOptions.General.OverrideZeroPoint;
            myDocument.Settings.Editor.Factor.ResetFactor = aDlgOptions.General.ResetFactor;
            myDocument.Settings.Options.T0ParkpositionAndMeasure = aDlgOptions.General.T0ParkpositionAndMeasure;
            myDocument.CncEditor.Settings.Pause.ExaktPause = aDlgOptions.General.ExaktPause;

            myDocument.Settings.Check.DrawingPosition = aDlgOptions.Message.DrawingPosition;
            myDocument.Settings.Check.MaterialPosition = aDlgOptions.Message.MaterialPosition;
            myDocument.Settings.Check.M03 = aDlgOptions.Message.CheckM03;
            myDocument.Settings.Check.StartReference = aDlgOptions.Message.StartReference;
            myDocument.Settings.Check.ClampingDevice = aDlgOptions.Message.ClampingDevice;
            myDocument.Settings.Check.ReferenceBevorProgrammEnd = aDlgOptions.Message.ReferenceBevorProgrammEnd;
            myDocument.Settings.Check.CloseMessage = aDlgOptions.Message.CloseMessage;
            myDocument.Settings.Check.SpindleOn = aDlgOptions.Message.SpindleOn;
            myDocument.Settings.Check.AutoToolStatus = aDlgOptions.Message.AutoToolStatus;

            myDocument.Settings.Toolbox.ViewAbsCoordinates = aDlgOptions.View.ViewAbs;
            myDocument.Settings.Toolbox.ViewRelCoordinates = aDlgOptions.View.ViewRel;
            // Font name and size are stored in the settings first. The next two calls then apply
            // the stored values to the status bar.
            myDocument.Settings.AbsStatusFont.FamilyName = aDlgOptions.View.AbsFont.Name;
            myDocument.Settings.AbsStatusFont.Size = aDlgOptions.View.AbsFont.Size;
            myDocument.Settings.RelStatusFont.FamilyName = aDlgOptions.View.RelFont.Name;
            myDocument.Settings.RelStatusFont.Size = aDlgOptions.View.RelFont.Size;

            // Applies the fonts immediately, because UpdateOptions does not touch the status-bar
            // fonts.
            myParent.StatusBarACoordinatesFont(myDocument.Settings.AbsStatusFont.FamilyName, myDocument.Settings.AbsStatusFont.Size);
            myParent.StatusBarRCoordinatesFont(myDocument.Settings.RelStatusFont.FamilyName, myDocument.Settings.RelStatusFont.Size);

            myDocument.CncEditor.Settings.View.TransparenceOn = aDlgOptions.View.Shadow;

            myDocument.Settings.Editor.View.InAcitveVectorColor = aDlgOptions.View2D.InActiveVectorsColor;
            myDocument.Settings.Editor.View.NeutralLineColor = aDlgOptions.View2D.NeutralLineColor;
            myDocument.Settings.Editor.View.ShowNeutralLines = aDlgOptions.View2D.ShowNeutralLines;
            myDocument.Settings.Editor.View.MillDirectionColor = aDlgOptions.View2D.MillDirectionColor;
            myDocument.Settings.Editor.View.ShowMillDirection = aDlgOptions.View2D.ShowDirection;
            myDocument.Settings.Editor.View.VectorSegmentColor = aDlgOptions.View2D.StartEndVectorPointsColor;
            myDocument.Settings.Editor.View.ShowVectorSegment = aDlgOptions.View2D.ShowStartEndVectorPoints;
            myDocument.Settings.Editor.ScanSettings.ScanShow = aDlgOptions.View2D.ScanShow;
            myDocument.Settings.Editor.ScanSettings.Argb = aDlgOptions.View2D.ScanAreaColor;
            myDocument.Settings.Editor.View.RadiusColorOn = aDlgOptions.View2D.RadiusColorOn;
            myDocument.Settings.Editor.View.RadiusCorrectionColor = aDlgOptions.View2D.RadiusCorrectionColor;
            // Convert.ToByte throws if the dialog value lies outside 0 to 255.
            myDocument.Settings.Editor.View.RadiusThickness = Convert.ToByte(aDlgOptions.View2D.RadiusThickness);
            myDocument.Settings.Editor.Raster.View = aDlgOptions.View2D.ShowRaster;
            // Parsed with the current culture, matching the ToString used when the dialog was
            // filled.
            myDocument.Settings.Editor.Raster.X = float.Parse(aDlgOptions.View2D.RasterX);
            myDocument.Settings.Editor.Raster.Y = float.Parse(aDlgOptions.View2D.RasterY);
            // Millimeter is taken only from RasterMM, so RasterInc being set has no effect of its
            // own.
            myDocument.Settings.Editor.Raster.Millimeter = aDlgOptions.View2D.RasterMM;
            myDocument.Settings.Editor.View.ShowStartPoints = aDlgOptions.View2D.ShowStartPoints;
            myDocument.Settings.Editor.View.StartPointsColor = aDlgOptions.View2D.StartPoints;

            myDocument.Settings.View3D.View3D = aDlgOptions.View3D.View3D;
            myDocument.Settings.View3D.ViewAreaNo = aDlgOptions.View3D.ViewAreaNo;
            myDocument.Settings.View3D.ViewAreaAsPaper = aDlgOptions.View3D.ViewAreaAsPaper;
            myDocument.Settings.View3D.ViewMaterial = aDlgOptions.View3D.ViewMaterial;
            // These three 3D values are narrowed to byte, and values above 255 make Convert.ToByte
            // throw.
            myDocument.Settings.View3D.ShadeArea = Convert.ToByte(aDlgOptions.View3D.ShadeArea);
            myDocument.Settings.View3D.ShadeMaterial = Convert.ToByte(aDlgOptions.View3D.ShadeMaterial);
            myDocument.Settings.View3D.MillType = Convert.ToByte(aDlgOptions.View3D.MillType);
            myDocument.Settings.View3D.Milllength = aDlgOptions.View3D.Milllength;
            myDocument.Settings.View3D.MillWidth = aDlgOptions.View3D.MillWidth;
            myDocument.Settings.View3D.ApexLength = aDlgOptions.View3D.ApexLength;

            // Text-editor settings take effect when UpdateOptions re-initialises the syntax
            // editor.
            myDocument.Settings.TextEditor.ExternalEditor = aDlgOptions.TextEditor.ExternalEditor;
            myDocument.Settings.TextEditor.SyntaxEditorMaxFileSize = aDlgOptions.TextEditor.FileSize;

            myDocument.Settings.Drawing.SetToOriginalPositionAfterLoad = aDlgOptions.FileType.SetToOriginalPosition;
            myDocument.Settings.Drawing.SetToCentreOfMaterialAfterLoad = aDlgOptions.FileType.SetToCentreOfMaterial;
            myDocument.Settings.Drawing.SetToCentreOfZeroPoint = aDlgOptions.FileType.SetToCentreOfZeroPoint;
            myDocument.Settings.Drawing.SetToZeroPoint = aDlgOptions.FileType.SetToZeroPoint;
            // The dialog's file size is cast to int for storage.
            myDocument.Settings.FileType.FileSize = (int)aDlgOptions.FileType.FileSize;
            myDocument.Settings.FileType.ViewUnitScalWindow = aDlgOptions.FileType.ViewUnitWindow;
            myDocument.Settings.FileType.SetLastFileType = aDlgOptions.FileType.SetLastFileFilter;
            myDocument.Settings.FileType.LoadLastFileAutomatically = aDlgOptions.FileType.LoadLastFileAutomatically;

            // Set when an option that affects how the loaded drawing was built has changed. It is
            // checked once at the end to decide on a reload.
            bool vReloadForDrawingCreation = false;

            // The checks only run when the editor holds vectors. With nothing loaded, no change
            // can cause a reload.
            if (myDocument.CncEditor.GetVectors().IsData())
            {
                // These comparisons must run before the DIN values are overwritten further down
                // (ArcSolution, G0203Relativ, ZPresageChange and so on). If the writes came first,
                // old and new would always match and no reload would be detected.
                if ((myDocument.Settings.FileType.DinProperties.G0203Relativ != aDlgOptions.Din66025.G0203Relativ) ||
                    (myDocument.Settings.FileType.DinProperties.ZPresageChange != aDlgOptions.Din66025.ZPresageChange) ||
                    (myDocument.Settings.FileType.DinProperties.CharacterFor4Axis != aDlgOptions.Din66025.Character4Axis) ||
                    (myDocument.Settings.FileType.DinProperties.ArcSolution != (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.Din66025.ArcSolution) ||
                    (myDocument.Settings.FileType.DinProperties.M2021Plasma != aDlgOptions.Din66025.M2021Plasma) ||
                    (myDocument.Settings.FileType.DinProperties.Axis4InGrad != aDlgOptions.Din66025.Axis4InGrad)
                    )
                {
                    // A DIN change only matters when the loaded file's type is the "*.nc;*.ncp"
                    // filter. A drawing of another type is not affected by these options.
                    if (myDocument.FileType == "*.nc;*.ncp")
                    {
                        vReloadForDrawingCreation = true;
                    }
                }

                // SiebMaier 5x fahren
                if ((myDocument.Settings.FileType.SiebMaierProperties.Always5SiebMaier != aDlgOptions.SiebMaier.Always5SiebMaier) &&
                    (myDocument.CncEditor.GetDrills().List.Count > 0) == true)
                {
                    vReloadForDrawingCreation = true;
                }

                // DXF-Einstellungen geändert ?
                if ((myDocument.Settings.FileType.DXFProperties.ArcDetail != (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.DXF.ArcSolution) ||
                    (myDocument.Settings.FileType.DXFProperties.IgnoreZ != aDlgOptions.DXF.IgnoreZ)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            // The AI arc resolution is compared and written straight away. The later assignment to
            // AIProperties.ArcSolution writes the same value again.
            if (myDocument.CncEditor.GetVectors().IsData())
            {
                if (myDocument.Settings.FileType.AIProperties.ArcSolution != (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.Postscript.ArcSolution)
                {
                    myDocument.Settings.FileType.AIProperties.ArcSolution = (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.Postscript.ArcSolution;
                    vReloadForDrawingCreation = true;
                }
            }

            // Each relay block compares first and writes afterwards. For example, if Relay3.On is
            // stored as true and the user unchecks UseDinR3 while a "*.nc;*.ncp" file with vectors
            // is loaded, the flag becomes true and only then is false written.
            if ((myDocument.CncEditor.GetVectors().IsData()) && (myDocument.FileType == "*.nc;*.ncp"))
            {
                if ((myDocument.Settings.FileType.DinProperties.Relay3.On != aDlgOptions.Din66025.UseDinR3) ||
                    (myDocument.Settings.FileType.DinProperties.Relay3.RComOn != aDlgOptions.Din66025.DinR3On) ||
                    (myDocument.Settings.FileType.DinProperties.Relay3.RComOff != aDlgOptions.Din66025.DinR3Off) ||
                    (myDocument.Settings.FileType.DinProperties.Relay3.RelayNumber != aDlgOptions.Din66025.R1Free)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            // Written regardless of whether vectors are loaded or which file type is active.
            myDocument.Settings.FileType.DinProperties.Relay3.On = aDlgOptions.Din66025.UseDinR3;
            myDocument.Settings.FileType.DinProperties.Relay3.RComOn = aDlgOptions.Din66025.DinR3On;
            myDocument.Settings.FileType.DinProperties.Relay3.RComOff = aDlgOptions.Din66025.DinR3Off;
            myDocument.Settings.FileType.DinProperties.Relay3.RelayNumber = aDlgOptions.Din66025.R1Free;

            // Same compare-then-write pattern for Relay4, using dialog field R2Free for its relay
            // number.
            if ((myDocument.CncEditor.GetVectors().IsData()) && (myDocument.FileType == "*.nc;*.ncp"))
            {
                if ((myDocument.Settings.FileType.DinProperties.Relay4.On != aDlgOptions.Din66025.UseDinR4) ||
                    (myDocument.Settings.FileType.DinProperties.Relay4.RComOn != aDlgOptions.Din66025.DinR4On) ||
                    (myDocument.Settings.FileType.DinProperties.Relay4.RComOff != aDlgOptions.Din66025.DinR4Off) ||
                    (myDocument.Settings.FileType.DinProperties.Relay4.RelayNumber != aDlgOptions.Din66025.R2Free)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            myDocument.Settings.FileType.DinProperties.Relay4.On = aDlgOptions.Din66025.UseDinR4;
            myDocument.Settings.FileType.DinProperties.Relay4.RComOn = aDlgOptions.Din66025.DinR4On;
            myDocument.Settings.FileType.DinProperties.Relay4.RComOff = aDlgOptions.Din66025.DinR4Off;
            myDocument.Settings.FileType.DinProperties.Relay4.RelayNumber = aDlgOptions.Din66025.R2Free;

            // Relay5 maps to R3Free.
            if ((myDocument.CncEditor.GetVectors().IsData()) && (myDocument.FileType == "*.nc;*.ncp"))
            {
                if ((myDocument.Settings.FileType.DinProperties.Relay5.On != aDlgOptions.Din66025.UseDinR5) ||
                    (myDocument.Settings.FileType.DinProperties.Relay5.RComOn != aDlgOptions.Din66025.DinR5On) ||
                    (myDocument.Settings.FileType.DinProperties.Relay5.RComOff != aDlgOptions.Din66025.DinR5Off) ||
                    (myDocument.Settings.FileType.DinProperties.Relay5.RelayNumber != aDlgOptions.Din66025.R3Free)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            myDocument.Settings.FileType.DinProperties.Relay5.On = aDlgOptions.Din66025.UseDinR5;
            myDocument.Settings.FileType.DinProperties.Relay5.RComOn = aDlgOptions.Din66025.DinR5On;
            myDocument.Settings.FileType.DinProperties.Relay5.RComOff = aDlgOptions.Din66025.DinR5Off;
            myDocument.Settings.FileType.DinProperties.Relay5.RelayNumber = aDlgOptions.Din66025.R3Free;

            // Relay6 maps to R4Free.
            if ((myDocument.CncEditor.GetVectors().IsData()) && (myDocument.FileType == "*.nc;*.ncp"))
            {
                if ((myDocument.Settings.FileType.DinProperties.Relay6.On != aDlgOptions.Din66025.UseDinR6) ||
                    (myDocument.Settings.FileType.DinProperties.Relay6.RComOn != aDlgOptions.Din66025.DinR6On) ||
                    (myDocument.Settings.FileType.DinProperties.Relay6.RComOff != aDlgOptions.Din66025.DinR6Off) ||
                    (myDocument.Settings.FileType.DinProperties.Relay6.RelayNumber != aDlgOptions.Din66025.R4Free)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            myDocument.Settings.FileType.DinProperties.Relay6.On = aDlgOptions.Din66025.UseDinR6;
            myDocument.Settings.FileType.DinProperties.Relay6.RComOn = aDlgOptions.Din66025.DinR6On;
            myDocument.Settings.FileType.DinProperties.Relay6.RComOff = aDlgOptions.Din66025.DinR6Off;
            myDocument.Settings.FileType.DinProperties.Relay6.RelayNumber = aDlgOptions.Din66025.R4Free;

            // Relay7 maps to R5Free.
            if ((myDocument.CncEditor.GetVectors().IsData()) && (myDocument.FileType == "*.nc;*.ncp"))
            {
                if ((myDocument.Settings.FileType.DinProperties.Relay7.On != aDlgOptions.Din66025.UseDinR7) ||
                    (myDocument.Settings.FileType.DinProperties.Relay7.RComOn != aDlgOptions.Din66025.DinR7On) ||
                    (myDocument.Settings.FileType.DinProperties.Relay7.RComOff != aDlgOptions.Din66025.DinR7Off) ||
                    (myDocument.Settings.FileType.DinProperties.Relay7.RelayNumber != aDlgOptions.Din66025.R5Free)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            myDocument.Settings.FileType.DinProperties.Relay7.On = aDlgOptions.Din66025.UseDinR7;
            myDocument.Settings.FileType.DinProperties.Relay7.RComOn = aDlgOptions.Din66025.DinR7On;
            myDocument.Settings.FileType.DinProperties.Relay7.RComOff = aDlgOptions.Din66025.DinR7Off;
            myDocument.Settings.FileType.DinProperties.Relay7.RelayNumber = aDlgOptions.Din66025.R5Free;

            // Relay8 maps to R6Free.
            if ((myDocument.CncEditor.GetVectors().IsData()) && (myDocument.FileType == "*.nc;*.ncp"))
            {
                if ((myDocument.Settings.FileType.DinProperties.Relay8.On != aDlgOptions.Din66025.UseDinR8) ||
                    (myDocument.Settings.FileType.DinProperties.Relay8.RComOn != aDlgOptions.Din66025.DinR8On) ||
                    (myDocument.Settings.FileType.DinProperties.Relay8.RComOff != aDlgOptions.Din66025.DinR8Off) ||
                    (myDocument.Settings.FileType.DinProperties.Relay8.RelayNumber != aDlgOptions.Din66025.R6Free)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            myDocument.Settings.FileType.DinProperties.Relay8.On = aDlgOptions.Din66025.UseDinR8;
            myDocument.Settings.FileType.DinProperties.Relay8.RComOn = aDlgOptions.Din66025.DinR8On;
            myDocument.Settings.FileType.DinProperties.Relay8.RComOff = aDlgOptions.Din66025.DinR8Off;
            myDocument.Settings.FileType.DinProperties.Relay8.RelayNumber = aDlgOptions.Din66025.R6Free;

            // M04 and its input are also part of how a DIN file is interpreted, so a change to
            // either sets the reload flag for "*.nc;*.ncp" files.
            if ((myDocument.CncEditor.GetVectors().IsData()) && (myDocument.FileType == "*.nc;*.ncp"))
            {
                if ((myDocument.Settings.FileType.DinProperties.M04 != aDlgOptions.Din66025.M04) ||
                    (myDocument.Settings.FileType.DinProperties.M04Input != aDlgOptions.Din66025.M04Input)
                    )
                {
                    vReloadForDrawingCreation = true;
                }
            }
            myDocument.Settings.FileType.DinProperties.M04 = aDlgOptions.Din66025.M04;
            myDocument.Settings.FileType.DinProperties.M04Input = aDlgOptions.Din66025.M04Input;

            // These DIN values were already compared above, so they are safe to overwrite now.
            myDocument.Settings.FileType.DinProperties.ArcSolution = (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.Din66025.ArcSolution;
            myDocument.Settings.FileType.DinProperties.UseVectorTool = aDlgOptions.Din66025.VectorTool;
            myDocument.Settings.FileType.DinProperties.G0203Relativ = aDlgOptions.Din66025.G0203Relativ;
            myDocument.Settings.FileType.DinProperties.ZPresageChange = aDlgOptions.Din66025.ZPresageChange;
            // float.Parse uses the current culture and throws a FormatException on text that is
            // not a number.
            myDocument.Settings.FileType.DinProperties.SpeedFactor = float.Parse(aDlgOptions.Din66025.SpeedFactor);
            myDocument.Settings.FileType.DinProperties.CharacterFor4Axis = aDlgOptions.Din66025.Character4Axis;
            myDocument.Settings.FileType.DinProperties.Axis4InGrad = aDlgOptions.Din66025.Axis4InGrad;
            myDocument.Settings.FileType.DinProperties.SpindleAccelerationTime = (int)aDlgOptions.Din66025.DinSpindleAccelerationTime;
            myDocument.Settings.FileType.DinProperties.M2021Plasma = aDlgOptions.Din66025.M2021Plasma;
            myDocument.Settings.FileType.DinProperties.ViewPointsAsCrosses = aDlgOptions.Din66025.ViewPointsAsCrosses;
            // Reads the value assigned on the line before, so these two lines must stay in this
            // order to keep the editor's view setting in step with the DIN option.
            myDocument.Settings.Editor.View.ViewPointsAsCrossesDIN66025 = myDocument.Settings.FileType.DinProperties.ViewPointsAsCrosses;
            myDocument.Settings.FileType.DinProperties.ViewPropertiesDialog = aDlgOptions.Din66025.ViewProperties;

            // HPGL timing values are cast to int for storage.
            myDocument.Settings.FileType.HpglProperties.TimePostToolLowering = (int)aDlgOptions.Hpgl.HpglTimePostToolLowering;
            myDocument.Settings.FileType.HpglProperties.PumpAlwaysOn = aDlgOptions.Hpgl.HpglPumpAlwaysOn;
            myDocument.Settings.FileType.HpglProperties.PumpOnAfterPD = aDlgOptions.Hpgl.HpglPumpOnAfterPD;
            myDocument.Settings.FileType.HpglProperties.SpindleAccelerationTime = (int)aDlgOptions.Hpgl.SpindleAccelerationTime;
            myDocument.Settings.FileType.HpglProperties.TimePostToolHigher = (int)aDlgOptions.Hpgl.TimePostToolHigher;
            myDocument.Settings.FileType.HpglProperties.Unit = aDlgOptions.Hpgl.Unit;
            myDocument.Settings.FileType.HpglProperties.ViewPropertiesDialog = aDlgOptions.Hpgl.ViewProperties;
            myDocument.Settings.FileType.HpglProperties.ArcSolution = (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.Hpgl.ArcSolution;

            // Repeats the AI arc value that may already have been written in the vector-data check
            // above.
            myDocument.Settings.FileType.AIProperties.ArcSolution = (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.Postscript.ArcSolution;
            myDocument.Settings.FileType.AIProperties.ViewPropertiesDialog = aDlgOptions.Postscript.ViewProperties;

            // Written only after the comparison that decided whether the drill data needs
            // rebuilding.
            myDocument.Settings.FileType.SiebMaierProperties.Always5SiebMaier = aDlgOptions.SiebMaier.Always5SiebMaier;
            myDocument.Settings.FileType.SiebMaierProperties.Unit = aDlgOptions.SiebMaier.Unit;
            myDocument.Settings.FileType.SiebMaierProperties.ViewPropertiesDialog = aDlgOptions.SiebMaier.ViewProperties;

            myDocument.Settings.FileType.DXFProperties.Unit = aDlgOptions.DXF.Unit;
            // Written after the DXF comparison, with the same reasoning as for the DIN values.
            myDocument.Settings.FileType.DXFProperties.ArcDetail = (De.Selmerex.Utility.Formulary.ArcDetail)aDlgOptions.DXF.ArcSolution;
            myDocument.Settings.FileType.DXFProperties.IgnoreZ = aDlgOptions.DXF.IgnoreZ;
            myDocument.Settings.FileType.DXFProperties.ViewPropertiesDialog = aDlgOptions.DXF.ViewProperties;

            // The reload runs only when a relevant option changed and the loaded file type is not
            // "*.grf4". It happens before Show calls UpdateOptions, so the refresh works on the
            // reloaded drawing.
            if ((vReloadForDrawingCreation == true) && (myDocument.FileType != "*.grf4"))        // drawing-file
            {
                myDocument.Reload("cncGraF_56", 56);
            }
        }
    }
}
