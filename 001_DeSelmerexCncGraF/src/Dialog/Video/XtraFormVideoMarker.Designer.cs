namespace De.Selmerex.CncGraF.Dialog.Video
{
    partial class XtraFormVideoMarker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormVideoMarker));
            CalibrationCtrl.CalibrationSettings calibrationSettings1 = new CalibrationCtrl.CalibrationSettings();
            this.calibrationCtrl = new CalibrationCtrl.CalibrationCtrl();
            this.panelControlVideo = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageMarkerActions = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonZUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMarker2Position = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMarker1Position = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonRotateDrawing = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditT = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonMoveToSecondPoint = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlT = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupDrawingPosition = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlSMCTest = new DevExpress.XtraEditors.LabelControl();
            this.labelControlKeyText = new DevExpress.XtraEditors.LabelControl();
            this.textEditSMC = new DevExpress.XtraEditors.TextEdit();
            this.textEditSerial = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlVideo)).BeginInit();
            this.panelControlVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageMarkerActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDrawingPosition.Properties)).BeginInit();
            this.xtraTabPageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSMC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // calibrationCtrl
            // 
            resources.ApplyResources(this.calibrationCtrl, "calibrationCtrl");
            this.calibrationCtrl.GetMarkerEnable = true;
            this.calibrationCtrl.MarkerRecognitionType = CalibrationCtrl.CalibrationCtrl.MarkerType.Circle;
            this.calibrationCtrl.Name = "calibrationCtrl";
            calibrationSettings1.CalibrationRasterDistance = 0;
            calibrationSettings1.DrawObjects = CalibrationCtrl.DrawObject.Marker | CalibrationCtrl.DrawObject.Center | CalibrationCtrl.DrawObject.Cross;
            calibrationSettings1.LineTreshold = 60;
            calibrationSettings1.MaxLineGap = 30;
            calibrationSettings1.MinLineLen = 50;
            calibrationSettings1.mmPerPixel = 0D;
            calibrationSettings1.ShowCameraImage = true;
            this.calibrationCtrl.Settings = calibrationSettings1;
            // 
            // panelControlVideo
            // 
            resources.ApplyResources(this.panelControlVideo, "panelControlVideo");
            this.panelControlVideo.Controls.Add(this.calibrationCtrl);
            this.panelControlVideo.Name = "panelControlVideo";
            // 
            // xtraTabControl
            // 
            resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageMarkerActions;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMarkerActions,
            this.xtraTabPageInfo});
            // 
            // xtraTabPageMarkerActions
            // 
            resources.ApplyResources(this.xtraTabPageMarkerActions, "xtraTabPageMarkerActions");
            this.xtraTabPageMarkerActions.Controls.Add(this.simpleButtonZUp);
            this.xtraTabPageMarkerActions.Controls.Add(this.labelControlMarker2Position);
            this.xtraTabPageMarkerActions.Controls.Add(this.labelControlMarker1Position);
            this.xtraTabPageMarkerActions.Controls.Add(this.simpleButtonRotateDrawing);
            this.xtraTabPageMarkerActions.Controls.Add(this.spinEditT);
            this.xtraTabPageMarkerActions.Controls.Add(this.simpleButtonMoveToSecondPoint);
            this.xtraTabPageMarkerActions.Controls.Add(this.labelControlT);
            this.xtraTabPageMarkerActions.Controls.Add(this.radioGroupDrawingPosition);
            this.xtraTabPageMarkerActions.Name = "xtraTabPageMarkerActions";
            // 
            // simpleButtonZUp
            // 
            resources.ApplyResources(this.simpleButtonZUp, "simpleButtonZUp");
            this.simpleButtonZUp.Name = "simpleButtonZUp";
            this.simpleButtonZUp.Click += new System.EventHandler(this.simpleButtonZUp_Click);
            // 
            // labelControlMarker2Position
            // 
            resources.ApplyResources(this.labelControlMarker2Position, "labelControlMarker2Position");
            this.labelControlMarker2Position.Name = "labelControlMarker2Position";
            // 
            // labelControlMarker1Position
            // 
            resources.ApplyResources(this.labelControlMarker1Position, "labelControlMarker1Position");
            this.labelControlMarker1Position.Name = "labelControlMarker1Position";
            // 
            // simpleButtonRotateDrawing
            // 
            resources.ApplyResources(this.simpleButtonRotateDrawing, "simpleButtonRotateDrawing");
            this.simpleButtonRotateDrawing.Name = "simpleButtonRotateDrawing";
            this.simpleButtonRotateDrawing.Click += new System.EventHandler(this.simpleButtonRotateDrawing_Click);
            // 
            // spinEditT
            // 
            resources.ApplyResources(this.spinEditT, "spinEditT");
            this.spinEditT.Name = "spinEditT";
            this.spinEditT.Properties.AccessibleDescription = resources.GetString("spinEditT.Properties.AccessibleDescription");
            this.spinEditT.Properties.AccessibleName = resources.GetString("spinEditT.Properties.AccessibleName");
            this.spinEditT.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditT.Properties.AutoHeight")));
            this.spinEditT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditT.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditT.Properties.Mask.AutoComplete")));
            this.spinEditT.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditT.Properties.Mask.BeepOnError")));
            this.spinEditT.Properties.Mask.EditMask = resources.GetString("spinEditT.Properties.Mask.EditMask");
            this.spinEditT.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditT.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditT.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditT.Properties.Mask.MaskType")));
            this.spinEditT.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditT.Properties.Mask.PlaceHolder")));
            this.spinEditT.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditT.Properties.Mask.SaveLiteral")));
            this.spinEditT.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditT.Properties.Mask.ShowPlaceHolders")));
            this.spinEditT.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditT.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditT.Properties.NullValuePrompt = resources.GetString("spinEditT.Properties.NullValuePrompt");
            this.spinEditT.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEditT.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // simpleButtonMoveToSecondPoint
            // 
            resources.ApplyResources(this.simpleButtonMoveToSecondPoint, "simpleButtonMoveToSecondPoint");
            this.simpleButtonMoveToSecondPoint.Name = "simpleButtonMoveToSecondPoint";
            this.simpleButtonMoveToSecondPoint.Click += new System.EventHandler(this.simpleButtonMoveToSecondPoint_Click);
            // 
            // labelControlT
            // 
            resources.ApplyResources(this.labelControlT, "labelControlT");
            this.labelControlT.Name = "labelControlT";
            // 
            // radioGroupDrawingPosition
            // 
            resources.ApplyResources(this.radioGroupDrawingPosition, "radioGroupDrawingPosition");
            this.radioGroupDrawingPosition.Name = "radioGroupDrawingPosition";
            this.radioGroupDrawingPosition.Properties.AccessibleDescription = resources.GetString("radioGroupDrawingPosition.Properties.AccessibleDescription");
            this.radioGroupDrawingPosition.Properties.AccessibleName = resources.GetString("radioGroupDrawingPosition.Properties.AccessibleName");
            this.radioGroupDrawingPosition.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupDrawingPosition.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupDrawingPosition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupDrawingPosition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDrawingPosition.Properties.Items"), resources.GetString("radioGroupDrawingPosition.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDrawingPosition.Properties.Items2"), resources.GetString("radioGroupDrawingPosition.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDrawingPosition.Properties.Items4"), resources.GetString("radioGroupDrawingPosition.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDrawingPosition.Properties.Items6"), resources.GetString("radioGroupDrawingPosition.Properties.Items7"))});
            this.radioGroupDrawingPosition.SelectedIndexChanged += new System.EventHandler(this.radioGroupDrawingPosition_SelectedIndexChanged);
            // 
            // xtraTabPageInfo
            // 
            resources.ApplyResources(this.xtraTabPageInfo, "xtraTabPageInfo");
            this.xtraTabPageInfo.Controls.Add(this.labelControlSMCTest);
            this.xtraTabPageInfo.Controls.Add(this.labelControlKeyText);
            this.xtraTabPageInfo.Controls.Add(this.textEditSMC);
            this.xtraTabPageInfo.Controls.Add(this.textEditSerial);
            this.xtraTabPageInfo.Controls.Add(this.labelControlTitle);
            this.xtraTabPageInfo.Name = "xtraTabPageInfo";
            // 
            // labelControlSMCTest
            // 
            resources.ApplyResources(this.labelControlSMCTest, "labelControlSMCTest");
            this.labelControlSMCTest.Name = "labelControlSMCTest";
            // 
            // labelControlKeyText
            // 
            resources.ApplyResources(this.labelControlKeyText, "labelControlKeyText");
            this.labelControlKeyText.Name = "labelControlKeyText";
            // 
            // textEditSMC
            // 
            resources.ApplyResources(this.textEditSMC, "textEditSMC");
            this.textEditSMC.Name = "textEditSMC";
            this.textEditSMC.Properties.AccessibleDescription = resources.GetString("textEditSMC.Properties.AccessibleDescription");
            this.textEditSMC.Properties.AccessibleName = resources.GetString("textEditSMC.Properties.AccessibleName");
            this.textEditSMC.Properties.AutoHeight = ((bool)(resources.GetObject("textEditSMC.Properties.AutoHeight")));
            this.textEditSMC.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditSMC.Properties.Mask.AutoComplete")));
            this.textEditSMC.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditSMC.Properties.Mask.BeepOnError")));
            this.textEditSMC.Properties.Mask.EditMask = resources.GetString("textEditSMC.Properties.Mask.EditMask");
            this.textEditSMC.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditSMC.Properties.Mask.IgnoreMaskBlank")));
            this.textEditSMC.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditSMC.Properties.Mask.MaskType")));
            this.textEditSMC.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditSMC.Properties.Mask.PlaceHolder")));
            this.textEditSMC.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditSMC.Properties.Mask.SaveLiteral")));
            this.textEditSMC.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditSMC.Properties.Mask.ShowPlaceHolders")));
            this.textEditSMC.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditSMC.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditSMC.Properties.NullValuePrompt = resources.GetString("textEditSMC.Properties.NullValuePrompt");
            this.textEditSMC.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditSMC.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditSMC.Properties.ReadOnly = true;
            // 
            // textEditSerial
            // 
            resources.ApplyResources(this.textEditSerial, "textEditSerial");
            this.textEditSerial.Name = "textEditSerial";
            this.textEditSerial.Properties.AccessibleDescription = resources.GetString("textEditSerial.Properties.AccessibleDescription");
            this.textEditSerial.Properties.AccessibleName = resources.GetString("textEditSerial.Properties.AccessibleName");
            this.textEditSerial.Properties.AutoHeight = ((bool)(resources.GetObject("textEditSerial.Properties.AutoHeight")));
            this.textEditSerial.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditSerial.Properties.Mask.AutoComplete")));
            this.textEditSerial.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditSerial.Properties.Mask.BeepOnError")));
            this.textEditSerial.Properties.Mask.EditMask = resources.GetString("textEditSerial.Properties.Mask.EditMask");
            this.textEditSerial.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditSerial.Properties.Mask.IgnoreMaskBlank")));
            this.textEditSerial.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditSerial.Properties.Mask.MaskType")));
            this.textEditSerial.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditSerial.Properties.Mask.PlaceHolder")));
            this.textEditSerial.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditSerial.Properties.Mask.SaveLiteral")));
            this.textEditSerial.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditSerial.Properties.Mask.ShowPlaceHolders")));
            this.textEditSerial.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditSerial.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditSerial.Properties.NullValuePrompt = resources.GetString("textEditSerial.Properties.NullValuePrompt");
            this.textEditSerial.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditSerial.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditSerial.Properties.ReadOnly = true;
            // 
            // labelControlTitle
            // 
            resources.ApplyResources(this.labelControlTitle, "labelControlTitle");
            this.labelControlTitle.Name = "labelControlTitle";
            // 
            // XtraFormVideoMarker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.panelControlVideo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormVideoMarker";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.panelControlVideo)).EndInit();
            this.panelControlVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageMarkerActions.ResumeLayout(false);
            this.xtraTabPageMarkerActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDrawingPosition.Properties)).EndInit();
            this.xtraTabPageInfo.ResumeLayout(false);
            this.xtraTabPageInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSMC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CalibrationCtrl.CalibrationCtrl calibrationCtrl;
        private DevExpress.XtraEditors.PanelControl panelControlVideo;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageMarkerActions;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveToSecondPoint;
        private DevExpress.XtraEditors.SpinEdit spinEditT;
        private DevExpress.XtraEditors.LabelControl labelControlT;
        private DevExpress.XtraEditors.RadioGroup radioGroupDrawingPosition;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRotateDrawing;
        private DevExpress.XtraEditors.LabelControl labelControlMarker2Position;
        private DevExpress.XtraEditors.LabelControl labelControlMarker1Position;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInfo;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.TextEdit textEditSMC;
        private DevExpress.XtraEditors.TextEdit textEditSerial;
        private DevExpress.XtraEditors.LabelControl labelControlSMCTest;
        private DevExpress.XtraEditors.LabelControl labelControlKeyText;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZUp;
    }
}
