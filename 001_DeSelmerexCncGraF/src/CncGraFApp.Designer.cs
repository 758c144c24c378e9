using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using TD.SandDock;
using TD.SandDock.Rendering;
using SlimDX.DirectInput;
using SeriousBit.Licensing;
using Microsoft.Win32;
using De.Selmerex.CncGraF.SMC4D;

namespace De.Selmerex.CncGraF
    {
    public partial class CncGraFApp : Form, I_Runtime
        {
        /// <summary>
        /// Designer-generated layout; keep edits in the designer, since hand changes here are
        /// overwritten and resource keys must match control names.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            TD.SandDock.DockContainer dockContainerSide;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CncGraFApp));
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            this.dockableWindowManualMove = new TD.SandDock.DockableWindow();
            this.panelSpeed = new System.Windows.Forms.Panel();
            this.labelMonitoringZ2 = new System.Windows.Forms.Label();
            this.labelMonitoringZ = new System.Windows.Forms.Label();
            this.labelMonitoringY = new System.Windows.Forms.Label();
            this.labelMonitoringX = new System.Windows.Forms.Label();
            this.panelMonitoringOn = new System.Windows.Forms.Panel();
            this.panelMonitoringOff = new System.Windows.Forms.Panel();
            this.buttonMoveFreeAxis = new System.Windows.Forms.Button();
            this.imageList24 = new System.Windows.Forms.ImageList(this.components);
            this.buttonSpindleSpeed = new System.Windows.Forms.Button();
            this.imageListSpindleSpeed = new System.Windows.Forms.ImageList(this.components);
            this.floatingUpDownSpeedXY1 = new FloatingUpDown.FloatingUpDown();
            this.buttonClampingDevice = new System.Windows.Forms.Button();
            this.labelWithDividerSpeedMMSec = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDividerSwitch = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDividerMonitoring = new System.Windows.Forms.LabelWithDivider();
            this.radioButtonSpeed0 = new System.Windows.Forms.RadioButton();
            this.labelXYStepMM = new System.Windows.Forms.Label();
            this.floatingUpDownSpeedA3 = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownSpeedA2 = new FloatingUpDown.FloatingUpDown();
            this.label2A = new System.Windows.Forms.Label();
            this.label3A = new System.Windows.Forms.Label();
            this.floatingUpDownSpeedA1 = new FloatingUpDown.FloatingUpDown();
            this.label1A = new System.Windows.Forms.Label();
            this.floatingUpDownSpeedZ3 = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownSpeedZ2 = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownSpeedZ1 = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownSpeedXY3 = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownSpeedXY2 = new FloatingUpDown.FloatingUpDown();
            this.radioButtonSpeed3 = new System.Windows.Forms.RadioButton();
            this.radioButtonSpeed2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSpeed1 = new System.Windows.Forms.RadioButton();
            this.label1XY = new System.Windows.Forms.Label();
            this.label2XY = new System.Windows.Forms.Label();
            this.label3XY = new System.Windows.Forms.Label();
            this.label1Z = new System.Windows.Forms.Label();
            this.label2Z = new System.Windows.Forms.Label();
            this.label3Z = new System.Windows.Forms.Label();
            this.buttonPump = new System.Windows.Forms.Button();
            this.buttonSpindle = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageManualMove = new System.Windows.Forms.TabPage();
            this.groupBoxMove = new System.Windows.Forms.GroupBox();
            this.buttonA2Minus = new System.Windows.Forms.Button();
            this.buttonA2Plus = new System.Windows.Forms.Button();
            this.buttonZ2Minus = new System.Windows.Forms.Button();
            this.buttonZ2Plus = new System.Windows.Forms.Button();
            this.panelRelMove = new System.Windows.Forms.Panel();
            this.floatingUpDownMove2 = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownMove1 = new FloatingUpDown.FloatingUpDown();
            this.floatingUpDownMove3 = new FloatingUpDown.FloatingUpDown();
            this.labelWithDividerMoveTo = new System.Windows.Forms.LabelWithDivider();
            this.labelMM1 = new System.Windows.Forms.Label();
            this.labelMM2 = new System.Windows.Forms.Label();
            this.labelMM3 = new System.Windows.Forms.Label();
            this.radioButtonMove1 = new System.Windows.Forms.RadioButton();
            this.radioButtonMove2 = new System.Windows.Forms.RadioButton();
            this.radioButtonMove3 = new System.Windows.Forms.RadioButton();
            this.radioButtonMoveOff = new System.Windows.Forms.RadioButton();
            this.buttonXMYP = new System.Windows.Forms.Button();
            this.buttonXMYM = new System.Windows.Forms.Button();
            this.buttonXPYM = new System.Windows.Forms.Button();
            this.buttonXPYP = new System.Windows.Forms.Button();
            this.buttonYMinus = new System.Windows.Forms.Button();
            this.buttonAMinus = new System.Windows.Forms.Button();
            this.buttonXMinus = new System.Windows.Forms.Button();
            this.buttonXPlus = new System.Windows.Forms.Button();
            this.buttonZMinus = new System.Windows.Forms.Button();
            this.buttonZPlus = new System.Windows.Forms.Button();
            this.buttonYPlus = new System.Windows.Forms.Button();
            this.buttonAPlus = new System.Windows.Forms.Button();
            this.tabPageMove = new System.Windows.Forms.TabPage();
            this.buttonPause = new System.Windows.Forms.Button();
            this.groupBoxPosition = new System.Windows.Forms.GroupBox();
            this.radioButtonZeroArea = new System.Windows.Forms.RadioButton();
            this.radioButtonZeroMaterial = new System.Windows.Forms.RadioButton();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.buttonSetA = new System.Windows.Forms.Button();
            this.buttonSetY = new System.Windows.Forms.Button();
            this.buttonSetX = new System.Windows.Forms.Button();
            this.buttonSetZ = new System.Windows.Forms.Button();
            this.textBoxExA = new De.Selmerex.TextBox.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxExZ = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExY = new De.Selmerex.TextBox.TextBoxEx();
            this.textBoxExX = new De.Selmerex.TextBox.TextBoxEx();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxMouse = new System.Windows.Forms.CheckBox();
            this.groupBoxMoveType = new System.Windows.Forms.GroupBox();
            this.radioButtonPendeln = new System.Windows.Forms.RadioButton();
            this.radioButtonFahren = new System.Windows.Forms.RadioButton();
            this.dockableWindowEditor = new TD.SandDock.DockableWindow();
            this.panelSyntaxEditor = new System.Windows.Forms.Panel();
            this.syntaxEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.menuStripEditor = new System.Windows.Forms.MenuStrip();
            this.fileTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTextAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seiteEinrichtenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItemSetPause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.undoTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cutTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findReplaceTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoTextLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitHorizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitVerticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noSplitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syntaxDin66025ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syntaxHpglToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.syntaxNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highlightCurrentLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripText = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelEditorText = new System.Windows.Forms.ToolStripStatusLabel();
            this.dockableWindowPhotoVec = new TD.SandDock.DockableWindow();
            this.photoVecControl = new PhotoVecControl.PhotoVecControl();
            this.dockableWindowTracer = new TD.SandDock.DockableWindow();
            this.tracer = new TracerControl.Tracer();
            this.sandDockManager = new TD.SandDock.SandDockManager();
            this.tabbedDocument2DView = new TD.SandDock.TabbedDocument();
            this.panel2DView = new System.Windows.Forms.Panel();
            this.contextMenuStripEditor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.routePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.radiusSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radiusSetAsDrillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radiusDelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.setsequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polylineBevoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polylineAtStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polylineAtEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.setbridgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eintauchenUndHerausstechenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drillpointsconverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.threadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.FullscreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2DView = new System.Windows.Forms.ToolStrip();
            this.viewAreaToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.viewDrawToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.viewMaterialToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomWindowToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomMinus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorV2D1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPropertiesStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolMoveDrawStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStretchDrawStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolCopyDrawStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolRotateDrawStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolMirrorDrawStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRadiuscorrection = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPathOptimisation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetInOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBridge = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDrillConverter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2DViewMaterial = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2dViewNeutralVectors = new System.Windows.Forms.ToolStripButton();
            this.tabbedDocument3DView = new TD.SandDock.TabbedDocument();
            this.panel3DView = new System.Windows.Forms.Panel();
            this.toolStrip3DView = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3DViewArea = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewDrawing = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewMaterial = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorV3D1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3DViewZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewRotate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DZoomPlusMin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorV3D2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3DViewSide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewFront = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewTop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonIsoView = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPerspective = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewAreaDisable = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewMaterialDisable = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3dViewNeutralVectors = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3DViewReload = new System.Windows.Forms.ToolStripButton();
            this.dockableWindowMessage = new TD.SandDock.DockableWindow();
            this.richTextBoxMessage = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripMessage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.delAllMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonBarRadiusCorrection = new Divelements.Navisight.ButtonBar();
            this.navigationButtonRadiusCorrection = new Divelements.Navisight.NavigationButton();
            this.navigationButtonRadiusForPolyline = new Divelements.Navisight.NavigationButton();
            this.navigationButtonRadiusAsHole = new Divelements.Navisight.NavigationButton();
            this.navigationButtonDelRadius = new Divelements.Navisight.NavigationButton();
            this.buttonBarPath = new Divelements.Navisight.ButtonBar();
            this.navigationButtonPathOptimisation = new Divelements.Navisight.NavigationButton();
            this.navigationButtonSetSequencing = new Divelements.Navisight.NavigationButton();
            this.navigationButtonPolylineBevore = new Divelements.Navisight.NavigationButton();
            this.navigationButtonPolylineAtBeginning = new Divelements.Navisight.NavigationButton();
            this.navigationButtonPolylineAtEnd = new Divelements.Navisight.NavigationButton();
            this.navigationButtonShowSequencing = new Divelements.Navisight.NavigationButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.scanFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importScanDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportScanDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.loadlastscanfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.insertFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToNewGrfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLastFiles = new System.Windows.Forms.ToolStripSeparator();
            this.file1toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file2toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file3toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file4toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file5toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file6toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file7toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file8toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLastFile2 = new System.Windows.Forms.ToolStripSeparator();
            this.endToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.selectwindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectDeleteWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.drawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawRotateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawMirrorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawStretchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawSplitVectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolDiameterCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteScanDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDrillsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.delSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDiameterCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pathOptimisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roundedCornerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drillconverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teachInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timecalculationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.trailingCutterCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redrawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomDrawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomMaterialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vertical3DIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.absoluteCoordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relativeCoordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xPStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.texteditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.photoVecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tracerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radiusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.interfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.heightScanDeviationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.rasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neutralVectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorTransparencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartingAndFinalPointsOfVectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.starpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.millDirectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteRelativeCoordinateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setReferencePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.millingDrillingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualAdvanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCorrectionSensorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteCalibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measureToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.measureZAutomaticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.zeroPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parkPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurePointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.referenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positiontestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemVideoCorrection = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustMachineParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assistentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.openMachineParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMachineParametersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.positionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.altitudeSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertOffsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustToolboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.RestrictedAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keypadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.joystickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polskiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brazilianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nederlandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hungarianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.unitAndScalingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeDeactiveFunctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dockingWindowsSetDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.hardwareConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.saveLoadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            this.regPhotoVecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.videoMarkerRegistrierungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLiz = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.newFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSyntaxBox = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEasy3DSim = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPhotoVec = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTracer = new System.Windows.Forms.ToolStripButton();
            this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolSelectorStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.selectVectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectPolylinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectRadiusPolylinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectDrillsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorH1 = new System.Windows.Forms.ToolStripSeparator();
            this.unitToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.millimeterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.incToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.absolutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relativToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItemButton = new System.Windows.Forms.ToolStripButton();
            this.toolToolboxStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolMachineSettingsStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolMaterialSettingStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolPositionStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAltitude = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorH2 = new System.Windows.Forms.ToolStripSeparator();
            this.zeroPointToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonXYToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zeroPointXToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zeroPointYToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zeroPointZToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorH3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolchangetoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.measuretoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMeasureZAutomatically = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTimecalculation = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChangeTact = new System.Windows.Forms.ToolStripButton();
            this.jobStartToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.jobPauseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.jobAbortToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorH4 = new System.Windows.Forms.ToolStripSeparator();
            this.scanAreaToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolMoveToZeroPointStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolMoveToParkPointStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolReferenceStripButton = new System.Windows.Forms.ToolStripButton();
            this.manualMoveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStripBottom = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelExtStart = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelReadOnly = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelKeypad = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFormat = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMM = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelABS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTxx = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRepeat = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSpeed = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelPercent = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelHelp = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripAbs = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelAbsXCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAbsYCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAbsZCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAbsZ2Coordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAbsACoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelAbsA2Coordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripRel = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelRelXCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRelYCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRelZCoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRelZ2Coordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRelACoordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelRelA2Coordinates = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerJoystick = new System.Windows.Forms.Timer(this.components);
            this.timerConnect = new System.Windows.Forms.Timer(this.components);
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.timerSave = new System.Windows.Forms.Timer(this.components);
            this.navigationButton2 = new Divelements.Navisight.NavigationButton();
            this.dockContainer2 = new TD.SandDock.DockContainer();
            this.dockableWindowEdit = new TD.SandDock.DockableWindow();
            this.dockContainer3 = new TD.SandDock.DockContainer();
            this.dockableWindowPath = new TD.SandDock.DockableWindow();
            this.navigationButton8 = new Divelements.Navisight.NavigationButton();
            this.navigationButton9 = new Divelements.Navisight.NavigationButton();
            this.navigationButton10 = new Divelements.Navisight.NavigationButton();
            this.navigationButton11 = new Divelements.Navisight.NavigationButton();
            this.navigationButton12 = new Divelements.Navisight.NavigationButton();
            this.navigationButton13 = new Divelements.Navisight.NavigationButton();
            this.navigationButton14 = new Divelements.Navisight.NavigationButton();
            this.dockContainer1 = new TD.SandDock.DockContainer();
            this.timerAutoFileLoad = new System.Windows.Forms.Timer(this.components);
            dockContainerSide = new TD.SandDock.DockContainer();
            TD.SandDock.DocumentContainer documentContainer = new TD.SandDock.DocumentContainer();
            dockContainerSide.SuspendLayout();
            this.dockableWindowManualMove.SuspendLayout();
            this.panelSpeed.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageManualMove.SuspendLayout();
            this.groupBoxMove.SuspendLayout();
            this.panelRelMove.SuspendLayout();
            this.tabPageMove.SuspendLayout();
            this.groupBoxPosition.SuspendLayout();
            this.groupBoxInput.SuspendLayout();
            this.groupBoxMoveType.SuspendLayout();
            this.dockableWindowEditor.SuspendLayout();
            this.panelSyntaxEditor.SuspendLayout();
            this.menuStripEditor.SuspendLayout();
            this.statusStripText.SuspendLayout();
            this.dockableWindowPhotoVec.SuspendLayout();
            this.dockableWindowTracer.SuspendLayout();
            documentContainer.SuspendLayout();
            this.tabbedDocument2DView.SuspendLayout();
            this.contextMenuStripEditor.SuspendLayout();
            this.toolStrip2DView.SuspendLayout();
            this.tabbedDocument3DView.SuspendLayout();
            this.toolStrip3DView.SuspendLayout();
            this.dockableWindowMessage.SuspendLayout();
            this.contextMenuStripMessage.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.statusStripBottom.SuspendLayout();
            this.statusStripAbs.SuspendLayout();
            this.statusStripRel.SuspendLayout();
            this.dockableWindowEdit.SuspendLayout();
            this.dockContainer3.SuspendLayout();
            this.dockableWindowPath.SuspendLayout();
            this.dockContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockContainerSide
            // 
            dockContainerSide.ContentSize = 383;
            dockContainerSide.Controls.Add(this.dockableWindowManualMove);
            dockContainerSide.Controls.Add(this.dockableWindowEditor);
            dockContainerSide.Controls.Add(this.dockableWindowPhotoVec);
            dockContainerSide.Controls.Add(this.dockableWindowTracer);
            resources.ApplyResources(dockContainerSide, "dockContainerSide");
            dockContainerSide.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(381F, 638F), System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
                new TD.SandDock.ControlLayoutSystem(new System.Drawing.SizeF(381F, 638F), new TD.SandDock.DockControl[] {
                    this.dockableWindowManualMove,
                    this.dockableWindowEditor,
                    this.dockableWindowPhotoVec,
                    this.dockableWindowTracer}, this.dockableWindowManualMove)});
            dockContainerSide.Manager = this.sandDockManager;
            dockContainerSide.Name = "dockContainerSide";
            // 
            // dockableWindowManualMove
            // 
            this.dockableWindowManualMove.BorderStyle = TD.SandDock.Rendering.BorderStyle.Flat;
            this.dockableWindowManualMove.Controls.Add(this.panelSpeed);
            this.dockableWindowManualMove.Controls.Add(this.tabControl);
            this.dockableWindowManualMove.FloatingSize = new System.Drawing.Size(348, 460);
            this.dockableWindowManualMove.Guid = new System.Guid("9d552113-924e-4719-b16c-f258a8166a12");
            resources.ApplyResources(this.dockableWindowManualMove, "dockableWindowManualMove");
            this.dockableWindowManualMove.Name = "dockableWindowManualMove";
            this.dockableWindowManualMove.ShowOptions = false;
            this.dockableWindowManualMove.TabImage = ((System.Drawing.Image)(resources.GetObject("dockableWindowManualMove.TabImage")));
            this.dockableWindowManualMove.Leave += new System.EventHandler(this.dockableWindowManualMove_Leave);
            this.dockableWindowManualMove.Enter += new System.EventHandler(this.dockableWindowManualMove_Enter);
            // 
            // panelSpeed
            // 
            this.panelSpeed.Controls.Add(this.labelMonitoringZ2);
            this.panelSpeed.Controls.Add(this.labelMonitoringZ);
            this.panelSpeed.Controls.Add(this.labelMonitoringY);
            this.panelSpeed.Controls.Add(this.labelMonitoringX);
            this.panelSpeed.Controls.Add(this.panelMonitoringOn);
            this.panelSpeed.Controls.Add(this.panelMonitoringOff);
            this.panelSpeed.Controls.Add(this.buttonMoveFreeAxis);
            this.panelSpeed.Controls.Add(this.buttonSpindleSpeed);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedXY1);
            this.panelSpeed.Controls.Add(this.buttonClampingDevice);
            this.panelSpeed.Controls.Add(this.labelWithDividerSpeedMMSec);
            this.panelSpeed.Controls.Add(this.labelWithDividerSwitch);
            this.panelSpeed.Controls.Add(this.labelWithDividerMonitoring);
            this.panelSpeed.Controls.Add(this.radioButtonSpeed0);
            this.panelSpeed.Controls.Add(this.labelXYStepMM);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedA3);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedA2);
            this.panelSpeed.Controls.Add(this.label2A);
            this.panelSpeed.Controls.Add(this.label3A);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedA1);
            this.panelSpeed.Controls.Add(this.label1A);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedZ3);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedZ2);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedZ1);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedXY3);
            this.panelSpeed.Controls.Add(this.floatingUpDownSpeedXY2);
            this.panelSpeed.Controls.Add(this.radioButtonSpeed3);
            this.panelSpeed.Controls.Add(this.radioButtonSpeed2);
            this.panelSpeed.Controls.Add(this.radioButtonSpeed1);
            this.panelSpeed.Controls.Add(this.label1XY);
            this.panelSpeed.Controls.Add(this.label2XY);
            this.panelSpeed.Controls.Add(this.label3XY);
            this.panelSpeed.Controls.Add(this.label1Z);
            this.panelSpeed.Controls.Add(this.label2Z);
            this.panelSpeed.Controls.Add(this.label3Z);
            this.panelSpeed.Controls.Add(this.buttonPump);
            this.panelSpeed.Controls.Add(this.buttonSpindle);
            resources.ApplyResources(this.panelSpeed, "panelSpeed");
            this.panelSpeed.Name = "panelSpeed";
            // 
            // labelMonitoringZ2
            // 
            resources.ApplyResources(this.labelMonitoringZ2, "labelMonitoringZ2");
            this.labelMonitoringZ2.Name = "labelMonitoringZ2";
            // 
            // labelMonitoringZ
            // 
            resources.ApplyResources(this.labelMonitoringZ, "labelMonitoringZ");
            this.labelMonitoringZ.Name = "labelMonitoringZ";
            // 
            // labelMonitoringY
            // 
            resources.ApplyResources(this.labelMonitoringY, "labelMonitoringY");
            this.labelMonitoringY.Name = "labelMonitoringY";
            // 
            // labelMonitoringX
            // 
            resources.ApplyResources(this.labelMonitoringX, "labelMonitoringX");
            this.labelMonitoringX.Name = "labelMonitoringX";
            // 
            // panelMonitoringOn
            // 
            resources.ApplyResources(this.panelMonitoringOn, "panelMonitoringOn");
            this.panelMonitoringOn.Name = "panelMonitoringOn";
            // 
            // panelMonitoringOff
            // 
            resources.ApplyResources(this.panelMonitoringOff, "panelMonitoringOff");
            this.panelMonitoringOff.Name = "panelMonitoringOff";
            // 
            // buttonMoveFreeAxis
            // 
            resources.ApplyResources(this.buttonMoveFreeAxis, "buttonMoveFreeAxis");
            this.buttonMoveFreeAxis.ImageList = this.imageList24;
            this.buttonMoveFreeAxis.Name = "buttonMoveFreeAxis";
            this.buttonMoveFreeAxis.Click += new System.EventHandler(this.buttonMoveFreeAxis_Click);
            // 
            // imageList24
            // 
            this.imageList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24.ImageStream")));
            this.imageList24.TransparentColor = System.Drawing.Color.White;
            this.imageList24.Images.SetKeyName(0, "Light Red Round 16 d i8.ico");
            this.imageList24.Images.SetKeyName(1, "Light Green Round 16 h i8.ico");
            // 
            // buttonSpindleSpeed
            // 
            resources.ApplyResources(this.buttonSpindleSpeed, "buttonSpindleSpeed");
            this.buttonSpindleSpeed.ImageList = this.imageListSpindleSpeed;
            this.buttonSpindleSpeed.Name = "buttonSpindleSpeed";
            this.buttonSpindleSpeed.UseVisualStyleBackColor = true;
            this.buttonSpindleSpeed.Click += new System.EventHandler(this.buttonSpindleSpeed_Click);
            // 
            // imageListSpindleSpeed
            // 
            this.imageListSpindleSpeed.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSpindleSpeed.ImageStream")));
            this.imageListSpindleSpeed.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSpindleSpeed.Images.SetKeyName(0, "spindlespeed.ico");
            // 
            // floatingUpDownSpeedXY1
            // 
            this.floatingUpDownSpeedXY1.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedXY1, "floatingUpDownSpeedXY1");
            this.floatingUpDownSpeedXY1.Maximum = 1000D;
            this.floatingUpDownSpeedXY1.Minimum = 0D;
            this.floatingUpDownSpeedXY1.Name = "floatingUpDownSpeedXY1";
            this.floatingUpDownSpeedXY1.RoundDecimals = 3;
            this.floatingUpDownSpeedXY1.Value = 1D;
            this.floatingUpDownSpeedXY1.ViewLimit = true;
            this.floatingUpDownSpeedXY1.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // buttonClampingDevice
            // 
            resources.ApplyResources(this.buttonClampingDevice, "buttonClampingDevice");
            this.buttonClampingDevice.ImageList = this.imageList24;
            this.buttonClampingDevice.Name = "buttonClampingDevice";
            this.buttonClampingDevice.Click += new System.EventHandler(this.buttonClampingDevice_Click);
            // 
            // labelWithDividerSpeedMMSec
            // 
            resources.ApplyResources(this.labelWithDividerSpeedMMSec, "labelWithDividerSpeedMMSec");
            this.labelWithDividerSpeedMMSec.Name = "labelWithDividerSpeedMMSec";
            // 
            // labelWithDividerSwitch
            // 
            resources.ApplyResources(this.labelWithDividerSwitch, "labelWithDividerSwitch");
            this.labelWithDividerSwitch.Name = "labelWithDividerSwitch";
            // 
            // labelWithDividerMonitoring
            // 
            resources.ApplyResources(this.labelWithDividerMonitoring, "labelWithDividerMonitoring");
            this.labelWithDividerMonitoring.Name = "labelWithDividerMonitoring";
            // 
            // radioButtonSpeed0
            // 
            resources.ApplyResources(this.radioButtonSpeed0, "radioButtonSpeed0");
            this.radioButtonSpeed0.Checked = true;
            this.radioButtonSpeed0.Name = "radioButtonSpeed0";
            this.radioButtonSpeed0.TabStop = true;
            this.radioButtonSpeed0.CheckedChanged += new System.EventHandler(this.radioButtonSpeed0_CheckedChanged);
            // 
            // labelXYStepMM
            // 
            resources.ApplyResources(this.labelXYStepMM, "labelXYStepMM");
            this.labelXYStepMM.Name = "labelXYStepMM";
            // 
            // floatingUpDownSpeedA3
            // 
            this.floatingUpDownSpeedA3.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedA3, "floatingUpDownSpeedA3");
            this.floatingUpDownSpeedA3.Maximum = 1000D;
            this.floatingUpDownSpeedA3.Minimum = 0D;
            this.floatingUpDownSpeedA3.Name = "floatingUpDownSpeedA3";
            this.floatingUpDownSpeedA3.RoundDecimals = 3;
            this.floatingUpDownSpeedA3.Value = 25D;
            this.floatingUpDownSpeedA3.ViewLimit = true;
            this.floatingUpDownSpeedA3.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // floatingUpDownSpeedA2
            // 
            this.floatingUpDownSpeedA2.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedA2, "floatingUpDownSpeedA2");
            this.floatingUpDownSpeedA2.Maximum = 1000D;
            this.floatingUpDownSpeedA2.Minimum = 0D;
            this.floatingUpDownSpeedA2.Name = "floatingUpDownSpeedA2";
            this.floatingUpDownSpeedA2.RoundDecimals = 3;
            this.floatingUpDownSpeedA2.Value = 10D;
            this.floatingUpDownSpeedA2.ViewLimit = true;
            this.floatingUpDownSpeedA2.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // label2A
            // 
            resources.ApplyResources(this.label2A, "label2A");
            this.label2A.Name = "label2A";
            // 
            // label3A
            // 
            resources.ApplyResources(this.label3A, "label3A");
            this.label3A.Name = "label3A";
            // 
            // floatingUpDownSpeedA1
            // 
            this.floatingUpDownSpeedA1.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedA1, "floatingUpDownSpeedA1");
            this.floatingUpDownSpeedA1.Maximum = 1000D;
            this.floatingUpDownSpeedA1.Minimum = 0D;
            this.floatingUpDownSpeedA1.Name = "floatingUpDownSpeedA1";
            this.floatingUpDownSpeedA1.RoundDecimals = 3;
            this.floatingUpDownSpeedA1.Value = 1D;
            this.floatingUpDownSpeedA1.ViewLimit = true;
            this.floatingUpDownSpeedA1.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // label1A
            // 
            resources.ApplyResources(this.label1A, "label1A");
            this.label1A.Name = "label1A";
            // 
            // floatingUpDownSpeedZ3
            // 
            this.floatingUpDownSpeedZ3.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedZ3, "floatingUpDownSpeedZ3");
            this.floatingUpDownSpeedZ3.Maximum = 1000D;
            this.floatingUpDownSpeedZ3.Minimum = 0D;
            this.floatingUpDownSpeedZ3.Name = "floatingUpDownSpeedZ3";
            this.floatingUpDownSpeedZ3.RoundDecimals = 3;
            this.floatingUpDownSpeedZ3.Value = 25D;
            this.floatingUpDownSpeedZ3.ViewLimit = true;
            this.floatingUpDownSpeedZ3.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // floatingUpDownSpeedZ2
            // 
            this.floatingUpDownSpeedZ2.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedZ2, "floatingUpDownSpeedZ2");
            this.floatingUpDownSpeedZ2.Maximum = 1000D;
            this.floatingUpDownSpeedZ2.Minimum = 0D;
            this.floatingUpDownSpeedZ2.Name = "floatingUpDownSpeedZ2";
            this.floatingUpDownSpeedZ2.RoundDecimals = 3;
            this.floatingUpDownSpeedZ2.Value = 10D;
            this.floatingUpDownSpeedZ2.ViewLimit = true;
            this.floatingUpDownSpeedZ2.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // floatingUpDownSpeedZ1
            // 
            this.floatingUpDownSpeedZ1.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedZ1, "floatingUpDownSpeedZ1");
            this.floatingUpDownSpeedZ1.Maximum = 1000D;
            this.floatingUpDownSpeedZ1.Minimum = 0D;
            this.floatingUpDownSpeedZ1.Name = "floatingUpDownSpeedZ1";
            this.floatingUpDownSpeedZ1.RoundDecimals = 3;
            this.floatingUpDownSpeedZ1.Value = 1D;
            this.floatingUpDownSpeedZ1.ViewLimit = true;
            this.floatingUpDownSpeedZ1.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // floatingUpDownSpeedXY3
            // 
            this.floatingUpDownSpeedXY3.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedXY3, "floatingUpDownSpeedXY3");
            this.floatingUpDownSpeedXY3.Maximum = 1000D;
            this.floatingUpDownSpeedXY3.Minimum = 0D;
            this.floatingUpDownSpeedXY3.Name = "floatingUpDownSpeedXY3";
            this.floatingUpDownSpeedXY3.RoundDecimals = 3;
            this.floatingUpDownSpeedXY3.Value = 25D;
            this.floatingUpDownSpeedXY3.ViewLimit = true;
            this.floatingUpDownSpeedXY3.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // floatingUpDownSpeedXY2
            // 
            this.floatingUpDownSpeedXY2.Increment = 0.5D;
            resources.ApplyResources(this.floatingUpDownSpeedXY2, "floatingUpDownSpeedXY2");
            this.floatingUpDownSpeedXY2.Maximum = 1000D;
            this.floatingUpDownSpeedXY2.Minimum = 0D;
            this.floatingUpDownSpeedXY2.Name = "floatingUpDownSpeedXY2";
            this.floatingUpDownSpeedXY2.RoundDecimals = 3;
            this.floatingUpDownSpeedXY2.Value = 10D;
            this.floatingUpDownSpeedXY2.ViewLimit = true;
            this.floatingUpDownSpeedXY2.Leave += new System.EventHandler(this.floatingUpDownSpeed_Leave);
            // 
            // radioButtonSpeed3
            // 
            resources.ApplyResources(this.radioButtonSpeed3, "radioButtonSpeed3");
            this.radioButtonSpeed3.Name = "radioButtonSpeed3";
            this.radioButtonSpeed3.CheckedChanged += new System.EventHandler(this.radioButtonSpeed3_CheckedChanged);
            // 
            // radioButtonSpeed2
            // 
            resources.ApplyResources(this.radioButtonSpeed2, "radioButtonSpeed2");
            this.radioButtonSpeed2.Name = "radioButtonSpeed2";
            this.radioButtonSpeed2.CheckedChanged += new System.EventHandler(this.radioButtonSpeed2_CheckedChanged);
            // 
            // radioButtonSpeed1
            // 
            resources.ApplyResources(this.radioButtonSpeed1, "radioButtonSpeed1");
            this.radioButtonSpeed1.Name = "radioButtonSpeed1";
            this.radioButtonSpeed1.CheckedChanged += new System.EventHandler(this.radioButtonSpeed1_CheckedChanged);
            // 
            // label1XY
            // 
            resources.ApplyResources(this.label1XY, "label1XY");
            this.label1XY.Name = "label1XY";
            // 
            // label2XY
            // 
            resources.ApplyResources(this.label2XY, "label2XY");
            this.label2XY.Name = "label2XY";
            // 
            // label3XY
            // 
            resources.ApplyResources(this.label3XY, "label3XY");
            this.label3XY.Name = "label3XY";
            // 
            // label1Z
            // 
            resources.ApplyResources(this.label1Z, "label1Z");
            this.label1Z.Name = "label1Z";
            // 
            // label2Z
            // 
            resources.ApplyResources(this.label2Z, "label2Z");
            this.label2Z.Name = "label2Z";
            // 
            // label3Z
            // 
            resources.ApplyResources(this.label3Z, "label3Z");
            this.label3Z.Name = "label3Z";
            // 
            // buttonPump
            // 
            resources.ApplyResources(this.buttonPump, "buttonPump");
            this.buttonPump.ImageList = this.imageList24;
            this.buttonPump.Name = "buttonPump";
            this.buttonPump.Click += new System.EventHandler(this.buttonPump_Click);
            // 
            // buttonSpindle
            // 
            resources.ApplyResources(this.buttonSpindle, "buttonSpindle");
            this.buttonSpindle.ImageList = this.imageList24;
            this.buttonSpindle.Name = "buttonSpindle";
            this.buttonSpindle.Click += new System.EventHandler(this.buttonSpindle_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageManualMove);
            this.tabControl.Controls.Add(this.tabPageMove);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageManualMove
            // 
            this.tabPageManualMove.Controls.Add(this.groupBoxMove);
            resources.ApplyResources(this.tabPageManualMove, "tabPageManualMove");
            this.tabPageManualMove.Name = "tabPageManualMove";
            this.tabPageManualMove.UseVisualStyleBackColor = true;
            // 
            // groupBoxMove
            // 
            this.groupBoxMove.Controls.Add(this.buttonA2Minus);
            this.groupBoxMove.Controls.Add(this.buttonA2Plus);
            this.groupBoxMove.Controls.Add(this.buttonZ2Minus);
            this.groupBoxMove.Controls.Add(this.buttonZ2Plus);
            this.groupBoxMove.Controls.Add(this.panelRelMove);
            this.groupBoxMove.Controls.Add(this.buttonXMYP);
            this.groupBoxMove.Controls.Add(this.buttonXMYM);
            this.groupBoxMove.Controls.Add(this.buttonXPYM);
            this.groupBoxMove.Controls.Add(this.buttonXPYP);
            this.groupBoxMove.Controls.Add(this.buttonYMinus);
            this.groupBoxMove.Controls.Add(this.buttonAMinus);
            this.groupBoxMove.Controls.Add(this.buttonXMinus);
            this.groupBoxMove.Controls.Add(this.buttonXPlus);
            this.groupBoxMove.Controls.Add(this.buttonZMinus);
            this.groupBoxMove.Controls.Add(this.buttonZPlus);
            this.groupBoxMove.Controls.Add(this.buttonYPlus);
            this.groupBoxMove.Controls.Add(this.buttonAPlus);
            resources.ApplyResources(this.groupBoxMove, "groupBoxMove");
            this.groupBoxMove.Name = "groupBoxMove";
            this.groupBoxMove.TabStop = false;
            // 
            // buttonA2Minus
            // 
            resources.ApplyResources(this.buttonA2Minus, "buttonA2Minus");
            this.buttonA2Minus.Name = "buttonA2Minus";
            // 
            // buttonA2Plus
            // 
            resources.ApplyResources(this.buttonA2Plus, "buttonA2Plus");
            this.buttonA2Plus.Name = "buttonA2Plus";
            // 
            // buttonZ2Minus
            // 
            resources.ApplyResources(this.buttonZ2Minus, "buttonZ2Minus");
            this.buttonZ2Minus.Name = "buttonZ2Minus";
            // 
            // buttonZ2Plus
            // 
            resources.ApplyResources(this.buttonZ2Plus, "buttonZ2Plus");
            this.buttonZ2Plus.Name = "buttonZ2Plus";
            // 
            // panelRelMove
            // 
            this.panelRelMove.Controls.Add(this.floatingUpDownMove2);
            this.panelRelMove.Controls.Add(this.floatingUpDownMove1);
            this.panelRelMove.Controls.Add(this.floatingUpDownMove3);
            this.panelRelMove.Controls.Add(this.labelWithDividerMoveTo);
            this.panelRelMove.Controls.Add(this.labelMM1);
            this.panelRelMove.Controls.Add(this.labelMM2);
            this.panelRelMove.Controls.Add(this.labelMM3);
            this.panelRelMove.Controls.Add(this.radioButtonMove1);
            this.panelRelMove.Controls.Add(this.radioButtonMove2);
            this.panelRelMove.Controls.Add(this.radioButtonMove3);
            this.panelRelMove.Controls.Add(this.radioButtonMoveOff);
            resources.ApplyResources(this.panelRelMove, "panelRelMove");
            this.panelRelMove.Name = "panelRelMove";
            // 
            // floatingUpDownMove2
            // 
            this.floatingUpDownMove2.Increment = 0.1F;
            resources.ApplyResources(this.floatingUpDownMove2, "floatingUpDownMove2");
            this.floatingUpDownMove2.Maximum = 9000D;
            this.floatingUpDownMove2.Minimum = 0.01D;
            this.floatingUpDownMove2.Name = "floatingUpDownMove2";
            this.floatingUpDownMove2.RoundDecimals = 3;
            this.floatingUpDownMove2.Value = 1D;
            this.floatingUpDownMove2.ViewLimit = false;
            // 
            // floatingUpDownMove1
            // 
            this.floatingUpDownMove1.Increment = 0.1F;
            resources.ApplyResources(this.floatingUpDownMove1, "floatingUpDownMove1");
            this.floatingUpDownMove1.Maximum = 9000D;
            this.floatingUpDownMove1.Minimum = 0.01D;
            this.floatingUpDownMove1.Name = "floatingUpDownMove1";
            this.floatingUpDownMove1.RoundDecimals = 3;
            this.floatingUpDownMove1.Value = 1D;
            this.floatingUpDownMove1.ViewLimit = false;
            // 
            // floatingUpDownMove3
            // 
            this.floatingUpDownMove3.Increment = 0.1F;
            resources.ApplyResources(this.floatingUpDownMove3, "floatingUpDownMove3");
            this.floatingUpDownMove3.Maximum = 9000D;
            this.floatingUpDownMove3.Minimum = 0.01D;
            this.floatingUpDownMove3.Name = "floatingUpDownMove3";
            this.floatingUpDownMove3.RoundDecimals = 3;
            this.floatingUpDownMove3.Value = 1D;
            this.floatingUpDownMove3.ViewLimit = false;
            // 
            // labelWithDividerMoveTo
            // 
            resources.ApplyResources(this.labelWithDividerMoveTo, "labelWithDividerMoveTo");
            this.labelWithDividerMoveTo.Name = "labelWithDividerMoveTo";
            // 
            // labelMM1
            // 
            resources.ApplyResources(this.labelMM1, "labelMM1");
            this.labelMM1.Name = "labelMM1";
            // 
            // labelMM2
            // 
            resources.ApplyResources(this.labelMM2, "labelMM2");
            this.labelMM2.Name = "labelMM2";
            // 
            // labelMM3
            // 
            resources.ApplyResources(this.labelMM3, "labelMM3");
            this.labelMM3.Name = "labelMM3";
            // 
            // radioButtonMove1
            // 
            resources.ApplyResources(this.radioButtonMove1, "radioButtonMove1");
            this.radioButtonMove1.Name = "radioButtonMove1";
            this.radioButtonMove1.CheckedChanged += new System.EventHandler(this.radioButtonMove1_CheckedChanged);
            // 
            // radioButtonMove2
            // 
            resources.ApplyResources(this.radioButtonMove2, "radioButtonMove2");
            this.radioButtonMove2.Name = "radioButtonMove2";
            this.radioButtonMove2.CheckedChanged += new System.EventHandler(this.radioButtonMove2_CheckedChanged);
            // 
            // radioButtonMove3
            // 
            resources.ApplyResources(this.radioButtonMove3, "radioButtonMove3");
            this.radioButtonMove3.Name = "radioButtonMove3";
            this.radioButtonMove3.CheckedChanged += new System.EventHandler(this.radioButtonMove3_CheckedChanged);
            // 
            // radioButtonMoveOff
            // 
            this.radioButtonMoveOff.Checked = true;
            resources.ApplyResources(this.radioButtonMoveOff, "radioButtonMoveOff");
            this.radioButtonMoveOff.Name = "radioButtonMoveOff";
            this.radioButtonMoveOff.TabStop = true;
            this.radioButtonMoveOff.CheckedChanged += new System.EventHandler(this.radioButtonMoveOff_CheckedChanged);
            // 
            // buttonXMYP
            // 
            resources.ApplyResources(this.buttonXMYP, "buttonXMYP");
            this.buttonXMYP.Name = "buttonXMYP";
            // 
            // buttonXMYM
            // 
            resources.ApplyResources(this.buttonXMYM, "buttonXMYM");
            this.buttonXMYM.Name = "buttonXMYM";
            // 
            // buttonXPYM
            // 
            resources.ApplyResources(this.buttonXPYM, "buttonXPYM");
            this.buttonXPYM.Name = "buttonXPYM";
            // 
            // buttonXPYP
            // 
            resources.ApplyResources(this.buttonXPYP, "buttonXPYP");
            this.buttonXPYP.Name = "buttonXPYP";
            // 
            // buttonYMinus
            // 
            resources.ApplyResources(this.buttonYMinus, "buttonYMinus");
            this.buttonYMinus.Name = "buttonYMinus";
            // 
            // buttonAMinus
            // 
            resources.ApplyResources(this.buttonAMinus, "buttonAMinus");
            this.buttonAMinus.Name = "buttonAMinus";
            // 
            // buttonXMinus
            // 
            resources.ApplyResources(this.buttonXMinus, "buttonXMinus");
            this.buttonXMinus.Name = "buttonXMinus";
            // 
            // buttonXPlus
            // 
            resources.ApplyResources(this.buttonXPlus, "buttonXPlus");
            this.buttonXPlus.Name = "buttonXPlus";
            // 
            // buttonZMinus
            // 
            resources.ApplyResources(this.buttonZMinus, "buttonZMinus");
            this.buttonZMinus.Name = "buttonZMinus";
            // 
            // buttonZPlus
            // 
            resources.ApplyResources(this.buttonZPlus, "buttonZPlus");
            this.buttonZPlus.Name = "buttonZPlus";
            // 
            // buttonYPlus
            // 
            resources.ApplyResources(this.buttonYPlus, "buttonYPlus");
            this.buttonYPlus.Name = "buttonYPlus";
            // 
            // buttonAPlus
            // 
            resources.ApplyResources(this.buttonAPlus, "buttonAPlus");
            this.buttonAPlus.Name = "buttonAPlus";
            // 
            // tabPageMove
            // 
            this.tabPageMove.BackColor = System.Drawing.Color.Transparent;
            this.tabPageMove.Controls.Add(this.buttonPause);
            this.tabPageMove.Controls.Add(this.groupBoxPosition);
            this.tabPageMove.Controls.Add(this.buttonStart);
            this.tabPageMove.Controls.Add(this.buttonAbort);
            this.tabPageMove.Controls.Add(this.groupBoxInput);
            this.tabPageMove.Controls.Add(this.groupBoxMoveType);
            resources.ApplyResources(this.tabPageMove, "tabPageMove");
            this.tabPageMove.Name = "tabPageMove";
            this.tabPageMove.UseVisualStyleBackColor = true;
            // 
            // buttonPause
            // 
            resources.ApplyResources(this.buttonPause, "buttonPause");
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Click += new System.EventHandler(this.jobPauseToolStripButton_Click);
            // 
            // groupBoxPosition
            // 
            this.groupBoxPosition.Controls.Add(this.radioButtonZeroArea);
            this.groupBoxPosition.Controls.Add(this.radioButtonZeroMaterial);
            resources.ApplyResources(this.groupBoxPosition, "groupBoxPosition");
            this.groupBoxPosition.Name = "groupBoxPosition";
            this.groupBoxPosition.TabStop = false;
            // 
            // radioButtonZeroArea
            // 
            resources.ApplyResources(this.radioButtonZeroArea, "radioButtonZeroArea");
            this.radioButtonZeroArea.Name = "radioButtonZeroArea";
            // 
            // radioButtonZeroMaterial
            // 
            this.radioButtonZeroMaterial.Checked = true;
            resources.ApplyResources(this.radioButtonZeroMaterial, "radioButtonZeroMaterial");
            this.radioButtonZeroMaterial.Name = "radioButtonZeroMaterial";
            this.radioButtonZeroMaterial.TabStop = true;
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonAbort
            // 
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.buttonSetA);
            this.groupBoxInput.Controls.Add(this.buttonSetY);
            this.groupBoxInput.Controls.Add(this.buttonSetX);
            this.groupBoxInput.Controls.Add(this.buttonSetZ);
            this.groupBoxInput.Controls.Add(this.textBoxExA);
            this.groupBoxInput.Controls.Add(this.label1);
            this.groupBoxInput.Controls.Add(this.textBoxExZ);
            this.groupBoxInput.Controls.Add(this.textBoxExY);
            this.groupBoxInput.Controls.Add(this.textBoxExX);
            this.groupBoxInput.Controls.Add(this.label12);
            this.groupBoxInput.Controls.Add(this.label11);
            this.groupBoxInput.Controls.Add(this.label10);
            this.groupBoxInput.Controls.Add(this.checkBoxMouse);
            resources.ApplyResources(this.groupBoxInput, "groupBoxInput");
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.TabStop = false;
            // 
            // buttonSetA
            // 
            resources.ApplyResources(this.buttonSetA, "buttonSetA");
            this.buttonSetA.Name = "buttonSetA";
            this.buttonSetA.Click += new System.EventHandler(this.buttonSetA_Click);
            // 
            // buttonSetY
            // 
            resources.ApplyResources(this.buttonSetY, "buttonSetY");
            this.buttonSetY.Name = "buttonSetY";
            this.buttonSetY.Click += new System.EventHandler(this.buttonSetY_Click);
            // 
            // buttonSetX
            // 
            resources.ApplyResources(this.buttonSetX, "buttonSetX");
            this.buttonSetX.Name = "buttonSetX";
            this.buttonSetX.Click += new System.EventHandler(this.buttonSetX_Click);
            // 
            // buttonSetZ
            // 
            resources.ApplyResources(this.buttonSetZ, "buttonSetZ");
            this.buttonSetZ.Name = "buttonSetZ";
            this.buttonSetZ.Click += new System.EventHandler(this.buttonSetZ_Click);
            // 
            // textBoxExA
            // 
            this.textBoxExA.DecimalOnly = false;
            this.textBoxExA.DefaultText = true;
            this.textBoxExA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExA, "textBoxExA");
            this.textBoxExA.Name = "textBoxExA";
            this.textBoxExA.SignDecimalOnly = true;
            this.textBoxExA.Tag = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxExZ
            // 
            this.textBoxExZ.DecimalOnly = false;
            this.textBoxExZ.DefaultText = true;
            this.textBoxExZ.DigitOnly = false;
            resources.ApplyResources(this.textBoxExZ, "textBoxExZ");
            this.textBoxExZ.Name = "textBoxExZ";
            this.textBoxExZ.SignDecimalOnly = true;
            this.textBoxExZ.Tag = "";
            // 
            // textBoxExY
            // 
            this.textBoxExY.DecimalOnly = false;
            this.textBoxExY.DefaultText = true;
            this.textBoxExY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExY, "textBoxExY");
            this.textBoxExY.Name = "textBoxExY";
            this.textBoxExY.SignDecimalOnly = true;
            // 
            // textBoxExX
            // 
            this.textBoxExX.DecimalOnly = false;
            this.textBoxExX.DefaultText = true;
            this.textBoxExX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExX, "textBoxExX");
            this.textBoxExX.Name = "textBoxExX";
            this.textBoxExX.SignDecimalOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // checkBoxMouse
            // 
            resources.ApplyResources(this.checkBoxMouse, "checkBoxMouse");
            this.checkBoxMouse.Name = "checkBoxMouse";
            // 
            // groupBoxMoveType
            // 
            this.groupBoxMoveType.Controls.Add(this.radioButtonPendeln);
            this.groupBoxMoveType.Controls.Add(this.radioButtonFahren);
            resources.ApplyResources(this.groupBoxMoveType, "groupBoxMoveType");
            this.groupBoxMoveType.Name = "groupBoxMoveType";
            this.groupBoxMoveType.TabStop = false;
            // 
            // radioButtonPendeln
            // 
            resources.ApplyResources(this.radioButtonPendeln, "radioButtonPendeln");
            this.radioButtonPendeln.Name = "radioButtonPendeln";
            // 
            // radioButtonFahren
            // 
            this.radioButtonFahren.Checked = true;
            resources.ApplyResources(this.radioButtonFahren, "radioButtonFahren");
            this.radioButtonFahren.Name = "radioButtonFahren";
            this.radioButtonFahren.TabStop = true;
            // 
            // dockableWindowEditor
            // 
            this.dockableWindowEditor.BorderStyle = TD.SandDock.Rendering.BorderStyle.Flat;
            this.dockableWindowEditor.Controls.Add(this.panelSyntaxEditor);
            this.dockableWindowEditor.Controls.Add(this.statusStripText);
            this.dockableWindowEditor.Guid = new System.Guid("19ff3bae-3ad7-4326-9183-7ccbe88f7ae0");
            resources.ApplyResources(this.dockableWindowEditor, "dockableWindowEditor");
            this.dockableWindowEditor.Name = "dockableWindowEditor";
            this.dockableWindowEditor.ShowOptions = false;
            this.dockableWindowEditor.TabImage = ((System.Drawing.Image)(resources.GetObject("dockableWindowEditor.TabImage")));
            this.dockableWindowEditor.Leave += new System.EventHandler(this.dockableWindowEditor_Leave);
            this.dockableWindowEditor.Enter += new System.EventHandler(this.dockableWindowEditor_Enter);
            // 
            // panelSyntaxEditor
            // 
            this.panelSyntaxEditor.Controls.Add(this.syntaxEditor);
            this.panelSyntaxEditor.Controls.Add(this.menuStripEditor);
            resources.ApplyResources(this.panelSyntaxEditor, "panelSyntaxEditor");
            this.panelSyntaxEditor.Name = "panelSyntaxEditor";
            // 
            // syntaxEditor
            // 
            this.syntaxEditor.DefaultContextMenuEnabled = false;
            resources.ApplyResources(this.syntaxEditor, "syntaxEditor");
            document1.LineModificationMarkingEnabled = true;
            this.syntaxEditor.Document = document1;
            this.syntaxEditor.Name = "syntaxEditor";
            this.syntaxEditor.UnicodeEnabled = false;
            this.syntaxEditor.SelectionChanged += new ActiproSoftware.SyntaxEditor.SelectionEventHandler(this.syntaxEditor_SelectionChanged);
            this.syntaxEditor.Enter += new System.EventHandler(this.syntaxEditor_Enter);
            this.syntaxEditor.Leave += new System.EventHandler(this.syntaxEditor_Leave);
            // 
            // menuStripEditor
            // 
            this.menuStripEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileTextToolStripMenuItem,
                this.editTextToolStripMenuItem,
                this.searchTextToolStripMenuItem,
                this.windowTextToolStripMenuItem,
                this.viewTextToolStripMenuItem});
            resources.ApplyResources(this.menuStripEditor, "menuStripEditor");
            this.menuStripEditor.Name = "menuStripEditor";
            this.menuStripEditor.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // fileTextToolStripMenuItem
            // 
            this.fileTextToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.saveTextToolStripMenuItem,
                this.saveTextAsToolStripMenuItem,
                this.toolStripSeparator8,
                this.printToolStripMenuItem,
                this.seiteEinrichtenToolStripMenuItem});
            this.fileTextToolStripMenuItem.Name = "fileTextToolStripMenuItem";
            resources.ApplyResources(this.fileTextToolStripMenuItem, "fileTextToolStripMenuItem");
            // 
            // saveTextToolStripMenuItem
            // 
            resources.ApplyResources(this.saveTextToolStripMenuItem, "saveTextToolStripMenuItem");
            this.saveTextToolStripMenuItem.Name = "saveTextToolStripMenuItem";
            this.saveTextToolStripMenuItem.Click += new System.EventHandler(this.saveTextToolStripMenuItem_Click);
            // 
            // saveTextAsToolStripMenuItem
            // 
            this.saveTextAsToolStripMenuItem.Name = "saveTextAsToolStripMenuItem";
            resources.ApplyResources(this.saveTextAsToolStripMenuItem, "saveTextAsToolStripMenuItem");
            this.saveTextAsToolStripMenuItem.Click += new System.EventHandler(this.saveTextAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // seiteEinrichtenToolStripMenuItem
            // 
            this.seiteEinrichtenToolStripMenuItem.Name = "seiteEinrichtenToolStripMenuItem";
            resources.ApplyResources(this.seiteEinrichtenToolStripMenuItem, "seiteEinrichtenToolStripMenuItem");
            this.seiteEinrichtenToolStripMenuItem.Click += new System.EventHandler(this.seiteEinrichtenToolStripMenuItem_Click);
            // 
            // editTextToolStripMenuItem
            // 
            this.editTextToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.pauseToolStripMenuItemSetPause,
                this.toolStripSeparator42,
                this.undoTextToolStripMenuItem,
                this.redoTextToolStripMenuItem,
                this.toolStripSeparator9,
                this.cutTextToolStripMenuItem,
                this.copyTextToolStripMenuItem,
                this.insertTextToolStripMenuItem,
                this.delTextToolStripMenuItem,
                this.toolStripSeparator10,
                this.InsertCommandToolStripMenuItem});
            this.editTextToolStripMenuItem.Name = "editTextToolStripMenuItem";
            resources.ApplyResources(this.editTextToolStripMenuItem, "editTextToolStripMenuItem");
            // 
            // pauseToolStripMenuItemSetPause
            // 
            this.pauseToolStripMenuItemSetPause.Image = De.Selmerex.Properties.Resources.Pause;
            resources.ApplyResources(this.pauseToolStripMenuItemSetPause, "pauseToolStripMenuItemSetPause");
            this.pauseToolStripMenuItemSetPause.Name = "pauseToolStripMenuItemSetPause";
            this.pauseToolStripMenuItemSetPause.Click += new System.EventHandler(this.pauseToolStripMenuItemSetPause_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            resources.ApplyResources(this.toolStripSeparator42, "toolStripSeparator42");
            // 
            // undoTextToolStripMenuItem
            // 
            resources.ApplyResources(this.undoTextToolStripMenuItem, "undoTextToolStripMenuItem");
            this.undoTextToolStripMenuItem.Name = "undoTextToolStripMenuItem";
            this.undoTextToolStripMenuItem.Click += new System.EventHandler(this.undoTextToolStripMenuItem_Click);
            // 
            // redoTextToolStripMenuItem
            // 
            resources.ApplyResources(this.redoTextToolStripMenuItem, "redoTextToolStripMenuItem");
            this.redoTextToolStripMenuItem.Name = "redoTextToolStripMenuItem";
            this.redoTextToolStripMenuItem.Click += new System.EventHandler(this.redoTextToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // cutTextToolStripMenuItem
            // 
            this.cutTextToolStripMenuItem.Name = "cutTextToolStripMenuItem";
            resources.ApplyResources(this.cutTextToolStripMenuItem, "cutTextToolStripMenuItem");
            this.cutTextToolStripMenuItem.Click += new System.EventHandler(this.cutTextToolStripMenuItem_Click);
            // 
            // copyTextToolStripMenuItem
            // 
            this.copyTextToolStripMenuItem.Name = "copyTextToolStripMenuItem";
            resources.ApplyResources(this.copyTextToolStripMenuItem, "copyTextToolStripMenuItem");
            this.copyTextToolStripMenuItem.Click += new System.EventHandler(this.copyTextToolStripMenuItem_Click);
            // 
            // insertTextToolStripMenuItem
            // 
            this.insertTextToolStripMenuItem.Name = "insertTextToolStripMenuItem";
            resources.ApplyResources(this.insertTextToolStripMenuItem, "insertTextToolStripMenuItem");
            this.insertTextToolStripMenuItem.Click += new System.EventHandler(this.insertTextToolStripMenuItem_Click);
            // 
            // delTextToolStripMenuItem
            // 
            this.delTextToolStripMenuItem.Name = "delTextToolStripMenuItem";
            resources.ApplyResources(this.delTextToolStripMenuItem, "delTextToolStripMenuItem");
            this.delTextToolStripMenuItem.Click += new System.EventHandler(this.delTextToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // InsertCommandToolStripMenuItem
            // 
            this.InsertCommandToolStripMenuItem.Name = "InsertCommandToolStripMenuItem";
            resources.ApplyResources(this.InsertCommandToolStripMenuItem, "InsertCommandToolStripMenuItem");
            this.InsertCommandToolStripMenuItem.Click += new System.EventHandler(this.InsertCommandToolStripMenuItem_Click);
            // 
            // searchTextToolStripMenuItem
            // 
            this.searchTextToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.findReplaceTextToolStripMenuItem,
                this.gotoTextLineToolStripMenuItem});
            this.searchTextToolStripMenuItem.Name = "searchTextToolStripMenuItem";
            resources.ApplyResources(this.searchTextToolStripMenuItem, "searchTextToolStripMenuItem");
            // 
            // findReplaceTextToolStripMenuItem
            // 
            this.findReplaceTextToolStripMenuItem.Name = "findReplaceTextToolStripMenuItem";
            resources.ApplyResources(this.findReplaceTextToolStripMenuItem, "findReplaceTextToolStripMenuItem");
            this.findReplaceTextToolStripMenuItem.Click += new System.EventHandler(this.findReplaceTextToolStripMenuItem_Click);
            // 
            // gotoTextLineToolStripMenuItem
            // 
            this.gotoTextLineToolStripMenuItem.Name = "gotoTextLineToolStripMenuItem";
            resources.ApplyResources(this.gotoTextLineToolStripMenuItem, "gotoTextLineToolStripMenuItem");
            this.gotoTextLineToolStripMenuItem.Click += new System.EventHandler(this.gotoTextLineToolStripMenuItem_Click);
            // 
            // windowTextToolStripMenuItem
            // 
            this.windowTextToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.splitHorizontallyToolStripMenuItem,
                this.splitVerticallyToolStripMenuItem,
                this.noSplitsToolStripMenuItem});
            this.windowTextToolStripMenuItem.Name = "windowTextToolStripMenuItem";
            resources.ApplyResources(this.windowTextToolStripMenuItem, "windowTextToolStripMenuItem");
            // 
            // splitHorizontallyToolStripMenuItem
            // 
            resources.ApplyResources(this.splitHorizontallyToolStripMenuItem, "splitHorizontallyToolStripMenuItem");
            this.splitHorizontallyToolStripMenuItem.Name = "splitHorizontallyToolStripMenuItem";
            this.splitHorizontallyToolStripMenuItem.Click += new System.EventHandler(this.splitHorizontallyToolStripMenuItem_Click);
            // 
            // splitVerticallyToolStripMenuItem
            // 
            resources.ApplyResources(this.splitVerticallyToolStripMenuItem, "splitVerticallyToolStripMenuItem");
            this.splitVerticallyToolStripMenuItem.Name = "splitVerticallyToolStripMenuItem";
            this.splitVerticallyToolStripMenuItem.Click += new System.EventHandler(this.splitVerticallyToolStripMenuItem_Click);
            // 
            // noSplitsToolStripMenuItem
            // 
            resources.ApplyResources(this.noSplitsToolStripMenuItem, "noSplitsToolStripMenuItem");
            this.noSplitsToolStripMenuItem.Name = "noSplitsToolStripMenuItem";
            this.noSplitsToolStripMenuItem.Click += new System.EventHandler(this.noSplitsToolStripMenuItem_Click);
            // 
            // viewTextToolStripMenuItem
            // 
            this.viewTextToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.spracheToolStripMenuItem,
                this.lineNumberToolStripMenuItem,
                this.highlightCurrentLineToolStripMenuItem});
            this.viewTextToolStripMenuItem.Name = "viewTextToolStripMenuItem";
            resources.ApplyResources(this.viewTextToolStripMenuItem, "viewTextToolStripMenuItem");
            // 
            // spracheToolStripMenuItem
            // 
            this.spracheToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.syntaxDin66025ToolStripMenuItem,
                this.syntaxHpglToolStripMenuItem,
                this.toolStripSeparator36,
                this.syntaxNoneToolStripMenuItem});
            this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
            resources.ApplyResources(this.spracheToolStripMenuItem, "spracheToolStripMenuItem");
            // 
            // syntaxDin66025ToolStripMenuItem
            // 
            this.syntaxDin66025ToolStripMenuItem.Name = "syntaxDin66025ToolStripMenuItem";
            resources.ApplyResources(this.syntaxDin66025ToolStripMenuItem, "syntaxDin66025ToolStripMenuItem");
            this.syntaxDin66025ToolStripMenuItem.Click += new System.EventHandler(this.syntaxDin66025ToolStripMenuItem_Click);
            // 
            // syntaxHpglToolStripMenuItem
            // 
            this.syntaxHpglToolStripMenuItem.Name = "syntaxHpglToolStripMenuItem";
            resources.ApplyResources(this.syntaxHpglToolStripMenuItem, "syntaxHpglToolStripMenuItem");
            this.syntaxHpglToolStripMenuItem.Click += new System.EventHandler(this.syntaxHpglToolStripMenuItem_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            resources.ApplyResources(this.toolStripSeparator36, "toolStripSeparator36");
            // 
            // syntaxNoneToolStripMenuItem
            // 
            this.syntaxNoneToolStripMenuItem.Name = "syntaxNoneToolStripMenuItem";
            resources.ApplyResources(this.syntaxNoneToolStripMenuItem, "syntaxNoneToolStripMenuItem");
            this.syntaxNoneToolStripMenuItem.Click += new System.EventHandler(this.syntaxNoneToolStripMenuItem_Click);
            // 
            // lineNumberToolStripMenuItem
            // 
            this.lineNumberToolStripMenuItem.Name = "lineNumberToolStripMenuItem";
            resources.ApplyResources(this.lineNumberToolStripMenuItem, "lineNumberToolStripMenuItem");
            this.lineNumberToolStripMenuItem.Click += new System.EventHandler(this.lineNumberToolStripMenuItem_Click);
            // 
            // highlightCurrentLineToolStripMenuItem
            // 
            this.highlightCurrentLineToolStripMenuItem.Name = "highlightCurrentLineToolStripMenuItem";
            resources.ApplyResources(this.highlightCurrentLineToolStripMenuItem, "highlightCurrentLineToolStripMenuItem");
            this.highlightCurrentLineToolStripMenuItem.Click += new System.EventHandler(this.highlightCurrentLineToolStripMenuItem_Click);
            // 
            // statusStripText
            // 
            this.statusStripText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripStatusLabelEditorText});
            resources.ApplyResources(this.statusStripText, "statusStripText");
            this.statusStripText.Name = "statusStripText";
            this.statusStripText.SizingGrip = false;
            // 
            // toolStripStatusLabelEditorText
            // 
            this.toolStripStatusLabelEditorText.Name = "toolStripStatusLabelEditorText";
            resources.ApplyResources(this.toolStripStatusLabelEditorText, "toolStripStatusLabelEditorText");
            // 
            // dockableWindowPhotoVec
            // 
            this.dockableWindowPhotoVec.BorderStyle = TD.SandDock.Rendering.BorderStyle.Flat;
            this.dockableWindowPhotoVec.Controls.Add(this.photoVecControl);
            this.dockableWindowPhotoVec.Guid = new System.Guid("7a449960-651e-413e-b6e1-f5d2e73283fa");
            resources.ApplyResources(this.dockableWindowPhotoVec, "dockableWindowPhotoVec");
            this.dockableWindowPhotoVec.Name = "dockableWindowPhotoVec";
            this.dockableWindowPhotoVec.ShowOptions = false;
            this.dockableWindowPhotoVec.TabImage = ((System.Drawing.Image)(resources.GetObject("dockableWindowPhotoVec.TabImage")));
            this.dockableWindowPhotoVec.Leave += new System.EventHandler(this.dockableWindowPhotoVec_Leave);
            this.dockableWindowPhotoVec.Enter += new System.EventHandler(this.dockableWindowPhotoVec_Enter);
            // 
            // photoVecControl
            // 
            resources.ApplyResources(this.photoVecControl, "photoVecControl");
            this.photoVecControl.isPolyListCreate = false;
            this.photoVecControl.Name = "photoVecControl";
            this.photoVecControl.nLines = 0;
            this.photoVecControl.Progress = 0;
            this.photoVecControl.Standalone = false;
            this.photoVecControl.WorkDirectory = "C:\\Programme\\Microsoft Visual Studio 9.0\\Common7\\IDE";
            this.photoVecControl.OnPolyListCreateEventHandler += new PhotoVecControl.PhotoVecControl.polyListCreateEventHandler(this.photoVecControl_OnPolyListCreateEventHandler);
            // 
            // dockableWindowTracer
            // 
            this.dockableWindowTracer.Controls.Add(this.tracer);
            this.dockableWindowTracer.Guid = new System.Guid("2a70ab8e-1f17-4d30-8e91-e2205a4d30f0");
            resources.ApplyResources(this.dockableWindowTracer, "dockableWindowTracer");
            this.dockableWindowTracer.Name = "dockableWindowTracer";
            this.dockableWindowTracer.ShowOptions = false;
            this.dockableWindowTracer.TabImage = De.Selmerex.Properties.Resources.tracer;
            this.dockableWindowTracer.Leave += new System.EventHandler(this.dockableWindowTracer_Leave);
            this.dockableWindowTracer.Enter += new System.EventHandler(this.dockableWindowTracer_Enter);
            // 
            // tracer
            // 
            this.tracer.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tracer, "tracer");
            this.tracer.Name = "tracer";
            this.tracer.WorkDirectory = "C:\\Programme\\Microsoft Visual Studio 8\\Common7\\IDE";
            this.tracer.OnPolyListCreateEventHandler += new TracerControl.Tracer.polyListCreateEventHandler(this.tracer_OnPolyListCreateEventHandler);
            // 
            // sandDockManager
            // 
            this.sandDockManager.BorderStyle = TD.SandDock.Rendering.BorderStyle.SunkenThin;
            this.sandDockManager.DockSystemContainer = this;
            this.sandDockManager.OwnerForm = this;
            this.sandDockManager.Renderer = new TD.SandDock.Rendering.Office2003Renderer();
            // 
            // documentContainer
            // 
            documentContainer.ContentSize = 508;
            documentContainer.Controls.Add(this.tabbedDocument2DView);
            documentContainer.Controls.Add(this.tabbedDocument3DView);
            documentContainer.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(646F, 508F), System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
                new TD.SandDock.DocumentLayoutSystem(new System.Drawing.SizeF(646F, 508F), new TD.SandDock.DockControl[] {
                    this.tabbedDocument2DView,
                    this.tabbedDocument3DView}, this.tabbedDocument2DView)});
            resources.ApplyResources(documentContainer, "documentContainer");
            documentContainer.Manager = this.sandDockManager;
            documentContainer.Name = "documentContainer";
            // 
            // tabbedDocument2DView
            // 
            this.tabbedDocument2DView.AllowClose = false;
            this.tabbedDocument2DView.AllowKeyboardFocus = true;
            this.tabbedDocument2DView.Controls.Add(this.panel2DView);
            this.tabbedDocument2DView.Controls.Add(this.toolStrip2DView);
            this.tabbedDocument2DView.FloatingSize = new System.Drawing.Size(550, 400);
            this.tabbedDocument2DView.Guid = new System.Guid("ef598ed9-3453-4a8c-a227-4313bf77bf48");
            resources.ApplyResources(this.tabbedDocument2DView, "tabbedDocument2DView");
            this.tabbedDocument2DView.Name = "tabbedDocument2DView";
            this.tabbedDocument2DView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CncGraFApp_KeyDown);
            // 
            // panel2DView
            // 
            this.panel2DView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2DView.ContextMenuStrip = this.contextMenuStripEditor;
            resources.ApplyResources(this.panel2DView, "panel2DView");
            this.panel2DView.Name = "panel2DView";
            // 
            // contextMenuStripEditor
            // 
            this.contextMenuStripEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.routePropertiesToolStripMenuItem,
                this.toolStripSeparator38,
                this.radiusSetToolStripMenuItem,
                this.radiusSetAsDrillToolStripMenuItem,
                this.radiusDelToolStripMenuItem,
                this.toolStripSeparator37,
                this.setsequenceToolStripMenuItem,
                this.polylineBevoreToolStripMenuItem,
                this.polylineAtStartToolStripMenuItem,
                this.polylineAtEndToolStripMenuItem,
                this.showSequenceToolStripMenuItem,
                this.toolStripSeparator39,
                this.setbridgeToolStripMenuItem,
                this.eintauchenUndHerausstechenToolStripMenuItem,
                this.startpointsToolStripMenuItem,
                this.drillpointsconverterToolStripMenuItem,
                this.threadToolStripMenuItem,
                this.toolStripSeparator41,
                this.FullscreenToolStripMenuItem});
            this.contextMenuStripEditor.Name = "contextMenuStripEditor";
            resources.ApplyResources(this.contextMenuStripEditor, "contextMenuStripEditor");
            this.contextMenuStripEditor.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripEditor_Opening);
            // 
            // routePropertiesToolStripMenuItem
            // 
            this.routePropertiesToolStripMenuItem.Name = "routePropertiesToolStripMenuItem";
            resources.ApplyResources(this.routePropertiesToolStripMenuItem, "routePropertiesToolStripMenuItem");
            this.routePropertiesToolStripMenuItem.Click += new System.EventHandler(this.routePropertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            resources.ApplyResources(this.toolStripSeparator38, "toolStripSeparator38");
            // 
            // radiusSetToolStripMenuItem
            // 
            this.radiusSetToolStripMenuItem.Name = "radiusSetToolStripMenuItem";
            resources.ApplyResources(this.radiusSetToolStripMenuItem, "radiusSetToolStripMenuItem");
            this.radiusSetToolStripMenuItem.Click += new System.EventHandler(this.radiusSetToolStripMenuItem_Click);
            // 
            // radiusSetAsDrillToolStripMenuItem
            // 
            this.radiusSetAsDrillToolStripMenuItem.Name = "radiusSetAsDrillToolStripMenuItem";
            resources.ApplyResources(this.radiusSetAsDrillToolStripMenuItem, "radiusSetAsDrillToolStripMenuItem");
            this.radiusSetAsDrillToolStripMenuItem.Click += new System.EventHandler(this.radiusSetAsDrillToolStripMenuItem_Click);
            // 
            // radiusDelToolStripMenuItem
            // 
            this.radiusDelToolStripMenuItem.Name = "radiusDelToolStripMenuItem";
            resources.ApplyResources(this.radiusDelToolStripMenuItem, "radiusDelToolStripMenuItem");
            this.radiusDelToolStripMenuItem.Click += new System.EventHandler(this.radiusDelToolStripMenuItem_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            resources.ApplyResources(this.toolStripSeparator37, "toolStripSeparator37");
            // 
            // setsequenceToolStripMenuItem
            // 
            this.setsequenceToolStripMenuItem.Name = "setsequenceToolStripMenuItem";
            resources.ApplyResources(this.setsequenceToolStripMenuItem, "setsequenceToolStripMenuItem");
            this.setsequenceToolStripMenuItem.Click += new System.EventHandler(this.setsequenceToolStripMenuItem_Click);
            // 
            // polylineBevoreToolStripMenuItem
            // 
            this.polylineBevoreToolStripMenuItem.Name = "polylineBevoreToolStripMenuItem";
            resources.ApplyResources(this.polylineBevoreToolStripMenuItem, "polylineBevoreToolStripMenuItem");
            this.polylineBevoreToolStripMenuItem.Click += new System.EventHandler(this.groupBevoreToolStripMenuItem_Click);
            // 
            // polylineAtStartToolStripMenuItem
            // 
            this.polylineAtStartToolStripMenuItem.Name = "polylineAtStartToolStripMenuItem";
            resources.ApplyResources(this.polylineAtStartToolStripMenuItem, "polylineAtStartToolStripMenuItem");
            this.polylineAtStartToolStripMenuItem.Click += new System.EventHandler(this.polylineAtStartToolStripMenuItem_Click);
            // 
            // polylineAtEndToolStripMenuItem
            // 
            this.polylineAtEndToolStripMenuItem.Name = "polylineAtEndToolStripMenuItem";
            resources.ApplyResources(this.polylineAtEndToolStripMenuItem, "polylineAtEndToolStripMenuItem");
            this.polylineAtEndToolStripMenuItem.Click += new System.EventHandler(this.polylineAtEndToolStripMenuItem_Click);
            // 
            // showSequenceToolStripMenuItem
            // 
            this.showSequenceToolStripMenuItem.Name = "showSequenceToolStripMenuItem";
            resources.ApplyResources(this.showSequenceToolStripMenuItem, "showSequenceToolStripMenuItem");
            this.showSequenceToolStripMenuItem.Click += new System.EventHandler(this.showWorkSequenceToolStripMenuItem_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            resources.ApplyResources(this.toolStripSeparator39, "toolStripSeparator39");
            // 
            // setbridgeToolStripMenuItem
            // 
            this.setbridgeToolStripMenuItem.Name = "setbridgeToolStripMenuItem";
            resources.ApplyResources(this.setbridgeToolStripMenuItem, "setbridgeToolStripMenuItem");
            this.setbridgeToolStripMenuItem.Click += new System.EventHandler(this.setbridgeToolStripMenuItem_Click);
            // 
            // eintauchenUndHerausstechenToolStripMenuItem
            // 
            this.eintauchenUndHerausstechenToolStripMenuItem.Name = "eintauchenUndHerausstechenToolStripMenuItem";
            resources.ApplyResources(this.eintauchenUndHerausstechenToolStripMenuItem, "eintauchenUndHerausstechenToolStripMenuItem");
            this.eintauchenUndHerausstechenToolStripMenuItem.Click += new System.EventHandler(this.eintauchenUndHerausstechenToolStripMenuItem_Click);
            // 
            // startpointsToolStripMenuItem
            // 
            this.startpointsToolStripMenuItem.Name = "startpointsToolStripMenuItem";
            resources.ApplyResources(this.startpointsToolStripMenuItem, "startpointsToolStripMenuItem");
            this.startpointsToolStripMenuItem.Click += new System.EventHandler(this.startpointsToolStripMenuItem_Click);
            // 
            // drillpointsconverterToolStripMenuItem
            // 
            this.drillpointsconverterToolStripMenuItem.Name = "drillpointsconverterToolStripMenuItem";
            resources.ApplyResources(this.drillpointsconverterToolStripMenuItem, "drillpointsconverterToolStripMenuItem");
            this.drillpointsconverterToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDrillConverter_Click);
            // 
            // threadToolStripMenuItem
            // 
            this.threadToolStripMenuItem.Name = "threadToolStripMenuItem";
            resources.ApplyResources(this.threadToolStripMenuItem, "threadToolStripMenuItem");
            this.threadToolStripMenuItem.Click += new System.EventHandler(this.threadToolStripMenuItem_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            resources.ApplyResources(this.toolStripSeparator41, "toolStripSeparator41");
            // 
            // FullscreenToolStripMenuItem
            // 
            this.FullscreenToolStripMenuItem.Name = "FullscreenToolStripMenuItem";
            resources.ApplyResources(this.FullscreenToolStripMenuItem, "FullscreenToolStripMenuItem");
            this.FullscreenToolStripMenuItem.Click += new System.EventHandler(this.FullscreenToolStripMenuItem_Click);
            // 
            // toolStrip2DView
            // 
            resources.ApplyResources(this.toolStrip2DView, "toolStrip2DView");
            this.toolStrip2DView.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2DView.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2DView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.viewAreaToolStripButton,
                this.viewDrawToolStripButton,
                this.viewMaterialToolStripButton,
                this.zoomWindowToolStripButton,
                this.toolStripButtonZoomPlus,
                this.toolStripButtonZoomMinus,
                this.toolStripSeparatorV2D1,
                this.toolPropertiesStripButton,
                this.toolMoveDrawStripButton,
                this.toolStretchDrawStripButton,
                this.toolCopyDrawStripButton,
                this.toolRotateDrawStripButton,
                this.toolMirrorDrawStripButton,
                this.toolStripButtonRadiuscorrection,
                this.toolStripButtonPathOptimisation,
                this.toolStripButtonSetInOut,
                this.toolStripButtonBridge,
                this.toolStripButtonDrillConverter,
                this.toolStripButton2DViewMaterial,
                this.toolStripButton2dViewNeutralVectors});
            this.toolStrip2DView.Name = "toolStrip2DView";
            this.toolStrip2DView.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // viewAreaToolStripButton
            // 
            this.viewAreaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.viewAreaToolStripButton, "viewAreaToolStripButton");
            this.viewAreaToolStripButton.Name = "viewAreaToolStripButton";
            this.viewAreaToolStripButton.Click += new System.EventHandler(this.zoomAreaToolStripMenuItem_Click);
            // 
            // viewDrawToolStripButton
            // 
            this.viewDrawToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.viewDrawToolStripButton, "viewDrawToolStripButton");
            this.viewDrawToolStripButton.Name = "viewDrawToolStripButton";
            this.viewDrawToolStripButton.Click += new System.EventHandler(this.zoomDrawToolStripMenuItem_Click);
            // 
            // viewMaterialToolStripButton
            // 
            this.viewMaterialToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.viewMaterialToolStripButton, "viewMaterialToolStripButton");
            this.viewMaterialToolStripButton.Name = "viewMaterialToolStripButton";
            this.viewMaterialToolStripButton.Click += new System.EventHandler(this.zoomMaterialToolStripMenuItem_Click);
            // 
            // zoomWindowToolStripButton
            // 
            this.zoomWindowToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomWindowToolStripButton, "zoomWindowToolStripButton");
            this.zoomWindowToolStripButton.Name = "zoomWindowToolStripButton";
            this.zoomWindowToolStripButton.Click += new System.EventHandler(this.zoomWindowToolStripMenuItem_Click);
            // 
            // toolStripButtonZoomPlus
            // 
            this.toolStripButtonZoomPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonZoomPlus, "toolStripButtonZoomPlus");
            this.toolStripButtonZoomPlus.Name = "toolStripButtonZoomPlus";
            this.toolStripButtonZoomPlus.Click += new System.EventHandler(this.toolStripButtonZoomPlus_Click);
            // 
            // toolStripButtonZoomMinus
            // 
            this.toolStripButtonZoomMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonZoomMinus, "toolStripButtonZoomMinus");
            this.toolStripButtonZoomMinus.Name = "toolStripButtonZoomMinus";
            this.toolStripButtonZoomMinus.Click += new System.EventHandler(this.toolStripButtonZoomMinus_Click);
            // 
            // toolStripSeparatorV2D1
            // 
            this.toolStripSeparatorV2D1.Name = "toolStripSeparatorV2D1";
            resources.ApplyResources(this.toolStripSeparatorV2D1, "toolStripSeparatorV2D1");
            // 
            // toolPropertiesStripButton
            // 
            this.toolPropertiesStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolPropertiesStripButton, "toolPropertiesStripButton");
            this.toolPropertiesStripButton.Name = "toolPropertiesStripButton";
            this.toolPropertiesStripButton.Click += new System.EventHandler(this.routePropertiesToolStripMenuItem_Click);
            // 
            // toolMoveDrawStripButton
            // 
            this.toolMoveDrawStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolMoveDrawStripButton, "toolMoveDrawStripButton");
            this.toolMoveDrawStripButton.Name = "toolMoveDrawStripButton";
            this.toolMoveDrawStripButton.Click += new System.EventHandler(this.drawPositionToolStripMenuItem_Click);
            // 
            // toolStretchDrawStripButton
            // 
            this.toolStretchDrawStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStretchDrawStripButton, "toolStretchDrawStripButton");
            this.toolStretchDrawStripButton.Name = "toolStretchDrawStripButton";
            this.toolStretchDrawStripButton.Click += new System.EventHandler(this.drawStretchToolStripMenuItem_Click);
            // 
            // toolCopyDrawStripButton
            // 
            this.toolCopyDrawStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolCopyDrawStripButton, "toolCopyDrawStripButton");
            this.toolCopyDrawStripButton.Name = "toolCopyDrawStripButton";
            this.toolCopyDrawStripButton.Click += new System.EventHandler(this.drawCopyToolStripMenuItem_Click);
            // 
            // toolRotateDrawStripButton
            // 
            this.toolRotateDrawStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolRotateDrawStripButton, "toolRotateDrawStripButton");
            this.toolRotateDrawStripButton.Name = "toolRotateDrawStripButton";
            this.toolRotateDrawStripButton.Click += new System.EventHandler(this.drawRotateToolStripMenuItem_Click);
            // 
            // toolMirrorDrawStripButton
            // 
            this.toolMirrorDrawStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolMirrorDrawStripButton, "toolMirrorDrawStripButton");
            this.toolMirrorDrawStripButton.Name = "toolMirrorDrawStripButton";
            this.toolMirrorDrawStripButton.Click += new System.EventHandler(this.drawMirrorToolStripMenuItem_Click);
            // 
            // toolStripButtonRadiuscorrection
            // 
            this.toolStripButtonRadiuscorrection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRadiuscorrection, "toolStripButtonRadiuscorrection");
            this.toolStripButtonRadiuscorrection.Name = "toolStripButtonRadiuscorrection";
            this.toolStripButtonRadiuscorrection.Click += new System.EventHandler(this.toolDiameterCorrectionToolStripMenuItem_Click);
            // 
            // toolStripButtonPathOptimisation
            // 
            this.toolStripButtonPathOptimisation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPathOptimisation, "toolStripButtonPathOptimisation");
            this.toolStripButtonPathOptimisation.Name = "toolStripButtonPathOptimisation";
            this.toolStripButtonPathOptimisation.Click += new System.EventHandler(this.pathOptimisationToolStripMenuItem_Click);
            // 
            // toolStripButtonSetInOut
            // 
            this.toolStripButtonSetInOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSetInOut, "toolStripButtonSetInOut");
            this.toolStripButtonSetInOut.Name = "toolStripButtonSetInOut";
            this.toolStripButtonSetInOut.Click += new System.EventHandler(this.eintauchenUndHerausstechenToolStripMenuItem_Click);
            // 
            // toolStripButtonBridge
            // 
            this.toolStripButtonBridge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonBridge, "toolStripButtonBridge");
            this.toolStripButtonBridge.Name = "toolStripButtonBridge";
            this.toolStripButtonBridge.Click += new System.EventHandler(this.setbridgeToolStripMenuItem_Click);
            // 
            // toolStripButtonDrillConverter
            // 
            this.toolStripButtonDrillConverter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDrillConverter, "toolStripButtonDrillConverter");
            this.toolStripButtonDrillConverter.Name = "toolStripButtonDrillConverter";
            this.toolStripButtonDrillConverter.Click += new System.EventHandler(this.toolStripButtonDrillConverter_Click);
            // 
            // toolStripButton2DViewMaterial
            // 
            this.toolStripButton2DViewMaterial.Checked = true;
            this.toolStripButton2DViewMaterial.CheckOnClick = true;
            this.toolStripButton2DViewMaterial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton2DViewMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton2DViewMaterial, "toolStripButton2DViewMaterial");
            this.toolStripButton2DViewMaterial.Name = "toolStripButton2DViewMaterial";
            this.toolStripButton2DViewMaterial.Click += new System.EventHandler(this.toolStripButton2DViewMaterial_Click);
            // 
            // toolStripButton2dViewNeutralVectors
            // 
            this.toolStripButton2dViewNeutralVectors.CheckOnClick = true;
            this.toolStripButton2dViewNeutralVectors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton2dViewNeutralVectors, "toolStripButton2dViewNeutralVectors");
            this.toolStripButton2dViewNeutralVectors.Name = "toolStripButton2dViewNeutralVectors";
            this.toolStripButton2dViewNeutralVectors.Click += new System.EventHandler(this.toolStripButton2dViewNeutralVectors_Click);
            // 
            // tabbedDocument3DView
            // 
            this.tabbedDocument3DView.AllowClose = false;
            this.tabbedDocument3DView.Controls.Add(this.panel3DView);
            this.tabbedDocument3DView.Controls.Add(this.toolStrip3DView);
            this.tabbedDocument3DView.FloatingSize = new System.Drawing.Size(550, 400);
            this.tabbedDocument3DView.Guid = new System.Guid("77306b62-b0f2-4add-91d0-caf4e8b09960");
            resources.ApplyResources(this.tabbedDocument3DView, "tabbedDocument3DView");
            this.tabbedDocument3DView.Name = "tabbedDocument3DView";
            // 
            // panel3DView
            // 
            this.panel3DView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel3DView, "panel3DView");
            this.panel3DView.Name = "panel3DView";
            // 
            // toolStrip3DView
            // 
            resources.ApplyResources(this.toolStrip3DView, "toolStrip3DView");
            this.toolStrip3DView.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3DView.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip3DView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton3DViewArea,
                this.toolStripButton3DViewDrawing,
                this.toolStripButton3DViewMaterial,
                this.toolStripSeparatorV3D1,
                this.toolStripButton3DViewZoom,
                this.toolStripButton3DViewRotate,
                this.toolStripButton3DViewPan,
                this.toolStripButton3DZoomPlusMin,
                this.toolStripSeparatorV3D2,
                this.toolStripButton3DViewSide,
                this.toolStripButton3DViewFront,
                this.toolStripButton3DViewTop,
                this.toolStripButtonIsoView,
                this.toolStripButtonPerspective,
                this.toolStripButton3DViewAreaDisable,
                this.toolStripButton3DViewMaterialDisable,
                this.toolStripButton3dViewNeutralVectors,
                this.toolStripButton3DViewReload});
            this.toolStrip3DView.Name = "toolStrip3DView";
            this.toolStrip3DView.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripButton3DViewArea
            // 
            this.toolStripButton3DViewArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewArea, "toolStripButton3DViewArea");
            this.toolStripButton3DViewArea.Name = "toolStripButton3DViewArea";
            this.toolStripButton3DViewArea.Click += new System.EventHandler(this.toolStripButton3DViewArea_Click);
            // 
            // toolStripButton3DViewDrawing
            // 
            this.toolStripButton3DViewDrawing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewDrawing, "toolStripButton3DViewDrawing");
            this.toolStripButton3DViewDrawing.Name = "toolStripButton3DViewDrawing";
            this.toolStripButton3DViewDrawing.Click += new System.EventHandler(this.toolStripButton3DViewDrawing_Click);
            // 
            // toolStripButton3DViewMaterial
            // 
            this.toolStripButton3DViewMaterial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewMaterial, "toolStripButton3DViewMaterial");
            this.toolStripButton3DViewMaterial.Name = "toolStripButton3DViewMaterial";
            this.toolStripButton3DViewMaterial.Click += new System.EventHandler(this.toolStripButton3DViewMaterial_Click);
            // 
            // toolStripSeparatorV3D1
            // 
            this.toolStripSeparatorV3D1.Name = "toolStripSeparatorV3D1";
            resources.ApplyResources(this.toolStripSeparatorV3D1, "toolStripSeparatorV3D1");
            // 
            // toolStripButton3DViewZoom
            // 
            this.toolStripButton3DViewZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewZoom, "toolStripButton3DViewZoom");
            this.toolStripButton3DViewZoom.Name = "toolStripButton3DViewZoom";
            this.toolStripButton3DViewZoom.Click += new System.EventHandler(this.toolStripButton3DViewZoom_Click);
            // 
            // toolStripButton3DViewRotate
            // 
            this.toolStripButton3DViewRotate.Checked = true;
            this.toolStripButton3DViewRotate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton3DViewRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewRotate, "toolStripButton3DViewRotate");
            this.toolStripButton3DViewRotate.Name = "toolStripButton3DViewRotate";
            this.toolStripButton3DViewRotate.Click += new System.EventHandler(this.toolStripButton3DViewRotate_Click);
            // 
            // toolStripButton3DViewPan
            // 
            this.toolStripButton3DViewPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewPan, "toolStripButton3DViewPan");
            this.toolStripButton3DViewPan.Name = "toolStripButton3DViewPan";
            this.toolStripButton3DViewPan.Click += new System.EventHandler(this.toolStripButton3DViewPan_Click);
            // 
            // toolStripButton3DZoomPlusMin
            // 
            this.toolStripButton3DZoomPlusMin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DZoomPlusMin, "toolStripButton3DZoomPlusMin");
            this.toolStripButton3DZoomPlusMin.Name = "toolStripButton3DZoomPlusMin";
            this.toolStripButton3DZoomPlusMin.Click += new System.EventHandler(this.toolStripButton3DZoomPlusMin_Click);
            // 
            // toolStripSeparatorV3D2
            // 
            this.toolStripSeparatorV3D2.Name = "toolStripSeparatorV3D2";
            resources.ApplyResources(this.toolStripSeparatorV3D2, "toolStripSeparatorV3D2");
            // 
            // toolStripButton3DViewSide
            // 
            this.toolStripButton3DViewSide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewSide, "toolStripButton3DViewSide");
            this.toolStripButton3DViewSide.Name = "toolStripButton3DViewSide";
            this.toolStripButton3DViewSide.Click += new System.EventHandler(this.toolStripButton3DViewSide_Click);
            // 
            // toolStripButton3DViewFront
            // 
            this.toolStripButton3DViewFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewFront, "toolStripButton3DViewFront");
            this.toolStripButton3DViewFront.Name = "toolStripButton3DViewFront";
            this.toolStripButton3DViewFront.Click += new System.EventHandler(this.toolStripButton3DViewFront_Click);
            // 
            // toolStripButton3DViewTop
            // 
            this.toolStripButton3DViewTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewTop, "toolStripButton3DViewTop");
            this.toolStripButton3DViewTop.Name = "toolStripButton3DViewTop";
            this.toolStripButton3DViewTop.Click += new System.EventHandler(this.toolStripButton3DViewTop_Click);
            // 
            // toolStripButtonIsoView
            // 
            this.toolStripButtonIsoView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonIsoView, "toolStripButtonIsoView");
            this.toolStripButtonIsoView.Name = "toolStripButtonIsoView";
            this.toolStripButtonIsoView.Click += new System.EventHandler(this.toolStripButtonIsoView_Click);
            // 
            // toolStripButtonPerspective
            // 
            this.toolStripButtonPerspective.CheckOnClick = true;
            this.toolStripButtonPerspective.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPerspective, "toolStripButtonPerspective");
            this.toolStripButtonPerspective.Name = "toolStripButtonPerspective";
            this.toolStripButtonPerspective.Click += new System.EventHandler(this.toolStripButtonPerspective_Click);
            // 
            // toolStripButton3DViewAreaDisable
            // 
            this.toolStripButton3DViewAreaDisable.Checked = true;
            this.toolStripButton3DViewAreaDisable.CheckOnClick = true;
            this.toolStripButton3DViewAreaDisable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton3DViewAreaDisable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewAreaDisable, "toolStripButton3DViewAreaDisable");
            this.toolStripButton3DViewAreaDisable.Name = "toolStripButton3DViewAreaDisable";
            this.toolStripButton3DViewAreaDisable.Click += new System.EventHandler(this.toolStripButton3DViewAreaDisable_Click);
            // 
            // toolStripButton3DViewMaterialDisable
            // 
            this.toolStripButton3DViewMaterialDisable.Checked = true;
            this.toolStripButton3DViewMaterialDisable.CheckOnClick = true;
            this.toolStripButton3DViewMaterialDisable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButton3DViewMaterialDisable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewMaterialDisable, "toolStripButton3DViewMaterialDisable");
            this.toolStripButton3DViewMaterialDisable.Name = "toolStripButton3DViewMaterialDisable";
            this.toolStripButton3DViewMaterialDisable.Click += new System.EventHandler(this.toolStripButton3DViewMaterialDisable_Click);
            // 
            // toolStripButton3dViewNeutralVectors
            // 
            this.toolStripButton3dViewNeutralVectors.CheckOnClick = true;
            this.toolStripButton3dViewNeutralVectors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3dViewNeutralVectors, "toolStripButton3dViewNeutralVectors");
            this.toolStripButton3dViewNeutralVectors.Name = "toolStripButton3dViewNeutralVectors";
            this.toolStripButton3dViewNeutralVectors.Click += new System.EventHandler(this.toolStripButton3dViewNeutralVectors_Click);
            // 
            // toolStripButton3DViewReload
            // 
            this.toolStripButton3DViewReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3DViewReload, "toolStripButton3DViewReload");
            this.toolStripButton3DViewReload.Name = "toolStripButton3DViewReload";
            this.toolStripButton3DViewReload.Click += new System.EventHandler(this.toolStripButton3DViewReload_Click);
            // 
            // dockableWindowMessage
            // 
            this.dockableWindowMessage.BorderStyle = TD.SandDock.Rendering.BorderStyle.Flat;
            this.dockableWindowMessage.Collapsed = true;
            this.dockableWindowMessage.Controls.Add(this.richTextBoxMessage);
            this.dockableWindowMessage.Guid = new System.Guid("008b5741-e073-4519-87b1-66391f6a18b8");
            resources.ApplyResources(this.dockableWindowMessage, "dockableWindowMessage");
            this.dockableWindowMessage.Name = "dockableWindowMessage";
            this.dockableWindowMessage.ShowOptions = false;
            this.dockableWindowMessage.TabImage = ((System.Drawing.Image)(resources.GetObject("dockableWindowMessage.TabImage")));
            // 
            // richTextBoxMessage
            // 
            this.richTextBoxMessage.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxMessage.ContextMenuStrip = this.contextMenuStripMessage;
            resources.ApplyResources(this.richTextBoxMessage, "richTextBoxMessage");
            this.richTextBoxMessage.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.richTextBoxMessage.Name = "richTextBoxMessage";
            this.richTextBoxMessage.ReadOnly = true;
            // 
            // contextMenuStripMessage
            // 
            this.contextMenuStripMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.copyMessageToolStripMenuItem,
                this.toolStripSeparator11,
                this.delAllMessageToolStripMenuItem});
            this.contextMenuStripMessage.Name = "contextMenuStripMessage";
            resources.ApplyResources(this.contextMenuStripMessage, "contextMenuStripMessage");
            // 
            // copyMessageToolStripMenuItem
            // 
            this.copyMessageToolStripMenuItem.Name = "copyMessageToolStripMenuItem";
            resources.ApplyResources(this.copyMessageToolStripMenuItem, "copyMessageToolStripMenuItem");
            this.copyMessageToolStripMenuItem.Click += new System.EventHandler(this.copyMessageToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // delAllMessageToolStripMenuItem
            // 
            this.delAllMessageToolStripMenuItem.Name = "delAllMessageToolStripMenuItem";
            resources.ApplyResources(this.delAllMessageToolStripMenuItem, "delAllMessageToolStripMenuItem");
            this.delAllMessageToolStripMenuItem.Click += new System.EventHandler(this.delAllMessageToolStripMenuItem_Click);
            // 
            // buttonBarRadiusCorrection
            // 
            resources.ApplyResources(this.buttonBarRadiusCorrection, "buttonBarRadiusCorrection");
            this.buttonBarRadiusCorrection.Buttons.AddRange(new Divelements.Navisight.NavigationButton[] {
                this.navigationButtonRadiusCorrection,
                this.navigationButtonRadiusForPolyline,
                this.navigationButtonRadiusAsHole,
                this.navigationButtonDelRadius});
            this.buttonBarRadiusCorrection.Name = "buttonBarRadiusCorrection";
            // 
            // navigationButtonRadiusCorrection
            // 
            this.navigationButtonRadiusCorrection.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonRadiusCorrection.Image")));
            resources.ApplyResources(this.navigationButtonRadiusCorrection, "navigationButtonRadiusCorrection");
            this.navigationButtonRadiusCorrection.Activate += new System.EventHandler(this.toolDiameterCorrectionToolStripMenuItem_Click);
            // 
            // navigationButtonRadiusForPolyline
            // 
            this.navigationButtonRadiusForPolyline.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonRadiusForPolyline.Image")));
            resources.ApplyResources(this.navigationButtonRadiusForPolyline, "navigationButtonRadiusForPolyline");
            this.navigationButtonRadiusForPolyline.Activate += new System.EventHandler(this.radiusSetToolStripMenuItem_Click);
            // 
            // navigationButtonRadiusAsHole
            // 
            this.navigationButtonRadiusAsHole.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonRadiusAsHole.Image")));
            resources.ApplyResources(this.navigationButtonRadiusAsHole, "navigationButtonRadiusAsHole");
            this.navigationButtonRadiusAsHole.Activate += new System.EventHandler(this.radiusSetAsDrillToolStripMenuItem_Click);
            // 
            // navigationButtonDelRadius
            // 
            this.navigationButtonDelRadius.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonDelRadius.Image")));
            resources.ApplyResources(this.navigationButtonDelRadius, "navigationButtonDelRadius");
            this.navigationButtonDelRadius.Activate += new System.EventHandler(this.radiusDelToolStripMenuItem_Click);
            // 
            // buttonBarPath
            // 
            resources.ApplyResources(this.buttonBarPath, "buttonBarPath");
            this.buttonBarPath.Buttons.AddRange(new Divelements.Navisight.NavigationButton[] {
                this.navigationButtonPathOptimisation,
                this.navigationButtonSetSequencing,
                this.navigationButtonPolylineBevore,
                this.navigationButtonPolylineAtBeginning,
                this.navigationButtonPolylineAtEnd,
                this.navigationButtonShowSequencing});
            this.buttonBarPath.Name = "buttonBarPath";
            // 
            // navigationButtonPathOptimisation
            // 
            this.navigationButtonPathOptimisation.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonPathOptimisation.Image")));
            resources.ApplyResources(this.navigationButtonPathOptimisation, "navigationButtonPathOptimisation");
            this.navigationButtonPathOptimisation.Activate += new System.EventHandler(this.pathOptimisationToolStripMenuItem_Click);
            // 
            // navigationButtonSetSequencing
            // 
            this.navigationButtonSetSequencing.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonSetSequencing.Image")));
            resources.ApplyResources(this.navigationButtonSetSequencing, "navigationButtonSetSequencing");
            this.navigationButtonSetSequencing.Activate += new System.EventHandler(this.setsequenceToolStripMenuItem_Click);
            // 
            // navigationButtonPolylineBevore
            // 
            this.navigationButtonPolylineBevore.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonPolylineBevore.Image")));
            resources.ApplyResources(this.navigationButtonPolylineBevore, "navigationButtonPolylineBevore");
            this.navigationButtonPolylineBevore.Activate += new System.EventHandler(this.groupBevoreToolStripMenuItem_Click);
            // 
            // navigationButtonPolylineAtBeginning
            // 
            this.navigationButtonPolylineAtBeginning.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonPolylineAtBeginning.Image")));
            resources.ApplyResources(this.navigationButtonPolylineAtBeginning, "navigationButtonPolylineAtBeginning");
            this.navigationButtonPolylineAtBeginning.Activate += new System.EventHandler(this.polylineAtStartToolStripMenuItem_Click);
            // 
            // navigationButtonPolylineAtEnd
            // 
            this.navigationButtonPolylineAtEnd.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonPolylineAtEnd.Image")));
            resources.ApplyResources(this.navigationButtonPolylineAtEnd, "navigationButtonPolylineAtEnd");
            this.navigationButtonPolylineAtEnd.Activate += new System.EventHandler(this.polylineAtEndToolStripMenuItem_Click);
            // 
            // navigationButtonShowSequencing
            // 
            this.navigationButtonShowSequencing.Image = ((System.Drawing.Image)(resources.GetObject("navigationButtonShowSequencing.Image")));
            resources.ApplyResources(this.navigationButtonShowSequencing, "navigationButtonShowSequencing");
            this.navigationButtonShowSequencing.Activate += new System.EventHandler(this.showWorkSequenceToolStripMenuItem_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.editToolStripMenuItem,
                this.ViewToolStripMenuItem,
                this.moveToolStripMenuItem,
                this.settingsToolStripMenuItem,
                this.helpToolStripMenuItem,
                this.toolStripMenuItemLiz});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newToolStripMenuItem,
                this.openToolStripMenuItem,
                this.toolStripSeparator,
                this.saveToolStripMenuItem,
                this.saveAsToolStripMenuItem,
                this.exportToolStripMenuItem,
                this.toolStripSeparator1,
                this.scanFileToolStripMenuItem,
                this.toolStripSeparator5,
                this.insertFileToolStripMenuItem,
                this.editFileToolStripMenuItem,
                this.convertToNewGrfToolStripMenuItem,
                this.toolStripSeparatorLastFiles,
                this.file1toolStripMenuItem,
                this.file2toolStripMenuItem,
                this.file3toolStripMenuItem,
                this.file4toolStripMenuItem,
                this.file5toolStripMenuItem,
                this.file6toolStripMenuItem,
                this.file7toolStripMenuItem,
                this.file8toolStripMenuItem,
                this.toolStripSeparatorLastFile2,
                this.endToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newToolStripMenuItem
            // 
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newFileToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // scanFileToolStripMenuItem
            // 
            this.scanFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.importScanDataToolStripMenuItem,
                this.exportScanDataToolStripMenuItem,
                this.toolStripSeparator2,
                this.loadlastscanfileToolStripMenuItem});
            this.scanFileToolStripMenuItem.Name = "scanFileToolStripMenuItem";
            resources.ApplyResources(this.scanFileToolStripMenuItem, "scanFileToolStripMenuItem");
            // 
            // importScanDataToolStripMenuItem
            // 
            this.importScanDataToolStripMenuItem.Name = "importScanDataToolStripMenuItem";
            resources.ApplyResources(this.importScanDataToolStripMenuItem, "importScanDataToolStripMenuItem");
            this.importScanDataToolStripMenuItem.Click += new System.EventHandler(this.importScanDataToolStripMenuItem_Click);
            // 
            // exportScanDataToolStripMenuItem
            // 
            this.exportScanDataToolStripMenuItem.Name = "exportScanDataToolStripMenuItem";
            resources.ApplyResources(this.exportScanDataToolStripMenuItem, "exportScanDataToolStripMenuItem");
            this.exportScanDataToolStripMenuItem.Click += new System.EventHandler(this.exportScanDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // loadlastscanfileToolStripMenuItem
            // 
            this.loadlastscanfileToolStripMenuItem.Name = "loadlastscanfileToolStripMenuItem";
            resources.ApplyResources(this.loadlastscanfileToolStripMenuItem, "loadlastscanfileToolStripMenuItem");
            this.loadlastscanfileToolStripMenuItem.Click += new System.EventHandler(this.loadlastscanfileToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // insertFileToolStripMenuItem
            // 
            this.insertFileToolStripMenuItem.Name = "insertFileToolStripMenuItem";
            resources.ApplyResources(this.insertFileToolStripMenuItem, "insertFileToolStripMenuItem");
            this.insertFileToolStripMenuItem.Click += new System.EventHandler(this.insertFileToolStripMenuItem_Click);
            // 
            // editFileToolStripMenuItem
            // 
            this.editFileToolStripMenuItem.Name = "editFileToolStripMenuItem";
            resources.ApplyResources(this.editFileToolStripMenuItem, "editFileToolStripMenuItem");
            this.editFileToolStripMenuItem.Click += new System.EventHandler(this.editFileToolStripMenuItem_Click);
            // 
            // convertToNewGrfToolStripMenuItem
            // 
            resources.ApplyResources(this.convertToNewGrfToolStripMenuItem, "convertToNewGrfToolStripMenuItem");
            this.convertToNewGrfToolStripMenuItem.Name = "convertToNewGrfToolStripMenuItem";
            this.convertToNewGrfToolStripMenuItem.Click += new System.EventHandler(this.convertToNewGrfToolStripMenuItem_Click);
            // 
            // toolStripSeparatorLastFiles
            // 
            this.toolStripSeparatorLastFiles.Name = "toolStripSeparatorLastFiles";
            resources.ApplyResources(this.toolStripSeparatorLastFiles, "toolStripSeparatorLastFiles");
            // 
            // file1toolStripMenuItem
            // 
            this.file1toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file1toolStripMenuItem.Name = "file1toolStripMenuItem";
            resources.ApplyResources(this.file1toolStripMenuItem, "file1toolStripMenuItem");
            this.file1toolStripMenuItem.Click += new System.EventHandler(this.file1toolStripMenuItem_Click);
            // 
            // file2toolStripMenuItem
            // 
            this.file2toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file2toolStripMenuItem.Name = "file2toolStripMenuItem";
            resources.ApplyResources(this.file2toolStripMenuItem, "file2toolStripMenuItem");
            this.file2toolStripMenuItem.Click += new System.EventHandler(this.file2toolStripMenuItem_Click);
            // 
            // file3toolStripMenuItem
            // 
            this.file3toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file3toolStripMenuItem.Name = "file3toolStripMenuItem";
            resources.ApplyResources(this.file3toolStripMenuItem, "file3toolStripMenuItem");
            this.file3toolStripMenuItem.Click += new System.EventHandler(this.file3toolStripMenuItem_Click);
            // 
            // file4toolStripMenuItem
            // 
            this.file4toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file4toolStripMenuItem.Name = "file4toolStripMenuItem";
            resources.ApplyResources(this.file4toolStripMenuItem, "file4toolStripMenuItem");
            this.file4toolStripMenuItem.Click += new System.EventHandler(this.file4toolStripMenuItem_Click);
            // 
            // file5toolStripMenuItem
            // 
            this.file5toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file5toolStripMenuItem.Name = "file5toolStripMenuItem";
            resources.ApplyResources(this.file5toolStripMenuItem, "file5toolStripMenuItem");
            this.file5toolStripMenuItem.Click += new System.EventHandler(this.file5toolStripMenuItem_Click);
            // 
            // file6toolStripMenuItem
            // 
            this.file6toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file6toolStripMenuItem.Name = "file6toolStripMenuItem";
            resources.ApplyResources(this.file6toolStripMenuItem, "file6toolStripMenuItem");
            this.file6toolStripMenuItem.Click += new System.EventHandler(this.file6toolStripMenuItem_Click);
            // 
            // file7toolStripMenuItem
            // 
            this.file7toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file7toolStripMenuItem.Name = "file7toolStripMenuItem";
            resources.ApplyResources(this.file7toolStripMenuItem, "file7toolStripMenuItem");
            this.file7toolStripMenuItem.Click += new System.EventHandler(this.file7toolStripMenuItem_Click);
            // 
            // file8toolStripMenuItem
            // 
            this.file8toolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.file8toolStripMenuItem.Name = "file8toolStripMenuItem";
            resources.ApplyResources(this.file8toolStripMenuItem, "file8toolStripMenuItem");
            this.file8toolStripMenuItem.Click += new System.EventHandler(this.file8toolStripMenuItem_Click);
            // 
            // toolStripSeparatorLastFile2
            // 
            this.toolStripSeparatorLastFile2.Name = "toolStripSeparatorLastFile2";
            resources.ApplyResources(this.toolStripSeparatorLastFile2, "toolStripSeparatorLastFile2");
            // 
            // endToolStripMenuItem
            // 
            this.endToolStripMenuItem.Name = "endToolStripMenuItem";
            resources.ApplyResources(this.endToolStripMenuItem, "endToolStripMenuItem");
            this.endToolStripMenuItem.Click += new System.EventHandler(this.endToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.undoToolStripMenuItem,
                this.redoToolStripMenuItem,
                this.toolStripSeparator3,
                this.selectwindowToolStripMenuItem,
                this.toolStripSeparator12,
                this.drawToolStripMenuItem,
                this.deleleteToolStripMenuItem,
                this.toolDiameterCorrectionToolStripMenuItem,
                this.pathOptimisationToolStripMenuItem,
                this.roundedCornerToolStripMenuItem,
                this.drillconverterToolStripMenuItem,
                this.teachInToolStripMenuItem,
                this.timecalculationToolStripMenuItem,
                this.pauseToolStripMenuItem,
                this.toolStripSeparator13,
                this.trailingCutterCorrectionToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // undoToolStripMenuItem
            // 
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            resources.ApplyResources(this.redoToolStripMenuItem, "redoToolStripMenuItem");
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // selectwindowToolStripMenuItem
            // 
            this.selectwindowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.selectCopyToolStripMenuItem,
                this.selectMoveToolStripMenuItem,
                this.toolStripSeparator4,
                this.selectDeleteWindowToolStripMenuItem});
            resources.ApplyResources(this.selectwindowToolStripMenuItem, "selectwindowToolStripMenuItem");
            this.selectwindowToolStripMenuItem.Name = "selectwindowToolStripMenuItem";
            // 
            // selectCopyToolStripMenuItem
            // 
            this.selectCopyToolStripMenuItem.Name = "selectCopyToolStripMenuItem";
            resources.ApplyResources(this.selectCopyToolStripMenuItem, "selectCopyToolStripMenuItem");
            this.selectCopyToolStripMenuItem.Click += new System.EventHandler(this.selectCopyToolStripMenuItem_Click);
            // 
            // selectMoveToolStripMenuItem
            // 
            this.selectMoveToolStripMenuItem.Name = "selectMoveToolStripMenuItem";
            resources.ApplyResources(this.selectMoveToolStripMenuItem, "selectMoveToolStripMenuItem");
            this.selectMoveToolStripMenuItem.Click += new System.EventHandler(this.selectMoveToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // selectDeleteWindowToolStripMenuItem
            // 
            this.selectDeleteWindowToolStripMenuItem.Name = "selectDeleteWindowToolStripMenuItem";
            resources.ApplyResources(this.selectDeleteWindowToolStripMenuItem, "selectDeleteWindowToolStripMenuItem");
            this.selectDeleteWindowToolStripMenuItem.Click += new System.EventHandler(this.selectDeleteWindowToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // drawToolStripMenuItem
            // 
            this.drawToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.drawPositionToolStripMenuItem,
                this.drawRotateToolStripMenuItem,
                this.drawMirrorToolStripMenuItem,
                this.drawCopyToolStripMenuItem,
                this.drawStretchToolStripMenuItem,
                this.drawSplitVectorsToolStripMenuItem});
            resources.ApplyResources(this.drawToolStripMenuItem, "drawToolStripMenuItem");
            this.drawToolStripMenuItem.Name = "drawToolStripMenuItem";
            // 
            // drawPositionToolStripMenuItem
            // 
            resources.ApplyResources(this.drawPositionToolStripMenuItem, "drawPositionToolStripMenuItem");
            this.drawPositionToolStripMenuItem.Name = "drawPositionToolStripMenuItem";
            this.drawPositionToolStripMenuItem.Click += new System.EventHandler(this.drawPositionToolStripMenuItem_Click);
            // 
            // drawRotateToolStripMenuItem
            // 
            resources.ApplyResources(this.drawRotateToolStripMenuItem, "drawRotateToolStripMenuItem");
            this.drawRotateToolStripMenuItem.Name = "drawRotateToolStripMenuItem";
            this.drawRotateToolStripMenuItem.Click += new System.EventHandler(this.drawRotateToolStripMenuItem_Click);
            // 
            // drawMirrorToolStripMenuItem
            // 
            resources.ApplyResources(this.drawMirrorToolStripMenuItem, "drawMirrorToolStripMenuItem");
            this.drawMirrorToolStripMenuItem.Name = "drawMirrorToolStripMenuItem";
            this.drawMirrorToolStripMenuItem.Click += new System.EventHandler(this.drawMirrorToolStripMenuItem_Click);
            // 
            // drawCopyToolStripMenuItem
            // 
            resources.ApplyResources(this.drawCopyToolStripMenuItem, "drawCopyToolStripMenuItem");
            this.drawCopyToolStripMenuItem.Name = "drawCopyToolStripMenuItem";
            this.drawCopyToolStripMenuItem.Click += new System.EventHandler(this.drawCopyToolStripMenuItem_Click);
            // 
            // drawStretchToolStripMenuItem
            // 
            resources.ApplyResources(this.drawStretchToolStripMenuItem, "drawStretchToolStripMenuItem");
            this.drawStretchToolStripMenuItem.Name = "drawStretchToolStripMenuItem";
            this.drawStretchToolStripMenuItem.Click += new System.EventHandler(this.drawStretchToolStripMenuItem_Click);
            // 
            // drawSplitVectorsToolStripMenuItem
            // 
            resources.ApplyResources(this.drawSplitVectorsToolStripMenuItem, "drawSplitVectorsToolStripMenuItem");
            this.drawSplitVectorsToolStripMenuItem.Name = "drawSplitVectorsToolStripMenuItem";
            this.drawSplitVectorsToolStripMenuItem.Click += new System.EventHandler(this.drawSplitVectorsToolStripMenuItem_Click);
            // 
            // deleleteToolStripMenuItem
            // 
            this.deleleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.deleteToolDiameterCorrectionToolStripMenuItem,
                this.deleteScanDataToolStripMenuItem,
                this.deleteDrillsToolStripMenuItem,
                this.toolStripSeparator20,
                this.delSelectToolStripMenuItem});
            resources.ApplyResources(this.deleleteToolStripMenuItem, "deleleteToolStripMenuItem");
            this.deleleteToolStripMenuItem.Name = "deleleteToolStripMenuItem";
            // 
            // deleteToolDiameterCorrectionToolStripMenuItem
            // 
            this.deleteToolDiameterCorrectionToolStripMenuItem.Name = "deleteToolDiameterCorrectionToolStripMenuItem";
            resources.ApplyResources(this.deleteToolDiameterCorrectionToolStripMenuItem, "deleteToolDiameterCorrectionToolStripMenuItem");
            this.deleteToolDiameterCorrectionToolStripMenuItem.Click += new System.EventHandler(this.deleteToolDiameterCorrectionToolStripMenuItem_Click);
            // 
            // deleteScanDataToolStripMenuItem
            // 
            this.deleteScanDataToolStripMenuItem.Name = "deleteScanDataToolStripMenuItem";
            resources.ApplyResources(this.deleteScanDataToolStripMenuItem, "deleteScanDataToolStripMenuItem");
            this.deleteScanDataToolStripMenuItem.Click += new System.EventHandler(this.deleteScanDataToolStripMenuItem_Click);
            // 
            // deleteDrillsToolStripMenuItem
            // 
            this.deleteDrillsToolStripMenuItem.Name = "deleteDrillsToolStripMenuItem";
            resources.ApplyResources(this.deleteDrillsToolStripMenuItem, "deleteDrillsToolStripMenuItem");
            this.deleteDrillsToolStripMenuItem.Click += new System.EventHandler(this.deleteDrillsToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // delSelectToolStripMenuItem
            // 
            this.delSelectToolStripMenuItem.Name = "delSelectToolStripMenuItem";
            resources.ApplyResources(this.delSelectToolStripMenuItem, "delSelectToolStripMenuItem");
            this.delSelectToolStripMenuItem.Click += new System.EventHandler(this.selectDeleteWindowToolStripMenuItem_Click);
            // 
            // toolDiameterCorrectionToolStripMenuItem
            // 
            resources.ApplyResources(this.toolDiameterCorrectionToolStripMenuItem, "toolDiameterCorrectionToolStripMenuItem");
            this.toolDiameterCorrectionToolStripMenuItem.Name = "toolDiameterCorrectionToolStripMenuItem";
            this.toolDiameterCorrectionToolStripMenuItem.Click += new System.EventHandler(this.toolDiameterCorrectionToolStripMenuItem_Click);
            // 
            // pathOptimisationToolStripMenuItem
            // 
            resources.ApplyResources(this.pathOptimisationToolStripMenuItem, "pathOptimisationToolStripMenuItem");
            this.pathOptimisationToolStripMenuItem.Name = "pathOptimisationToolStripMenuItem";
            this.pathOptimisationToolStripMenuItem.Click += new System.EventHandler(this.pathOptimisationToolStripMenuItem_Click);
            // 
            // roundedCornerToolStripMenuItem
            // 
            this.roundedCornerToolStripMenuItem.Name = "roundedCornerToolStripMenuItem";
            resources.ApplyResources(this.roundedCornerToolStripMenuItem, "roundedCornerToolStripMenuItem");
            this.roundedCornerToolStripMenuItem.Click += new System.EventHandler(this.roundedCornerToolStripMenuItem_Click);
            // 
            // drillconverterToolStripMenuItem
            // 
            this.drillconverterToolStripMenuItem.Name = "drillconverterToolStripMenuItem";
            resources.ApplyResources(this.drillconverterToolStripMenuItem, "drillconverterToolStripMenuItem");
            this.drillconverterToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonDrillConverter_Click);
            // 
            // teachInToolStripMenuItem
            // 
            resources.ApplyResources(this.teachInToolStripMenuItem, "teachInToolStripMenuItem");
            this.teachInToolStripMenuItem.Name = "teachInToolStripMenuItem";
            this.teachInToolStripMenuItem.Click += new System.EventHandler(this.teachInToolStripMenuItem_Click);
            // 
            // timecalculationToolStripMenuItem
            // 
            resources.ApplyResources(this.timecalculationToolStripMenuItem, "timecalculationToolStripMenuItem");
            this.timecalculationToolStripMenuItem.Name = "timecalculationToolStripMenuItem";
            this.timecalculationToolStripMenuItem.Click += new System.EventHandler(this.timecalculationToolStripMenuItem_Click);
            // 
            // pauseToolStripMenuItem
            // 
            resources.ApplyResources(this.pauseToolStripMenuItem, "pauseToolStripMenuItem");
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // trailingCutterCorrectionToolStripMenuItem
            // 
            resources.ApplyResources(this.trailingCutterCorrectionToolStripMenuItem, "trailingCutterCorrectionToolStripMenuItem");
            this.trailingCutterCorrectionToolStripMenuItem.Name = "trailingCutterCorrectionToolStripMenuItem";
            this.trailingCutterCorrectionToolStripMenuItem.Click += new System.EventHandler(this.trailingCutterCorrectionToolStripMenuItem_Click);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.redrawToolStripMenuItem,
                this.toolStripSeparator14,
                this.zoomAreaToolStripMenuItem,
                this.zoomDrawToolStripMenuItem,
                this.zoomMaterialToolStripMenuItem,
                this.zoomWindowToolStripMenuItem,
                this.toolStripSeparator15,
                this.toolbarToolStripMenuItem,
                this.xPStyleToolStripMenuItem,
                this.toolStripSeparator6,
                this.texteditorToolStripMenuItem,
                this.photoVecToolStripMenuItem,
                this.tracerToolStripMenuItem,
                this.messageToolStripMenuItem,
                this.pathToolStripMenuItem,
                this.radiusToolStripMenuItem,
                this.toolStripSeparator17,
                this.interfaceToolStripMenuItem,
                this.heightScanDeviationToolStripMenuItem,
                this.toolStripSeparator18,
                this.rasterToolStripMenuItem,
                this.scanAreaToolStripMenuItem,
                this.neutralVectorsToolStripMenuItem,
                this.colorTransparencyToolStripMenuItem,
                this.StartingAndFinalPointsOfVectorsToolStripMenuItem,
                this.starpointsToolStripMenuItem,
                this.millDirectionToolStripMenuItem,
                this.toolStripSeparator43,
                this.deleteRelativeCoordinateToolStripMenuItem,
                this.setReferencePointToolStripMenuItem});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            resources.ApplyResources(this.ViewToolStripMenuItem, "ViewToolStripMenuItem");
            // 
            // redrawToolStripMenuItem
            // 
            resources.ApplyResources(this.redrawToolStripMenuItem, "redrawToolStripMenuItem");
            this.redrawToolStripMenuItem.Name = "redrawToolStripMenuItem";
            this.redrawToolStripMenuItem.Click += new System.EventHandler(this.redrawToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // zoomAreaToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomAreaToolStripMenuItem, "zoomAreaToolStripMenuItem");
            this.zoomAreaToolStripMenuItem.Name = "zoomAreaToolStripMenuItem";
            this.zoomAreaToolStripMenuItem.Click += new System.EventHandler(this.zoomAreaToolStripMenuItem_Click);
            // 
            // zoomDrawToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomDrawToolStripMenuItem, "zoomDrawToolStripMenuItem");
            this.zoomDrawToolStripMenuItem.Name = "zoomDrawToolStripMenuItem";
            this.zoomDrawToolStripMenuItem.Click += new System.EventHandler(this.zoomDrawToolStripMenuItem_Click);
            // 
            // zoomMaterialToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomMaterialToolStripMenuItem, "zoomMaterialToolStripMenuItem");
            this.zoomMaterialToolStripMenuItem.Name = "zoomMaterialToolStripMenuItem";
            this.zoomMaterialToolStripMenuItem.Click += new System.EventHandler(this.zoomMaterialToolStripMenuItem_Click);
            // 
            // zoomWindowToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomWindowToolStripMenuItem, "zoomWindowToolStripMenuItem");
            this.zoomWindowToolStripMenuItem.Name = "zoomWindowToolStripMenuItem";
            this.zoomWindowToolStripMenuItem.Click += new System.EventHandler(this.zoomWindowToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // toolbarToolStripMenuItem
            // 
            this.toolbarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.horizontalIconsToolStripMenuItem,
                this.verticalIconsToolStripMenuItem,
                this.vertical3DIconsToolStripMenuItem,
                this.toolStripSeparator16,
                this.absoluteCoordinatesToolStripMenuItem,
                this.relativeCoordinatesToolStripMenuItem});
            resources.ApplyResources(this.toolbarToolStripMenuItem, "toolbarToolStripMenuItem");
            this.toolbarToolStripMenuItem.Name = "toolbarToolStripMenuItem";
            // 
            // horizontalIconsToolStripMenuItem
            // 
            this.horizontalIconsToolStripMenuItem.Name = "horizontalIconsToolStripMenuItem";
            resources.ApplyResources(this.horizontalIconsToolStripMenuItem, "horizontalIconsToolStripMenuItem");
            this.horizontalIconsToolStripMenuItem.Click += new System.EventHandler(this.horizontalIconsToolStripMenuItem_Click);
            // 
            // verticalIconsToolStripMenuItem
            // 
            this.verticalIconsToolStripMenuItem.Name = "verticalIconsToolStripMenuItem";
            resources.ApplyResources(this.verticalIconsToolStripMenuItem, "verticalIconsToolStripMenuItem");
            this.verticalIconsToolStripMenuItem.Click += new System.EventHandler(this.verticalIconsToolStripMenuItem_Click);
            // 
            // vertical3DIconsToolStripMenuItem
            // 
            this.vertical3DIconsToolStripMenuItem.Name = "vertical3DIconsToolStripMenuItem";
            resources.ApplyResources(this.vertical3DIconsToolStripMenuItem, "vertical3DIconsToolStripMenuItem");
            this.vertical3DIconsToolStripMenuItem.Click += new System.EventHandler(this.vertical3DIconsToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // absoluteCoordinatesToolStripMenuItem
            // 
            this.absoluteCoordinatesToolStripMenuItem.Name = "absoluteCoordinatesToolStripMenuItem";
            resources.ApplyResources(this.absoluteCoordinatesToolStripMenuItem, "absoluteCoordinatesToolStripMenuItem");
            this.absoluteCoordinatesToolStripMenuItem.Click += new System.EventHandler(this.absoluteCoordinatesToolStripMenuItem_Click);
            // 
            // relativeCoordinatesToolStripMenuItem
            // 
            this.relativeCoordinatesToolStripMenuItem.Name = "relativeCoordinatesToolStripMenuItem";
            resources.ApplyResources(this.relativeCoordinatesToolStripMenuItem, "relativeCoordinatesToolStripMenuItem");
            this.relativeCoordinatesToolStripMenuItem.Click += new System.EventHandler(this.relativeCoordinatesToolStripMenuItem_Click);
            // 
            // xPStyleToolStripMenuItem
            // 
            this.xPStyleToolStripMenuItem.Name = "xPStyleToolStripMenuItem";
            resources.ApplyResources(this.xPStyleToolStripMenuItem, "xPStyleToolStripMenuItem");
            this.xPStyleToolStripMenuItem.Click += new System.EventHandler(this.xPStyleToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // texteditorToolStripMenuItem
            // 
            resources.ApplyResources(this.texteditorToolStripMenuItem, "texteditorToolStripMenuItem");
            this.texteditorToolStripMenuItem.Name = "texteditorToolStripMenuItem";
            this.texteditorToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonSyntaxBox_Click);
            // 
            // photoVecToolStripMenuItem
            // 
            resources.ApplyResources(this.photoVecToolStripMenuItem, "photoVecToolStripMenuItem");
            this.photoVecToolStripMenuItem.Name = "photoVecToolStripMenuItem";
            this.photoVecToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonPhotoVec_Click);
            // 
            // tracerToolStripMenuItem
            // 
            resources.ApplyResources(this.tracerToolStripMenuItem, "tracerToolStripMenuItem");
            this.tracerToolStripMenuItem.Name = "tracerToolStripMenuItem";
            this.tracerToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonTracer_Click);
            // 
            // messageToolStripMenuItem
            // 
            resources.ApplyResources(this.messageToolStripMenuItem, "messageToolStripMenuItem");
            this.messageToolStripMenuItem.Name = "messageToolStripMenuItem";
            this.messageToolStripMenuItem.Click += new System.EventHandler(this.messageToolStripMenuItem_Click);
            // 
            // pathToolStripMenuItem
            // 
            resources.ApplyResources(this.pathToolStripMenuItem, "pathToolStripMenuItem");
            this.pathToolStripMenuItem.Name = "pathToolStripMenuItem";
            this.pathToolStripMenuItem.Click += new System.EventHandler(this.pathToolStripMenuItem_Click);
            // 
            // radiusToolStripMenuItem
            // 
            resources.ApplyResources(this.radiusToolStripMenuItem, "radiusToolStripMenuItem");
            this.radiusToolStripMenuItem.Name = "radiusToolStripMenuItem";
            this.radiusToolStripMenuItem.Click += new System.EventHandler(this.radiusToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // interfaceToolStripMenuItem
            // 
            resources.ApplyResources(this.interfaceToolStripMenuItem, "interfaceToolStripMenuItem");
            this.interfaceToolStripMenuItem.Name = "interfaceToolStripMenuItem";
            this.interfaceToolStripMenuItem.Click += new System.EventHandler(this.interfaceToolStripMenuItem_Click);
            // 
            // heightScanDeviationToolStripMenuItem
            // 
            this.heightScanDeviationToolStripMenuItem.Name = "heightScanDeviationToolStripMenuItem";
            resources.ApplyResources(this.heightScanDeviationToolStripMenuItem, "heightScanDeviationToolStripMenuItem");
            this.heightScanDeviationToolStripMenuItem.Click += new System.EventHandler(this.heightScanDeviationToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // rasterToolStripMenuItem
            // 
            this.rasterToolStripMenuItem.Name = "rasterToolStripMenuItem";
            resources.ApplyResources(this.rasterToolStripMenuItem, "rasterToolStripMenuItem");
            this.rasterToolStripMenuItem.Click += new System.EventHandler(this.rasterToolStripMenuItem_Click);
            // 
            // scanAreaToolStripMenuItem
            // 
            this.scanAreaToolStripMenuItem.Name = "scanAreaToolStripMenuItem";
            resources.ApplyResources(this.scanAreaToolStripMenuItem, "scanAreaToolStripMenuItem");
            this.scanAreaToolStripMenuItem.Click += new System.EventHandler(this.scanAreaToolStripMenuItem_Click);
            // 
            // neutralVectorsToolStripMenuItem
            // 
            this.neutralVectorsToolStripMenuItem.Name = "neutralVectorsToolStripMenuItem";
            resources.ApplyResources(this.neutralVectorsToolStripMenuItem, "neutralVectorsToolStripMenuItem");
            this.neutralVectorsToolStripMenuItem.Click += new System.EventHandler(this.neutralVectorsToolStripMenuItem_Click);
            // 
            // colorTransparencyToolStripMenuItem
            // 
            this.colorTransparencyToolStripMenuItem.Name = "colorTransparencyToolStripMenuItem";
            resources.ApplyResources(this.colorTransparencyToolStripMenuItem, "colorTransparencyToolStripMenuItem");
            this.colorTransparencyToolStripMenuItem.Click += new System.EventHandler(this.clorTransparencyToolStripMenuItem_Click);
            // 
            // StartingAndFinalPointsOfVectorsToolStripMenuItem
            // 
            this.StartingAndFinalPointsOfVectorsToolStripMenuItem.Name = "StartingAndFinalPointsOfVectorsToolStripMenuItem";
            resources.ApplyResources(this.StartingAndFinalPointsOfVectorsToolStripMenuItem, "StartingAndFinalPointsOfVectorsToolStripMenuItem");
            this.StartingAndFinalPointsOfVectorsToolStripMenuItem.Click += new System.EventHandler(this.StartingAndFinalPointsOfVectorsToolStripMenuItem_Click);
            // 
            // starpointsToolStripMenuItem
            // 
            this.starpointsToolStripMenuItem.Name = "starpointsToolStripMenuItem";
            resources.ApplyResources(this.starpointsToolStripMenuItem, "starpointsToolStripMenuItem");
            this.starpointsToolStripMenuItem.Click += new System.EventHandler(this.starpointsToolStripMenuItem_Click);
            // 
            // millDirectionToolStripMenuItem
            // 
            this.millDirectionToolStripMenuItem.Name = "millDirectionToolStripMenuItem";
            resources.ApplyResources(this.millDirectionToolStripMenuItem, "millDirectionToolStripMenuItem");
            this.millDirectionToolStripMenuItem.Click += new System.EventHandler(this.millDirectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            resources.ApplyResources(this.toolStripSeparator43, "toolStripSeparator43");
            // 
            // deleteRelativeCoordinateToolStripMenuItem
            // 
            this.deleteRelativeCoordinateToolStripMenuItem.Name = "deleteRelativeCoordinateToolStripMenuItem";
            resources.ApplyResources(this.deleteRelativeCoordinateToolStripMenuItem, "deleteRelativeCoordinateToolStripMenuItem");
            this.deleteRelativeCoordinateToolStripMenuItem.Click += new System.EventHandler(this.deleteRelativeCoordinateToolStripMenuItem_Click);
            // 
            // setReferencePointToolStripMenuItem
            // 
            this.setReferencePointToolStripMenuItem.Name = "setReferencePointToolStripMenuItem";
            resources.ApplyResources(this.setReferencePointToolStripMenuItem, "setReferencePointToolStripMenuItem");
            this.setReferencePointToolStripMenuItem.Click += new System.EventHandler(this.setReferencePointToolStripMenuItem_Click);
            // 
            // moveToolStripMenuItem
            // 
            this.moveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.simulationToolStripMenuItem,
                this.toolStripSeparator21,
                this.millingDrillingToolStripMenuItem,
                this.manualAdvanceToolStripMenuItem,
                this.scanToolStripMenuItem,
                this.toolCorrectionSensorToolStripMenuItem,
                this.toolToolStripMenuItem,
                this.macroToolStripMenuItem,
                this.toolStripSeparator22,
                this.zeroPointToolStripMenuItem,
                this.parkPointToolStripMenuItem,
                this.measurePointToolStripMenuItem,
                this.toolStripSeparator23,
                this.referenceToolStripMenuItem,
                this.positiontestToolStripMenuItem,
                this.toolStripSeparator44,
                this.toolStripMenuItemVideoCorrection});
            this.moveToolStripMenuItem.Name = "moveToolStripMenuItem";
            resources.ApplyResources(this.moveToolStripMenuItem, "moveToolStripMenuItem");
            // 
            // simulationToolStripMenuItem
            // 
            this.simulationToolStripMenuItem.Name = "simulationToolStripMenuItem";
            resources.ApplyResources(this.simulationToolStripMenuItem, "simulationToolStripMenuItem");
            this.simulationToolStripMenuItem.Click += new System.EventHandler(this.simulationToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // millingDrillingToolStripMenuItem
            // 
            resources.ApplyResources(this.millingDrillingToolStripMenuItem, "millingDrillingToolStripMenuItem");
            this.millingDrillingToolStripMenuItem.Name = "millingDrillingToolStripMenuItem";
            this.millingDrillingToolStripMenuItem.Click += new System.EventHandler(this.millingDrillingToolStripMenuItem_Click);
            // 
            // manualAdvanceToolStripMenuItem
            // 
            resources.ApplyResources(this.manualAdvanceToolStripMenuItem, "manualAdvanceToolStripMenuItem");
            this.manualAdvanceToolStripMenuItem.Name = "manualAdvanceToolStripMenuItem";
            this.manualAdvanceToolStripMenuItem.Click += new System.EventHandler(this.manualAdvanceToolStripMenuItem_Click);
            // 
            // scanToolStripMenuItem
            // 
            this.scanToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.materialScanToolStripMenuItem,
                this.drawScanToolStripMenuItem});
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            resources.ApplyResources(this.scanToolStripMenuItem, "scanToolStripMenuItem");
            // 
            // materialScanToolStripMenuItem
            // 
            resources.ApplyResources(this.materialScanToolStripMenuItem, "materialScanToolStripMenuItem");
            this.materialScanToolStripMenuItem.Name = "materialScanToolStripMenuItem";
            this.materialScanToolStripMenuItem.Click += new System.EventHandler(this.materialScanToolStripMenuItem_Click);
            // 
            // drawScanToolStripMenuItem
            // 
            this.drawScanToolStripMenuItem.Name = "drawScanToolStripMenuItem";
            resources.ApplyResources(this.drawScanToolStripMenuItem, "drawScanToolStripMenuItem");
            this.drawScanToolStripMenuItem.Click += new System.EventHandler(this.drawScanToolStripMenuItem_Click);
            // 
            // toolCorrectionSensorToolStripMenuItem
            // 
            this.toolCorrectionSensorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.calibrationToolStripMenuItem,
                this.toolStripSeparator24,
                this.deleteCalibrationToolStripMenuItem});
            this.toolCorrectionSensorToolStripMenuItem.Name = "toolCorrectionSensorToolStripMenuItem";
            resources.ApplyResources(this.toolCorrectionSensorToolStripMenuItem, "toolCorrectionSensorToolStripMenuItem");
            // 
            // calibrationToolStripMenuItem
            // 
            this.calibrationToolStripMenuItem.Name = "calibrationToolStripMenuItem";
            resources.ApplyResources(this.calibrationToolStripMenuItem, "calibrationToolStripMenuItem");
            this.calibrationToolStripMenuItem.Click += new System.EventHandler(this.calibrationToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // deleteCalibrationToolStripMenuItem
            // 
            this.deleteCalibrationToolStripMenuItem.Name = "deleteCalibrationToolStripMenuItem";
            resources.ApplyResources(this.deleteCalibrationToolStripMenuItem, "deleteCalibrationToolStripMenuItem");
            this.deleteCalibrationToolStripMenuItem.Click += new System.EventHandler(this.deleteCalibrationToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.measureToolToolStripMenuItem,
                this.toolChangeToolStripMenuItem,
                this.toolStripSeparator26,
                this.measureZAutomaticToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            // 
            // measureToolToolStripMenuItem
            // 
            resources.ApplyResources(this.measureToolToolStripMenuItem, "measureToolToolStripMenuItem");
            this.measureToolToolStripMenuItem.Name = "measureToolToolStripMenuItem";
            this.measureToolToolStripMenuItem.Click += new System.EventHandler(this.measureToolToolStripMenuItem_Click);
            // 
            // toolChangeToolStripMenuItem
            // 
            this.toolChangeToolStripMenuItem.Name = "toolChangeToolStripMenuItem";
            resources.ApplyResources(this.toolChangeToolStripMenuItem, "toolChangeToolStripMenuItem");
            this.toolChangeToolStripMenuItem.Click += new System.EventHandler(this.toolChangeToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // measureZAutomaticToolStripMenuItem
            // 
            this.measureZAutomaticToolStripMenuItem.Name = "measureZAutomaticToolStripMenuItem";
            resources.ApplyResources(this.measureZAutomaticToolStripMenuItem, "measureZAutomaticToolStripMenuItem");
            this.measureZAutomaticToolStripMenuItem.Click += new System.EventHandler(this.measureZAutomaticToolStripMenuItem_Click);
            // 
            // macroToolStripMenuItem
            // 
            this.macroToolStripMenuItem.Name = "macroToolStripMenuItem";
            resources.ApplyResources(this.macroToolStripMenuItem, "macroToolStripMenuItem");
            this.macroToolStripMenuItem.Click += new System.EventHandler(this.macroToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // zeroPointToolStripMenuItem
            // 
            resources.ApplyResources(this.zeroPointToolStripMenuItem, "zeroPointToolStripMenuItem");
            this.zeroPointToolStripMenuItem.Name = "zeroPointToolStripMenuItem";
            this.zeroPointToolStripMenuItem.Click += new System.EventHandler(this.zeroPointToolStripMenuItem_Click);
            // 
            // parkPointToolStripMenuItem
            // 
            resources.ApplyResources(this.parkPointToolStripMenuItem, "parkPointToolStripMenuItem");
            this.parkPointToolStripMenuItem.Name = "parkPointToolStripMenuItem";
            this.parkPointToolStripMenuItem.Click += new System.EventHandler(this.parkPointToolStripMenuItem_Click);
            // 
            // measurePointToolStripMenuItem
            // 
            this.measurePointToolStripMenuItem.Name = "measurePointToolStripMenuItem";
            resources.ApplyResources(this.measurePointToolStripMenuItem, "measurePointToolStripMenuItem");
            this.measurePointToolStripMenuItem.Click += new System.EventHandler(this.measurePointToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // referenceToolStripMenuItem
            // 
            resources.ApplyResources(this.referenceToolStripMenuItem, "referenceToolStripMenuItem");
            this.referenceToolStripMenuItem.Name = "referenceToolStripMenuItem";
            this.referenceToolStripMenuItem.Click += new System.EventHandler(this.referenceToolStripMenuItem_Click);
            // 
            // positiontestToolStripMenuItem
            // 
            this.positiontestToolStripMenuItem.Name = "positiontestToolStripMenuItem";
            resources.ApplyResources(this.positiontestToolStripMenuItem, "positiontestToolStripMenuItem");
            this.positiontestToolStripMenuItem.Click += new System.EventHandler(this.positiontestToolStripMenuItem_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            resources.ApplyResources(this.toolStripSeparator44, "toolStripSeparator44");
            // 
            // toolStripMenuItemVideoCorrection
            // 
            this.toolStripMenuItemVideoCorrection.Name = "toolStripMenuItemVideoCorrection";
            resources.ApplyResources(this.toolStripMenuItemVideoCorrection, "toolStripMenuItemVideoCorrection");
            this.toolStripMenuItemVideoCorrection.Click += new System.EventHandler(this.toolStripMenuItemVideoCorrection_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.machineParametersToolStripMenuItem,
                this.toolStripSeparator27,
                this.positionsToolStripMenuItem,
                this.altitudeSetToolStripMenuItem,
                this.insertOffsetToolStripMenuItem,
                this.materialParametersToolStripMenuItem,
                this.toolboxToolStripMenuItem,
                this.toolStripSeparator29,
                this.RestrictedAreaToolStripMenuItem,
                this.macrosToolStripMenuItem,
                this.optionsToolStripMenuItem,
                this.keypadToolStripMenuItem,
                this.joystickToolStripMenuItem,
                this.languageToolStripMenuItem,
                this.toolStripSeparator30,
                this.unitAndScalingToolStripMenuItem,
                this.activeDeactiveFunctionsToolStripMenuItem,
                this.dockingWindowsSetDefaultToolStripMenuItem,
                this.toolStripSeparator31,
                this.toolStripMenuItemVideo,
                this.toolStripSeparator19,
                this.hardwareConfigToolStripMenuItem,
                this.toolStripSeparator40,
                this.saveLoadSettingsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            // 
            // machineParametersToolStripMenuItem
            // 
            this.machineParametersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.adjustMachineParametersToolStripMenuItem,
                this.assistentToolStripMenuItem,
                this.toolStripSeparator25,
                this.openMachineParametersToolStripMenuItem,
                this.saveMachineParametersToolStripMenuItem1});
            resources.ApplyResources(this.machineParametersToolStripMenuItem, "machineParametersToolStripMenuItem");
            this.machineParametersToolStripMenuItem.Name = "machineParametersToolStripMenuItem";
            // 
            // adjustMachineParametersToolStripMenuItem
            // 
            this.adjustMachineParametersToolStripMenuItem.Name = "adjustMachineParametersToolStripMenuItem";
            resources.ApplyResources(this.adjustMachineParametersToolStripMenuItem, "adjustMachineParametersToolStripMenuItem");
            this.adjustMachineParametersToolStripMenuItem.Click += new System.EventHandler(this.adjustMachineParametersToolStripMenuItem_Click);
            // 
            // assistentToolStripMenuItem
            // 
            this.assistentToolStripMenuItem.Name = "assistentToolStripMenuItem";
            resources.ApplyResources(this.assistentToolStripMenuItem, "assistentToolStripMenuItem");
            this.assistentToolStripMenuItem.Click += new System.EventHandler(this.assistentToolStripMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // openMachineParametersToolStripMenuItem
            // 
            resources.ApplyResources(this.openMachineParametersToolStripMenuItem, "openMachineParametersToolStripMenuItem");
            this.openMachineParametersToolStripMenuItem.Name = "openMachineParametersToolStripMenuItem";
            this.openMachineParametersToolStripMenuItem.Click += new System.EventHandler(this.openMachineParametersToolStripMenuItem_Click);
            // 
            // saveMachineParametersToolStripMenuItem1
            // 
            resources.ApplyResources(this.saveMachineParametersToolStripMenuItem1, "saveMachineParametersToolStripMenuItem1");
            this.saveMachineParametersToolStripMenuItem1.Name = "saveMachineParametersToolStripMenuItem1";
            this.saveMachineParametersToolStripMenuItem1.Click += new System.EventHandler(this.saveMachineParametersToolStripMenuItem1_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // positionsToolStripMenuItem
            // 
            resources.ApplyResources(this.positionsToolStripMenuItem, "positionsToolStripMenuItem");
            this.positionsToolStripMenuItem.Name = "positionsToolStripMenuItem";
            this.positionsToolStripMenuItem.Click += new System.EventHandler(this.positionsToolStripMenuItem_Click);
            // 
            // altitudeSetToolStripMenuItem
            // 
            this.altitudeSetToolStripMenuItem.Name = "altitudeSetToolStripMenuItem";
            resources.ApplyResources(this.altitudeSetToolStripMenuItem, "altitudeSetToolStripMenuItem");
            this.altitudeSetToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAltitude_Click);
            // 
            // insertOffsetToolStripMenuItem
            // 
            this.insertOffsetToolStripMenuItem.Name = "insertOffsetToolStripMenuItem";
            resources.ApplyResources(this.insertOffsetToolStripMenuItem, "insertOffsetToolStripMenuItem");
            this.insertOffsetToolStripMenuItem.Click += new System.EventHandler(this.insertOffsetToolStripMenuItem_Click);
            // 
            // materialParametersToolStripMenuItem
            // 
            resources.ApplyResources(this.materialParametersToolStripMenuItem, "materialParametersToolStripMenuItem");
            this.materialParametersToolStripMenuItem.Name = "materialParametersToolStripMenuItem";
            this.materialParametersToolStripMenuItem.Click += new System.EventHandler(this.materialParametersToolStripMenuItem_Click);
            // 
            // toolboxToolStripMenuItem
            // 
            this.toolboxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.adjustToolboxToolStripMenuItem,
                this.toolStripSeparator28,
                this.openToolboxToolStripMenuItem,
                this.saveToolboxToolStripMenuItem});
            resources.ApplyResources(this.toolboxToolStripMenuItem, "toolboxToolStripMenuItem");
            this.toolboxToolStripMenuItem.Name = "toolboxToolStripMenuItem";
            // 
            // adjustToolboxToolStripMenuItem
            // 
            this.adjustToolboxToolStripMenuItem.Name = "adjustToolboxToolStripMenuItem";
            resources.ApplyResources(this.adjustToolboxToolStripMenuItem, "adjustToolboxToolStripMenuItem");
            this.adjustToolboxToolStripMenuItem.Click += new System.EventHandler(this.adjustToolboxToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // openToolboxToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolboxToolStripMenuItem, "openToolboxToolStripMenuItem");
            this.openToolboxToolStripMenuItem.Name = "openToolboxToolStripMenuItem";
            this.openToolboxToolStripMenuItem.Click += new System.EventHandler(this.openToolboxToolStripMenuItem_Click);
            // 
            // saveToolboxToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolboxToolStripMenuItem, "saveToolboxToolStripMenuItem");
            this.saveToolboxToolStripMenuItem.Name = "saveToolboxToolStripMenuItem";
            this.saveToolboxToolStripMenuItem.Click += new System.EventHandler(this.saveToolboxToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // RestrictedAreaToolStripMenuItem
            // 
            resources.ApplyResources(this.RestrictedAreaToolStripMenuItem, "RestrictedAreaToolStripMenuItem");
            this.RestrictedAreaToolStripMenuItem.Name = "RestrictedAreaToolStripMenuItem";
            this.RestrictedAreaToolStripMenuItem.Click += new System.EventHandler(this.RestrictedAreaToolStripMenuItem_Click);
            // 
            // macrosToolStripMenuItem
            // 
            this.macrosToolStripMenuItem.Name = "macrosToolStripMenuItem";
            resources.ApplyResources(this.macrosToolStripMenuItem, "macrosToolStripMenuItem");
            this.macrosToolStripMenuItem.Click += new System.EventHandler(this.macrosToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.fileTypesToolStripMenuItem_Click);
            // 
            // keypadToolStripMenuItem
            // 
            resources.ApplyResources(this.keypadToolStripMenuItem, "keypadToolStripMenuItem");
            this.keypadToolStripMenuItem.Name = "keypadToolStripMenuItem";
            this.keypadToolStripMenuItem.Click += new System.EventHandler(this.keypadToolStripMenuItem_Click);
            // 
            // joystickToolStripMenuItem
            // 
            resources.ApplyResources(this.joystickToolStripMenuItem, "joystickToolStripMenuItem");
            this.joystickToolStripMenuItem.Name = "joystickToolStripMenuItem";
            this.joystickToolStripMenuItem.Click += new System.EventHandler(this.joystickToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.englishToolStripMenuItem,
                this.deutschToolStripMenuItem,
                this.polskiToolStripMenuItem,
                this.brazilianToolStripMenuItem,
                this.nederlandsToolStripMenuItem,
                this.spainToolStripMenuItem,
                this.hungarianToolStripMenuItem,
                this.turkToolStripMenuItem,
                this.frenchToolStripMenuItem});
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            resources.ApplyResources(this.deutschToolStripMenuItem, "deutschToolStripMenuItem");
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // polskiToolStripMenuItem
            // 
            this.polskiToolStripMenuItem.Name = "polskiToolStripMenuItem";
            resources.ApplyResources(this.polskiToolStripMenuItem, "polskiToolStripMenuItem");
            this.polskiToolStripMenuItem.Click += new System.EventHandler(this.polskiToolStripMenuItem_Click);
            // 
            // brazilianToolStripMenuItem
            // 
            this.brazilianToolStripMenuItem.Name = "brazilianToolStripMenuItem";
            resources.ApplyResources(this.brazilianToolStripMenuItem, "brazilianToolStripMenuItem");
            this.brazilianToolStripMenuItem.Click += new System.EventHandler(this.brazilianToolStripMenuItem_Click);
            // 
            // nederlandsToolStripMenuItem
            // 
            this.nederlandsToolStripMenuItem.Name = "nederlandsToolStripMenuItem";
            resources.ApplyResources(this.nederlandsToolStripMenuItem, "nederlandsToolStripMenuItem");
            this.nederlandsToolStripMenuItem.Click += new System.EventHandler(this.nederlandsToolStripMenuItem_Click);
            // 
            // spainToolStripMenuItem
            // 
            this.spainToolStripMenuItem.Name = "spainToolStripMenuItem";
            resources.ApplyResources(this.spainToolStripMenuItem, "spainToolStripMenuItem");
            this.spainToolStripMenuItem.Click += new System.EventHandler(this.spainToolStripMenuItem_Click);
            // 
            // hungarianToolStripMenuItem
            // 
            this.hungarianToolStripMenuItem.Name = "hungarianToolStripMenuItem";
            resources.ApplyResources(this.hungarianToolStripMenuItem, "hungarianToolStripMenuItem");
            this.hungarianToolStripMenuItem.Click += new System.EventHandler(this.hungarianToolStripMenuItem_Click);
            // 
            // turkToolStripMenuItem
            // 
            resources.ApplyResources(this.turkToolStripMenuItem, "turkToolStripMenuItem");
            this.turkToolStripMenuItem.Name = "turkToolStripMenuItem";
            this.turkToolStripMenuItem.Click += new System.EventHandler(this.turkToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // unitAndScalingToolStripMenuItem
            // 
            this.unitAndScalingToolStripMenuItem.Name = "unitAndScalingToolStripMenuItem";
            resources.ApplyResources(this.unitAndScalingToolStripMenuItem, "unitAndScalingToolStripMenuItem");
            this.unitAndScalingToolStripMenuItem.Click += new System.EventHandler(this.unitAndScalingToolStripMenuItem_Click);
            // 
            // activeDeactiveFunctionsToolStripMenuItem
            // 
            this.activeDeactiveFunctionsToolStripMenuItem.CheckOnClick = true;
            this.activeDeactiveFunctionsToolStripMenuItem.Name = "activeDeactiveFunctionsToolStripMenuItem";
            resources.ApplyResources(this.activeDeactiveFunctionsToolStripMenuItem, "activeDeactiveFunctionsToolStripMenuItem");
            this.activeDeactiveFunctionsToolStripMenuItem.Click += new System.EventHandler(this.ActiveDeactiveFunctionsToolStripMenuItem_Click);
            // 
            // dockingWindowsSetDefaultToolStripMenuItem
            // 
            this.dockingWindowsSetDefaultToolStripMenuItem.Name = "dockingWindowsSetDefaultToolStripMenuItem";
            resources.ApplyResources(this.dockingWindowsSetDefaultToolStripMenuItem, "dockingWindowsSetDefaultToolStripMenuItem");
            this.dockingWindowsSetDefaultToolStripMenuItem.Click += new System.EventHandler(this.dockingWindowsSetDefaultToolStripMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            // 
            // toolStripMenuItemVideo
            // 
            this.toolStripMenuItemVideo.Name = "toolStripMenuItemVideo";
            resources.ApplyResources(this.toolStripMenuItemVideo, "toolStripMenuItemVideo");
            this.toolStripMenuItemVideo.Click += new System.EventHandler(this.toolStripMenuItemVideo_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // hardwareConfigToolStripMenuItem
            // 
            resources.ApplyResources(this.hardwareConfigToolStripMenuItem, "hardwareConfigToolStripMenuItem");
            this.hardwareConfigToolStripMenuItem.Name = "hardwareConfigToolStripMenuItem";
            this.hardwareConfigToolStripMenuItem.Click += new System.EventHandler(this.hardwareConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            resources.ApplyResources(this.toolStripSeparator40, "toolStripSeparator40");
            // 
            // saveLoadSettingsToolStripMenuItem
            // 
            this.saveLoadSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.saveSettingsToolStripMenuItem,
                this.saveAsSettingsToolStripMenuItem,
                this.toolStripSeparator7,
                this.loadSettingsToolStripMenuItem});
            this.saveLoadSettingsToolStripMenuItem.Name = "saveLoadSettingsToolStripMenuItem";
            resources.ApplyResources(this.saveLoadSettingsToolStripMenuItem, "saveLoadSettingsToolStripMenuItem");
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            resources.ApplyResources(this.saveSettingsToolStripMenuItem, "saveSettingsToolStripMenuItem");
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // saveAsSettingsToolStripMenuItem
            // 
            this.saveAsSettingsToolStripMenuItem.Name = "saveAsSettingsToolStripMenuItem";
            resources.ApplyResources(this.saveAsSettingsToolStripMenuItem, "saveAsSettingsToolStripMenuItem");
            this.saveAsSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveAsSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // loadSettingsToolStripMenuItem
            // 
            this.loadSettingsToolStripMenuItem.Name = "loadSettingsToolStripMenuItem";
            resources.ApplyResources(this.loadSettingsToolStripMenuItem, "loadSettingsToolStripMenuItem");
            this.loadSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.contentsHelpToolStripMenuItem,
                this.toolStripSeparator45,
                this.regPhotoVecToolStripMenuItem,
                this.videoMarkerRegistrierungToolStripMenuItem,
                this.toolStripSeparator32,
                this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // contentsHelpToolStripMenuItem
            // 
            resources.ApplyResources(this.contentsHelpToolStripMenuItem, "contentsHelpToolStripMenuItem");
            this.contentsHelpToolStripMenuItem.Name = "contentsHelpToolStripMenuItem";
            this.contentsHelpToolStripMenuItem.Click += new System.EventHandler(this.contentsHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            resources.ApplyResources(this.toolStripSeparator45, "toolStripSeparator45");
            // 
            // regPhotoVecToolStripMenuItem
            // 
            resources.ApplyResources(this.regPhotoVecToolStripMenuItem, "regPhotoVecToolStripMenuItem");
            this.regPhotoVecToolStripMenuItem.Name = "regPhotoVecToolStripMenuItem";
            this.regPhotoVecToolStripMenuItem.Click += new System.EventHandler(this.regPhotoVecToolStripMenuItem_Click);
            // 
            // videoMarkerRegistrierungToolStripMenuItem
            // 
            this.videoMarkerRegistrierungToolStripMenuItem.Name = "videoMarkerRegistrierungToolStripMenuItem";
            resources.ApplyResources(this.videoMarkerRegistrierungToolStripMenuItem, "videoMarkerRegistrierungToolStripMenuItem");
            this.videoMarkerRegistrierungToolStripMenuItem.Click += new System.EventHandler(this.videoMarkerRegistrierungToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItemLiz
            // 
            this.toolStripMenuItemLiz.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripMenuItemLiz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemLiz.Name = "toolStripMenuItemLiz";
            resources.ApplyResources(this.toolStripMenuItemLiz, "toolStripMenuItemLiz");
            this.toolStripMenuItemLiz.Click += new System.EventHandler(this.toolStripMenuItemLiz_Click);
            // 
            // toolStripTop
            // 
            resources.ApplyResources(this.toolStripTop, "toolStripTop");
            this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTop.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newFileToolStripButton,
                this.openFileToolStripButton,
                this.saveFileToolStripButton,
                this.toolStripButtonSyntaxBox,
                this.toolStripButtonEasy3DSim,
                this.toolStripButtonPhotoVec,
                this.toolStripButtonTracer,
                this.undoToolStripButton,
                this.redoToolStripButton,
                this.toolSelectorStripSplitButton,
                this.toolStripSeparatorH1,
                this.unitToolStripSplitButton,
                this.optionsToolStripMenuItemButton,
                this.toolToolboxStripButton,
                this.toolMachineSettingsStripButton,
                this.toolMaterialSettingStripButton,
                this.toolPositionStripButton,
                this.toolStripButtonAltitude,
                this.toolStripSeparatorH2,
                this.zeroPointToolStripButton,
                this.toolStripButtonXYToolStripButton,
                this.zeroPointXToolStripButton,
                this.zeroPointYToolStripButton,
                this.zeroPointZToolStripButton,
                this.toolStripSeparatorH3,
                this.toolchangetoolStripButton,
                this.measuretoolStripButton,
                this.toolStripButtonMeasureZAutomatically,
                this.toolStripButtonTimecalculation,
                this.toolStripButtonChangeTact,
                this.jobStartToolStripButton,
                this.jobPauseToolStripButton,
                this.jobAbortToolStripButton,
                this.toolStripSeparatorH4,
                this.scanAreaToolStripButton,
                this.toolMoveToZeroPointStripButton,
                this.toolMoveToParkPointStripButton,
                this.toolReferenceStripButton,
                this.manualMoveToolStripButton});
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // newFileToolStripButton
            // 
            this.newFileToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newFileToolStripButton, "newFileToolStripButton");
            this.newFileToolStripButton.Name = "newFileToolStripButton";
            this.newFileToolStripButton.Click += new System.EventHandler(this.newFileToolStripMenuItem_Click);
            // 
            // openFileToolStripButton
            // 
            this.openFileToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openFileToolStripButton, "openFileToolStripButton");
            this.openFileToolStripButton.Name = "openFileToolStripButton";
            this.openFileToolStripButton.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveFileToolStripButton
            // 
            this.saveFileToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveFileToolStripButton, "saveFileToolStripButton");
            this.saveFileToolStripButton.Name = "saveFileToolStripButton";
            this.saveFileToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripButtonSyntaxBox
            // 
            this.toolStripButtonSyntaxBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSyntaxBox, "toolStripButtonSyntaxBox");
            this.toolStripButtonSyntaxBox.Name = "toolStripButtonSyntaxBox";
            this.toolStripButtonSyntaxBox.Click += new System.EventHandler(this.toolStripButtonSyntaxBox_Click);
            // 
            // toolStripButtonEasy3DSim
            // 
            this.toolStripButtonEasy3DSim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonEasy3DSim, "toolStripButtonEasy3DSim");
            this.toolStripButtonEasy3DSim.Name = "toolStripButtonEasy3DSim";
            this.toolStripButtonEasy3DSim.Click += new System.EventHandler(this.toolStripButtonEasy3DSim_Click);
            // 
            // toolStripButtonPhotoVec
            // 
            this.toolStripButtonPhotoVec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonPhotoVec, "toolStripButtonPhotoVec");
            this.toolStripButtonPhotoVec.Name = "toolStripButtonPhotoVec";
            this.toolStripButtonPhotoVec.Click += new System.EventHandler(this.toolStripButtonPhotoVec_Click);
            // 
            // toolStripButtonTracer
            // 
            this.toolStripButtonTracer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonTracer, "toolStripButtonTracer");
            this.toolStripButtonTracer.Name = "toolStripButtonTracer";
            this.toolStripButtonTracer.Click += new System.EventHandler(this.toolStripButtonTracer_Click);
            // 
            // undoToolStripButton
            // 
            this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.undoToolStripButton, "undoToolStripButton");
            this.undoToolStripButton.Name = "undoToolStripButton";
            this.undoToolStripButton.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripButton
            // 
            this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.redoToolStripButton, "redoToolStripButton");
            this.redoToolStripButton.Name = "redoToolStripButton";
            this.redoToolStripButton.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolSelectorStripSplitButton
            // 
            this.toolSelectorStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelectorStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.selectNoneToolStripMenuItem,
                this.toolStripSeparator35,
                this.selectVectorsToolStripMenuItem,
                this.selectPolylinesToolStripMenuItem,
                this.selectRadiusPolylinesToolStripMenuItem,
                this.selectDrillsToolStripMenuItem,
                this.toolStripSeparator33,
                this.selectAllToolStripMenuItem});
            resources.ApplyResources(this.toolSelectorStripSplitButton, "toolSelectorStripSplitButton");
            this.toolSelectorStripSplitButton.Name = "toolSelectorStripSplitButton";
            // 
            // selectNoneToolStripMenuItem
            // 
            resources.ApplyResources(this.selectNoneToolStripMenuItem, "selectNoneToolStripMenuItem");
            this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            resources.ApplyResources(this.toolStripSeparator35, "toolStripSeparator35");
            // 
            // selectVectorsToolStripMenuItem
            // 
            this.selectVectorsToolStripMenuItem.Name = "selectVectorsToolStripMenuItem";
            resources.ApplyResources(this.selectVectorsToolStripMenuItem, "selectVectorsToolStripMenuItem");
            this.selectVectorsToolStripMenuItem.Click += new System.EventHandler(this.selectVectorsToolStripMenuItem_Click);
            // 
            // selectPolylinesToolStripMenuItem
            // 
            this.selectPolylinesToolStripMenuItem.Name = "selectPolylinesToolStripMenuItem";
            resources.ApplyResources(this.selectPolylinesToolStripMenuItem, "selectPolylinesToolStripMenuItem");
            this.selectPolylinesToolStripMenuItem.Click += new System.EventHandler(this.selectPolylinesToolStripMenuItem_Click);
            // 
            // selectRadiusPolylinesToolStripMenuItem
            // 
            this.selectRadiusPolylinesToolStripMenuItem.Name = "selectRadiusPolylinesToolStripMenuItem";
            resources.ApplyResources(this.selectRadiusPolylinesToolStripMenuItem, "selectRadiusPolylinesToolStripMenuItem");
            this.selectRadiusPolylinesToolStripMenuItem.Click += new System.EventHandler(this.selectRadiusPolylinesToolStripMenuItem_Click);
            // 
            // selectDrillsToolStripMenuItem
            // 
            this.selectDrillsToolStripMenuItem.Name = "selectDrillsToolStripMenuItem";
            resources.ApplyResources(this.selectDrillsToolStripMenuItem, "selectDrillsToolStripMenuItem");
            this.selectDrillsToolStripMenuItem.Click += new System.EventHandler(this.selectDrillsToolStripMenuItem_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparatorH1
            // 
            this.toolStripSeparatorH1.Name = "toolStripSeparatorH1";
            resources.ApplyResources(this.toolStripSeparatorH1, "toolStripSeparatorH1");
            // 
            // unitToolStripSplitButton
            // 
            this.unitToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.unitToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.millimeterToolStripMenuItem,
                this.incToolStripMenuItem,
                this.toolStripSeparator34,
                this.absolutToolStripMenuItem,
                this.relativToolStripMenuItem});
            resources.ApplyResources(this.unitToolStripSplitButton, "unitToolStripSplitButton");
            this.unitToolStripSplitButton.Name = "unitToolStripSplitButton";
            // 
            // millimeterToolStripMenuItem
            // 
            this.millimeterToolStripMenuItem.Name = "millimeterToolStripMenuItem";
            resources.ApplyResources(this.millimeterToolStripMenuItem, "millimeterToolStripMenuItem");
            this.millimeterToolStripMenuItem.Click += new System.EventHandler(this.millimeterToolStripMenuItem_Click);
            // 
            // incToolStripMenuItem
            // 
            this.incToolStripMenuItem.Name = "incToolStripMenuItem";
            resources.ApplyResources(this.incToolStripMenuItem, "incToolStripMenuItem");
            this.incToolStripMenuItem.Click += new System.EventHandler(this.incToolStripMenuItem_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            resources.ApplyResources(this.toolStripSeparator34, "toolStripSeparator34");
            // 
            // absolutToolStripMenuItem
            // 
            this.absolutToolStripMenuItem.Name = "absolutToolStripMenuItem";
            resources.ApplyResources(this.absolutToolStripMenuItem, "absolutToolStripMenuItem");
            this.absolutToolStripMenuItem.Click += new System.EventHandler(this.absolutToolStripMenuItem_Click);
            // 
            // relativToolStripMenuItem
            // 
            this.relativToolStripMenuItem.Name = "relativToolStripMenuItem";
            resources.ApplyResources(this.relativToolStripMenuItem, "relativToolStripMenuItem");
            this.relativToolStripMenuItem.Click += new System.EventHandler(this.relativToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItemButton
            // 
            this.optionsToolStripMenuItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.optionsToolStripMenuItemButton, "optionsToolStripMenuItemButton");
            this.optionsToolStripMenuItemButton.Name = "optionsToolStripMenuItemButton";
            this.optionsToolStripMenuItemButton.Click += new System.EventHandler(this.fileTypesToolStripMenuItem_Click);
            // 
            // toolToolboxStripButton
            // 
            this.toolToolboxStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolToolboxStripButton, "toolToolboxStripButton");
            this.toolToolboxStripButton.Name = "toolToolboxStripButton";
            this.toolToolboxStripButton.Click += new System.EventHandler(this.adjustToolboxToolStripMenuItem_Click);
            // 
            // toolMachineSettingsStripButton
            // 
            this.toolMachineSettingsStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolMachineSettingsStripButton, "toolMachineSettingsStripButton");
            this.toolMachineSettingsStripButton.Name = "toolMachineSettingsStripButton";
            this.toolMachineSettingsStripButton.Click += new System.EventHandler(this.adjustMachineParametersToolStripMenuItem_Click);
            // 
            // toolMaterialSettingStripButton
            // 
            this.toolMaterialSettingStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolMaterialSettingStripButton, "toolMaterialSettingStripButton");
            this.toolMaterialSettingStripButton.Name = "toolMaterialSettingStripButton";
            this.toolMaterialSettingStripButton.Click += new System.EventHandler(this.materialParametersToolStripMenuItem_Click);
            // 
            // toolPositionStripButton
            // 
            this.toolPositionStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolPositionStripButton, "toolPositionStripButton");
            this.toolPositionStripButton.Name = "toolPositionStripButton";
            this.toolPositionStripButton.Click += new System.EventHandler(this.positionsToolStripMenuItem_Click);
            // 
            // toolStripButtonAltitude
            // 
            this.toolStripButtonAltitude.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonAltitude, "toolStripButtonAltitude");
            this.toolStripButtonAltitude.Name = "toolStripButtonAltitude";
            this.toolStripButtonAltitude.Click += new System.EventHandler(this.toolStripButtonAltitude_Click);
            // 
            // toolStripSeparatorH2
            // 
            this.toolStripSeparatorH2.Name = "toolStripSeparatorH2";
            resources.ApplyResources(this.toolStripSeparatorH2, "toolStripSeparatorH2");
            // 
            // zeroPointToolStripButton
            // 
            this.zeroPointToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zeroPointToolStripButton, "zeroPointToolStripButton");
            this.zeroPointToolStripButton.Name = "zeroPointToolStripButton";
            this.zeroPointToolStripButton.Click += new System.EventHandler(this.zeroPointToolStripButton_Click);
            // 
            // toolStripButtonXYToolStripButton
            // 
            this.toolStripButtonXYToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonXYToolStripButton, "toolStripButtonXYToolStripButton");
            this.toolStripButtonXYToolStripButton.Name = "toolStripButtonXYToolStripButton";
            this.toolStripButtonXYToolStripButton.Click += new System.EventHandler(this.toolStripButtonXYToolStripButton_Click);
            // 
            // zeroPointXToolStripButton
            // 
            this.zeroPointXToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zeroPointXToolStripButton, "zeroPointXToolStripButton");
            this.zeroPointXToolStripButton.Name = "zeroPointXToolStripButton";
            this.zeroPointXToolStripButton.Click += new System.EventHandler(this.zeroPointXToolStripButton_Click);
            // 
            // zeroPointYToolStripButton
            // 
            this.zeroPointYToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zeroPointYToolStripButton, "zeroPointYToolStripButton");
            this.zeroPointYToolStripButton.Name = "zeroPointYToolStripButton";
            this.zeroPointYToolStripButton.Click += new System.EventHandler(this.zeroPointYToolStripButton_Click);
            // 
            // zeroPointZToolStripButton
            // 
            this.zeroPointZToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zeroPointZToolStripButton, "zeroPointZToolStripButton");
            this.zeroPointZToolStripButton.Name = "zeroPointZToolStripButton";
            this.zeroPointZToolStripButton.Click += new System.EventHandler(this.zeroPointZToolStripButton_Click);
            // 
            // toolStripSeparatorH3
            // 
            this.toolStripSeparatorH3.Name = "toolStripSeparatorH3";
            resources.ApplyResources(this.toolStripSeparatorH3, "toolStripSeparatorH3");
            // 
            // toolchangetoolStripButton
            // 
            this.toolchangetoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolchangetoolStripButton, "toolchangetoolStripButton");
            this.toolchangetoolStripButton.Name = "toolchangetoolStripButton";
            this.toolchangetoolStripButton.Click += new System.EventHandler(this.toolChangeToolStripMenuItem_Click);
            // 
            // measuretoolStripButton
            // 
            this.measuretoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.measuretoolStripButton, "measuretoolStripButton");
            this.measuretoolStripButton.Name = "measuretoolStripButton";
            this.measuretoolStripButton.Click += new System.EventHandler(this.measureToolToolStripMenuItem_Click);
            // 
            // toolStripButtonMeasureZAutomatically
            // 
            this.toolStripButtonMeasureZAutomatically.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMeasureZAutomatically, "toolStripButtonMeasureZAutomatically");
            this.toolStripButtonMeasureZAutomatically.Name = "toolStripButtonMeasureZAutomatically";
            this.toolStripButtonMeasureZAutomatically.Click += new System.EventHandler(this.measureZAutomaticToolStripMenuItem_Click);
            // 
            // toolStripButtonTimecalculation
            // 
            this.toolStripButtonTimecalculation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonTimecalculation, "toolStripButtonTimecalculation");
            this.toolStripButtonTimecalculation.Name = "toolStripButtonTimecalculation";
            this.toolStripButtonTimecalculation.Click += new System.EventHandler(this.timecalculationToolStripMenuItem_Click);
            // 
            // toolStripButtonChangeTact
            // 
            this.toolStripButtonChangeTact.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonChangeTact, "toolStripButtonChangeTact");
            this.toolStripButtonChangeTact.Name = "toolStripButtonChangeTact";
            this.toolStripButtonChangeTact.Click += new System.EventHandler(this.toolStripButtonChangeTact_Click);
            // 
            // jobStartToolStripButton
            // 
            this.jobStartToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.jobStartToolStripButton, "jobStartToolStripButton");
            this.jobStartToolStripButton.Name = "jobStartToolStripButton";
            this.jobStartToolStripButton.Click += new System.EventHandler(this.millingDrillingToolStripMenuItem_Click);
            // 
            // jobPauseToolStripButton
            // 
            this.jobPauseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.jobPauseToolStripButton, "jobPauseToolStripButton");
            this.jobPauseToolStripButton.Name = "jobPauseToolStripButton";
            this.jobPauseToolStripButton.Click += new System.EventHandler(this.jobPauseToolStripButton_Click);
            // 
            // jobAbortToolStripButton
            // 
            this.jobAbortToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.jobAbortToolStripButton, "jobAbortToolStripButton");
            this.jobAbortToolStripButton.Name = "jobAbortToolStripButton";
            this.jobAbortToolStripButton.Click += new System.EventHandler(this.jobAbortToolStripButton_Click);
            // 
            // toolStripSeparatorH4
            // 
            this.toolStripSeparatorH4.Name = "toolStripSeparatorH4";
            resources.ApplyResources(this.toolStripSeparatorH4, "toolStripSeparatorH4");
            // 
            // scanAreaToolStripButton
            // 
            this.scanAreaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.scanAreaToolStripButton, "scanAreaToolStripButton");
            this.scanAreaToolStripButton.Name = "scanAreaToolStripButton";
            this.scanAreaToolStripButton.Click += new System.EventHandler(this.materialScanToolStripMenuItem_Click);
            // 
            // toolMoveToZeroPointStripButton
            // 
            this.toolMoveToZeroPointStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolMoveToZeroPointStripButton, "toolMoveToZeroPointStripButton");
            this.toolMoveToZeroPointStripButton.Name = "toolMoveToZeroPointStripButton";
            this.toolMoveToZeroPointStripButton.Click += new System.EventHandler(this.zeroPointToolStripMenuItem_Click);
            // 
            // toolMoveToParkPointStripButton
            // 
            this.toolMoveToParkPointStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolMoveToParkPointStripButton, "toolMoveToParkPointStripButton");
            this.toolMoveToParkPointStripButton.Name = "toolMoveToParkPointStripButton";
            this.toolMoveToParkPointStripButton.Click += new System.EventHandler(this.parkPointToolStripMenuItem_Click);
            // 
            // toolReferenceStripButton
            // 
            this.toolReferenceStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolReferenceStripButton, "toolReferenceStripButton");
            this.toolReferenceStripButton.Name = "toolReferenceStripButton";
            this.toolReferenceStripButton.Click += new System.EventHandler(this.referenceToolStripMenuItem_Click);
            // 
            // manualMoveToolStripButton
            // 
            this.manualMoveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.manualMoveToolStripButton, "manualMoveToolStripButton");
            this.manualMoveToolStripButton.Name = "manualMoveToolStripButton";
            this.manualMoveToolStripButton.Click += new System.EventHandler(this.manualAdvanceToolStripMenuItem_Click);
            // 
            // statusStripBottom
            // 
            this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripStatusLabelCoordinates,
                this.toolStripStatusLabelExtStart,
                this.toolStripStatusLabelStatus,
                this.toolStripStatusLabelReadOnly,
                this.toolStripStatusLabelKeypad,
                this.toolStripStatusLabelFormat,
                this.toolStripStatusLabelMM,
                this.toolStripStatusLabelABS,
                this.toolStripStatusLabelTxx,
                this.toolStripStatusLabelRepeat,
                this.toolStripStatusLabelSpeed,
                this.toolStripStatusLabelPercent,
                this.toolStripStatusLabelHelp});
            resources.ApplyResources(this.statusStripBottom, "statusStripBottom");
            this.statusStripBottom.Name = "statusStripBottom";
            this.statusStripBottom.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripStatusLabelCoordinates
            // 
            resources.ApplyResources(this.toolStripStatusLabelCoordinates, "toolStripStatusLabelCoordinates");
            this.toolStripStatusLabelCoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelCoordinates.Name = "toolStripStatusLabelCoordinates";
            this.toolStripStatusLabelCoordinates.Spring = true;
            // 
            // toolStripStatusLabelExtStart
            // 
            resources.ApplyResources(this.toolStripStatusLabelExtStart, "toolStripStatusLabelExtStart");
            this.toolStripStatusLabelExtStart.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelExtStart.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelExtStart.Image = De.Selmerex.Properties.Resources.ExtStartOff;
            this.toolStripStatusLabelExtStart.Name = "toolStripStatusLabelExtStart";
            // 
            // toolStripStatusLabelStatus
            // 
            resources.ApplyResources(this.toolStripStatusLabelStatus, "toolStripStatusLabelStatus");
            this.toolStripStatusLabelStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelStatus.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelStatus.Image = De.Selmerex.Properties.Resources.StatusError;
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            // 
            // toolStripStatusLabelReadOnly
            // 
            resources.ApplyResources(this.toolStripStatusLabelReadOnly, "toolStripStatusLabelReadOnly");
            this.toolStripStatusLabelReadOnly.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelReadOnly.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelReadOnly.Name = "toolStripStatusLabelReadOnly";
            // 
            // toolStripStatusLabelKeypad
            // 
            resources.ApplyResources(this.toolStripStatusLabelKeypad, "toolStripStatusLabelKeypad");
            this.toolStripStatusLabelKeypad.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelKeypad.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelKeypad.Name = "toolStripStatusLabelKeypad";
            // 
            // toolStripStatusLabelFormat
            // 
            this.toolStripStatusLabelFormat.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelFormat.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelFormat.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabelFormat.Name = "toolStripStatusLabelFormat";
            resources.ApplyResources(this.toolStripStatusLabelFormat, "toolStripStatusLabelFormat");
            // 
            // toolStripStatusLabelMM
            // 
            resources.ApplyResources(this.toolStripStatusLabelMM, "toolStripStatusLabelMM");
            this.toolStripStatusLabelMM.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelMM.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelMM.Name = "toolStripStatusLabelMM";
            // 
            // toolStripStatusLabelABS
            // 
            resources.ApplyResources(this.toolStripStatusLabelABS, "toolStripStatusLabelABS");
            this.toolStripStatusLabelABS.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelABS.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelABS.Name = "toolStripStatusLabelABS";
            // 
            // toolStripStatusLabelTxx
            // 
            resources.ApplyResources(this.toolStripStatusLabelTxx, "toolStripStatusLabelTxx");
            this.toolStripStatusLabelTxx.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelTxx.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelTxx.Name = "toolStripStatusLabelTxx";
            // 
            // toolStripStatusLabelRepeat
            // 
            resources.ApplyResources(this.toolStripStatusLabelRepeat, "toolStripStatusLabelRepeat");
            this.toolStripStatusLabelRepeat.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelRepeat.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelRepeat.Name = "toolStripStatusLabelRepeat";
            // 
            // toolStripStatusLabelSpeed
            // 
            resources.ApplyResources(this.toolStripStatusLabelSpeed, "toolStripStatusLabelSpeed");
            this.toolStripStatusLabelSpeed.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelSpeed.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelSpeed.Name = "toolStripStatusLabelSpeed";
            this.toolStripStatusLabelSpeed.Spring = true;
            // 
            // toolStripStatusLabelPercent
            // 
            resources.ApplyResources(this.toolStripStatusLabelPercent, "toolStripStatusLabelPercent");
            this.toolStripStatusLabelPercent.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelPercent.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelPercent.Name = "toolStripStatusLabelPercent";
            // 
            // toolStripStatusLabelHelp
            // 
            this.toolStripStatusLabelHelp.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabelHelp.Name = "toolStripStatusLabelHelp";
            resources.ApplyResources(this.toolStripStatusLabelHelp, "toolStripStatusLabelHelp");
            // 
            // statusStripAbs
            // 
            resources.ApplyResources(this.statusStripAbs, "statusStripAbs");
            this.statusStripAbs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripStatusLabelAbsXCoordinates,
                this.toolStripStatusLabelAbsYCoordinates,
                this.toolStripStatusLabelAbsZCoordinates,
                this.toolStripStatusLabelAbsZ2Coordinates,
                this.toolStripStatusLabelAbsACoordinates,
                this.toolStripStatusLabelAbsA2Coordinates});
            this.statusStripAbs.Name = "statusStripAbs";
            this.statusStripAbs.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStripAbs.SizingGrip = false;
            // 
            // toolStripStatusLabelAbsXCoordinates
            // 
            this.toolStripStatusLabelAbsXCoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAbsXCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelAbsXCoordinates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelAbsXCoordinates.Name = "toolStripStatusLabelAbsXCoordinates";
            resources.ApplyResources(this.toolStripStatusLabelAbsXCoordinates, "toolStripStatusLabelAbsXCoordinates");
            this.toolStripStatusLabelAbsXCoordinates.Spring = true;
            // 
            // toolStripStatusLabelAbsYCoordinates
            // 
            this.toolStripStatusLabelAbsYCoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAbsYCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelAbsYCoordinates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelAbsYCoordinates.Name = "toolStripStatusLabelAbsYCoordinates";
            resources.ApplyResources(this.toolStripStatusLabelAbsYCoordinates, "toolStripStatusLabelAbsYCoordinates");
            this.toolStripStatusLabelAbsYCoordinates.Spring = true;
            // 
            // toolStripStatusLabelAbsZCoordinates
            // 
            this.toolStripStatusLabelAbsZCoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAbsZCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelAbsZCoordinates.Name = "toolStripStatusLabelAbsZCoordinates";
            resources.ApplyResources(this.toolStripStatusLabelAbsZCoordinates, "toolStripStatusLabelAbsZCoordinates");
            this.toolStripStatusLabelAbsZCoordinates.Spring = true;
            // 
            // toolStripStatusLabelAbsZ2Coordinates
            // 
            this.toolStripStatusLabelAbsZ2Coordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAbsZ2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelAbsZ2Coordinates.Name = "toolStripStatusLabelAbsZ2Coordinates";
            resources.ApplyResources(this.toolStripStatusLabelAbsZ2Coordinates, "toolStripStatusLabelAbsZ2Coordinates");
            this.toolStripStatusLabelAbsZ2Coordinates.Spring = true;
            // 
            // toolStripStatusLabelAbsACoordinates
            // 
            this.toolStripStatusLabelAbsACoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAbsACoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelAbsACoordinates.Name = "toolStripStatusLabelAbsACoordinates";
            resources.ApplyResources(this.toolStripStatusLabelAbsACoordinates, "toolStripStatusLabelAbsACoordinates");
            this.toolStripStatusLabelAbsACoordinates.Spring = true;
            // 
            // toolStripStatusLabelAbsA2Coordinates
            // 
            this.toolStripStatusLabelAbsA2Coordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelAbsA2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelAbsA2Coordinates.Name = "toolStripStatusLabelAbsA2Coordinates";
            resources.ApplyResources(this.toolStripStatusLabelAbsA2Coordinates, "toolStripStatusLabelAbsA2Coordinates");
            this.toolStripStatusLabelAbsA2Coordinates.Spring = true;
            // 
            // statusStripRel
            // 
            resources.ApplyResources(this.statusStripRel, "statusStripRel");
            this.statusStripRel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripStatusLabelRelXCoordinates,
                this.toolStripStatusLabelRelYCoordinates,
                this.toolStripStatusLabelRelZCoordinates,
                this.toolStripStatusLabelRelZ2Coordinates,
                this.toolStripStatusLabelRelACoordinates,
                this.toolStripStatusLabelRelA2Coordinates});
            this.statusStripRel.Name = "statusStripRel";
            this.statusStripRel.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStripRel.SizingGrip = false;
            // 
            // toolStripStatusLabelRelXCoordinates
            // 
            this.toolStripStatusLabelRelXCoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelRelXCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.toolStripStatusLabelRelXCoordinates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelRelXCoordinates.Name = "toolStripStatusLabelRelXCoordinates";
            resources.ApplyResources(this.toolStripStatusLabelRelXCoordinates, "toolStripStatusLabelRelXCoordinates");
            this.toolStripStatusLabelRelXCoordinates.Spring = true;
            this.toolStripStatusLabelRelXCoordinates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelXCoordinates_MouseUp);
            this.toolStripStatusLabelRelXCoordinates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelXCoordinates_MouseDown);
            // 
            // toolStripStatusLabelRelYCoordinates
            // 
            this.toolStripStatusLabelRelYCoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelRelYCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.toolStripStatusLabelRelYCoordinates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelRelYCoordinates.Name = "toolStripStatusLabelRelYCoordinates";
            resources.ApplyResources(this.toolStripStatusLabelRelYCoordinates, "toolStripStatusLabelRelYCoordinates");
            this.toolStripStatusLabelRelYCoordinates.Spring = true;
            this.toolStripStatusLabelRelYCoordinates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelYCoordinates_MouseUp);
            this.toolStripStatusLabelRelYCoordinates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelYCoordinates_MouseDown);
            // 
            // toolStripStatusLabelRelZCoordinates
            // 
            this.toolStripStatusLabelRelZCoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelRelZCoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.toolStripStatusLabelRelZCoordinates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelRelZCoordinates.Name = "toolStripStatusLabelRelZCoordinates";
            resources.ApplyResources(this.toolStripStatusLabelRelZCoordinates, "toolStripStatusLabelRelZCoordinates");
            this.toolStripStatusLabelRelZCoordinates.Spring = true;
            this.toolStripStatusLabelRelZCoordinates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelZCoordinates_MouseUp);
            this.toolStripStatusLabelRelZCoordinates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelZCoordinates_MouseDown);
            // 
            // toolStripStatusLabelRelZ2Coordinates
            // 
            this.toolStripStatusLabelRelZ2Coordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelRelZ2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.toolStripStatusLabelRelZ2Coordinates.Name = "toolStripStatusLabelRelZ2Coordinates";
            resources.ApplyResources(this.toolStripStatusLabelRelZ2Coordinates, "toolStripStatusLabelRelZ2Coordinates");
            this.toolStripStatusLabelRelZ2Coordinates.Spring = true;
            this.toolStripStatusLabelRelZ2Coordinates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelZ2Coordinates_MouseUp);
            this.toolStripStatusLabelRelZ2Coordinates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelZ2Coordinates_MouseDown);
            // 
            // toolStripStatusLabelRelACoordinates
            // 
            this.toolStripStatusLabelRelACoordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelRelACoordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.toolStripStatusLabelRelACoordinates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelRelACoordinates.Name = "toolStripStatusLabelRelACoordinates";
            resources.ApplyResources(this.toolStripStatusLabelRelACoordinates, "toolStripStatusLabelRelACoordinates");
            this.toolStripStatusLabelRelACoordinates.Spring = true;
            this.toolStripStatusLabelRelACoordinates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelACoordinates_MouseUp);
            this.toolStripStatusLabelRelACoordinates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelACoordinates_MouseDown);
            // 
            // toolStripStatusLabelRelA2Coordinates
            // 
            this.toolStripStatusLabelRelA2Coordinates.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelRelA2Coordinates.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.toolStripStatusLabelRelA2Coordinates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelRelA2Coordinates.Name = "toolStripStatusLabelRelA2Coordinates";
            resources.ApplyResources(this.toolStripStatusLabelRelA2Coordinates, "toolStripStatusLabelRelA2Coordinates");
            this.toolStripStatusLabelRelA2Coordinates.Spring = true;
            this.toolStripStatusLabelRelA2Coordinates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelA2Coordinates_MouseUp);
            this.toolStripStatusLabelRelA2Coordinates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripStatusLabelRelA2Coordinates_MouseDown);
            // 
            // timerJoystick
            // 
            this.timerJoystick.Tick += new System.EventHandler(this.timerJoystick_Tick);
            // 
            // timerConnect
            // 
            this.timerConnect.Interval = 1600;
            this.timerConnect.Tick += new System.EventHandler(this.timerConnect_Tick);
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 2000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // timerSave
            // 
            this.timerSave.Tick += new System.EventHandler(this.timerSave_Tick);
            // 
            // navigationButton2
            // 
            this.navigationButton2.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton2.Image")));
            // 
            // dockContainer2
            // 
            this.dockContainer2.ContentSize = 381;
            resources.ApplyResources(this.dockContainer2, "dockContainer2");
            this.dockContainer2.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(250F, 400F), System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[0]);
            this.dockContainer2.Manager = this.sandDockManager;
            this.dockContainer2.Name = "dockContainer2";
            // 
            // dockableWindowEdit
            // 
            this.dockableWindowEdit.BorderStyle = TD.SandDock.Rendering.BorderStyle.Flat;
            this.dockableWindowEdit.Controls.Add(this.buttonBarRadiusCorrection);
            this.dockableWindowEdit.Guid = new System.Guid("d519dd1a-fb70-437d-ba45-03fa51edf1ba");
            resources.ApplyResources(this.dockableWindowEdit, "dockableWindowEdit");
            this.dockableWindowEdit.Name = "dockableWindowEdit";
            this.dockableWindowEdit.ShowOptions = false;
            this.dockableWindowEdit.TabImage = ((System.Drawing.Image)(resources.GetObject("dockableWindowEdit.TabImage")));
            // 
            // dockContainer3
            // 
            this.dockContainer3.ContentSize = 103;
            this.dockContainer3.Controls.Add(this.dockableWindowPath);
            this.dockContainer3.Controls.Add(this.dockableWindowEdit);
            resources.ApplyResources(this.dockContainer3, "dockContainer3");
            this.dockContainer3.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(250F, 400F), System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
                new TD.SandDock.ControlLayoutSystem(new System.Drawing.SizeF(250F, 400F), new TD.SandDock.DockControl[] {
                    this.dockableWindowPath,
                    this.dockableWindowEdit}, this.dockableWindowPath)});
            this.dockContainer3.Manager = this.sandDockManager;
            this.dockContainer3.Name = "dockContainer3";
            // 
            // dockableWindowPath
            // 
            this.dockableWindowPath.BorderStyle = TD.SandDock.Rendering.BorderStyle.Flat;
            this.dockableWindowPath.Controls.Add(this.buttonBarPath);
            this.dockableWindowPath.Guid = new System.Guid("1c80caa2-fb88-40be-863b-4155ff176a34");
            resources.ApplyResources(this.dockableWindowPath, "dockableWindowPath");
            this.dockableWindowPath.Name = "dockableWindowPath";
            this.dockableWindowPath.ShowOptions = false;
            this.dockableWindowPath.TabImage = ((System.Drawing.Image)(resources.GetObject("dockableWindowPath.TabImage")));
            // 
            // navigationButton8
            // 
            this.navigationButton8.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton8.Image")));
            resources.ApplyResources(this.navigationButton8, "navigationButton8");
            // 
            // navigationButton9
            // 
            this.navigationButton9.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton9.Image")));
            resources.ApplyResources(this.navigationButton9, "navigationButton9");
            // 
            // navigationButton10
            // 
            this.navigationButton10.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton10.Image")));
            resources.ApplyResources(this.navigationButton10, "navigationButton10");
            // 
            // navigationButton11
            // 
            this.navigationButton11.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton11.Image")));
            resources.ApplyResources(this.navigationButton11, "navigationButton11");
            // 
            // navigationButton12
            // 
            this.navigationButton12.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton12.Image")));
            resources.ApplyResources(this.navigationButton12, "navigationButton12");
            // 
            // navigationButton13
            // 
            this.navigationButton13.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton13.Image")));
            resources.ApplyResources(this.navigationButton13, "navigationButton13");
            // 
            // navigationButton14
            // 
            this.navigationButton14.Image = ((System.Drawing.Image)(resources.GetObject("navigationButton14.Image")));
            resources.ApplyResources(this.navigationButton14, "navigationButton14");
            // 
            // dockContainer1
            // 
            this.dockContainer1.ContentSize = 86;
            this.dockContainer1.Controls.Add(this.dockableWindowMessage);
            resources.ApplyResources(this.dockContainer1, "dockContainer1");
            this.dockContainer1.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(250F, 400F), System.Windows.Forms.Orientation.Vertical, new TD.SandDock.LayoutSystemBase[] {
                new TD.SandDock.ControlLayoutSystem(new System.Drawing.SizeF(648F, 124F), new TD.SandDock.DockControl[] {
                    this.dockableWindowMessage}, this.dockableWindowMessage)});
            this.dockContainer1.Manager = this.sandDockManager;
            this.dockContainer1.Name = "dockContainer1";
            // 
            // timerAutoFileLoad
            // 
            this.timerAutoFileLoad.Interval = 500;
            this.timerAutoFileLoad.Tick += new System.EventHandler(this.timerAutoFileLoad_Tick);
            // 
            // CncGraFApp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(documentContainer);
            this.Controls.Add(dockContainerSide);
            this.Controls.Add(this.dockContainer2);
            this.Controls.Add(this.dockContainer3);
            this.Controls.Add(this.dockContainer1);
            this.Controls.Add(this.statusStripRel);
            this.Controls.Add(this.statusStripAbs);
            this.Controls.Add(this.statusStripBottom);
            this.Controls.Add(this.toolStripTop);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "CncGraFApp";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CncGraFApp_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ClosingHandler);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CncGraFApp_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CncGraFApp_KeyDown);
            dockContainerSide.ResumeLayout(false);
            this.dockableWindowManualMove.ResumeLayout(false);
            this.panelSpeed.ResumeLayout(false);
            this.panelSpeed.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageManualMove.ResumeLayout(false);
            this.groupBoxMove.ResumeLayout(false);
            this.panelRelMove.ResumeLayout(false);
            this.tabPageMove.ResumeLayout(false);
            this.groupBoxPosition.ResumeLayout(false);
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            this.groupBoxMoveType.ResumeLayout(false);
            this.dockableWindowEditor.ResumeLayout(false);
            this.dockableWindowEditor.PerformLayout();
            this.panelSyntaxEditor.ResumeLayout(false);
            this.panelSyntaxEditor.PerformLayout();
            this.menuStripEditor.ResumeLayout(false);
            this.menuStripEditor.PerformLayout();
            this.statusStripText.ResumeLayout(false);
            this.statusStripText.PerformLayout();
            this.dockableWindowPhotoVec.ResumeLayout(false);
            this.dockableWindowTracer.ResumeLayout(false);
            documentContainer.ResumeLayout(false);
            this.tabbedDocument2DView.ResumeLayout(false);
            this.contextMenuStripEditor.ResumeLayout(false);
            this.toolStrip2DView.ResumeLayout(false);
            this.toolStrip2DView.PerformLayout();
            this.tabbedDocument3DView.ResumeLayout(false);
            this.toolStrip3DView.ResumeLayout(false);
            this.toolStrip3DView.PerformLayout();
            this.dockableWindowMessage.ResumeLayout(false);
            this.contextMenuStripMessage.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.statusStripBottom.ResumeLayout(false);
            this.statusStripBottom.PerformLayout();
            this.statusStripAbs.ResumeLayout(false);
            this.statusStripAbs.PerformLayout();
            this.statusStripRel.ResumeLayout(false);
            this.statusStripRel.PerformLayout();
            this.dockableWindowEdit.ResumeLayout(false);
            this.dockContainer3.ResumeLayout(false);
            this.dockableWindowPath.ResumeLayout(false);
            this.dockContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            }
        }
    }
